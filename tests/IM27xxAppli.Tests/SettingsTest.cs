/*
 * Tests the Main tab and related setting controls against the meter. Each change is made on a
 * control, and the meter's stored value is then read back with Meter.Get. Other tests cover
 * refused values that must revert the control without a second send, settings read back on
 * connect, copying and pasting settings with Ctrl+C and Ctrl+V through the private key handler,
 * and the per-model ComParamStr tables that map a control's index to the command text.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using MeterStandIn;
using static IM27xxAppli.Tests.MeterFixture;

namespace IM27xxAppli.Tests
{
    public class SettingsTest
    {
        /// <summary>
        /// Setting Checked in code raises CheckedChanged, so the program's handler runs as it would
        /// for a click.
        /// </summary>
        static void Check(Form_Main m, string radio) { Field<RadioButton>(m, radio).Checked = true; }

        [Fact]
        public void MainTabControlsChangeTheMeterAndTheScreen()
        {
            using (MeterFixture fx = new MeterFixture("IM2704"))
            {
                Meter meter = fx.Meter;
                fx.OnMainScreen(m =>
                {
                    Check(m, "radioButtonFreqHigh");
                    // Each change is expected to reach the meter at once, so Get can be called
                    // right after it without pumping.
                    Assert.Equal("1000", meter.Get("FREQ"));
                    Check(m, "radioButtonVolt05V");
                    Assert.Equal("0.5", meter.Get("LEV"));
                    Check(m, "radioButtonSpeedMANUAL");
                    Assert.Equal("MANUAL", meter.Get("SPEE"));
                    Field<NumericUpDown>(m, "numericUpDownWave").Value = 30;
                    Assert.Equal("30", meter.Get("WAVE:NUM"));
                    // Range index 9 is sent as "10"; index 3 in the copy test appears as Range:4.
                    m.comboBoxRange.SelectedIndex = 9;
                    Assert.Equal("10", meter.Get("RANG"));
                    Check(m, "radioButtonCircuitSER");
                    Assert.Equal("SERIAL", meter.Get("CIRC"));
                    Field<CheckBox>(m, "checkBoxCIRCUIT_AUTO").Checked = true;
                    Assert.Equal("ON", meter.Get("CIRC:AUTO"));
                    Check(m, "radioButtonTrigdelayON");
                    Assert.Equal("ON", meter.Get("TRIG:DEL:STAT"));
                    Field<NumericUpDown>(m, "numericUpDownTrigdelay").Value = 0.0125m;
                    Assert.Equal("0.0125", meter.Get("TRIG:DEL"));
                    Check(m, "radioButtonTrigsyncON");
                    Assert.Equal("ON", meter.Get("FACT:SSO"));
                    Field<NumericUpDown>(m, "numericUpDownTrigsync").Value = 72;
                    Assert.Equal("72", meter.Get("TRIG:SYNC:DEL"));
                    // The delay label must read "2.00ms" for a sync value of 72.
                    Assert.Equal("2.00ms", Field<Label>(m, "labelTrigDelayTime").Text);
                    Check(m, "radioButtonTrigSyncDelayAutoON");
                    Assert.Equal("ON", meter.Get("TRIG:SYNC:DEL:AUTO"));
                    Assert.Equal("360", Field<Label>(m, "labelTotalTrigDelayTime").Text);
                    Field<ComboBox>(m, "comboBoxTrigSource").SelectedIndex = 1;
                    Assert.Equal("EXTERNAL", meter.Get("TRIG:SOUR"));
                    // The CCH controls live in their own user control, so Field looks them up on
                    // ctrl_CCheck and not on the form.
                    Field<RadioButton>(m.ctrl_CCheck, "radioButtonCCHeckON").Checked = true;
                    Assert.Equal("ON", meter.Get("CCH"));
                    Field<ComboBox>(m.ctrl_CCheck, "comboBoxThreshold").SelectedIndex = 2;
                    Assert.Equal("300", meter.Get("CCH:THR"));

                    // The CH2 state icons must show the frequency and range just set.
                    UserControlMeasStateIM2704 state = Field<UserControlMeasStateIM2704>(m.ctrl_AC_CH2, "ctrl_IM2704");
                    Assert.Equal("1kHz", Field<Label>(state, "labelFreq").Text);
                    Assert.Equal("10nF", Field<Label>(state, "labelRange").Text);
                });
                Assert.Empty(fx.Boxes);
            }
        }

        [Fact]
        public void FrequencyShiftPerChannelAndCableOnIm2706()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.OnMainScreen(m =>
                {
                    // The second argument of Get is the channel index: index 0 of CH1 is sent as
                    // "-3" and index 6 of CH2 as "+3".
                    Field<ComboBox>(m.ctrl_FShift, "comboBoxFreqShift_CH1").SelectedIndex = 0;
                    Field<ComboBox>(m.ctrl_FShift, "comboBoxFreqShift_CH2").SelectedIndex = 6;
                    Assert.Equal("-3", fx.Meter.Get("FREQ:SHIF", 0));
                    Assert.Equal("+3", fx.Meter.Get("FREQ:SHIF", 1));
                    // Changing the cable raises a confirmation box, which the fixture answers with
                    // its default Yes.
                    m.comboBoxCable.SelectedIndex = 3;
                    Assert.Equal("3", fx.Meter.Get("CORR:CABL"));
                });
                // Assert.All also passes when no box was shown, so this only requires that every
                // box is the cable confirmation.
                Assert.All(fx.Boxes, b => Assert.Equal(Properties.Resources.CableConfirmation, b));
            }
        }

        [Fact]
        public void ARefusedValueShowsChangeErrAndTheControlGoesBackWithoutResending()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                // Meter.Refused makes the meter refuse any SPEE command.
                fx.Meter.Refused.Add("SPEE");
                fx.OnMainScreen(m =>
                {
                    Check(m, "radioButtonSpeedFAST");
                    Assert.True(Pump(() => fx.Boxes.Count > 0));
                    // The radio must go back to MED, the value the meter still holds.
                    Assert.True(Field<RadioButton>(m, "radioButtonSpeedMED").Checked);
                });
                Assert.Equal(Properties.Resources.ChangeErr, fx.Boxes.Single());
                Assert.Equal("MEDIUM", fx.Meter.Get("SPEE"));
                // Exactly one SPEE set line may appear, the refused one; reverting the radio must
                // not send the old value again.
                Assert.Single(fx.Meter.Log, l => l.StartsWith("SPEE ") && l.Trim() != "SPEE?");
            }
        }

        [Fact]
        public void AfterARefusedPanelLoadTypeTheNextChangeIsSent()
        {
            using (MeterFixture fx = new MeterFixture("IM2704"))
            {
                fx.Meter.Refused.Add("SYST:PAN:LOAD:TYPE");
                fx.OnMainScreen(m =>
                {
                    ComboBox type = Field<ComboBox>(m, "comboBoxPanelLoadType");
                    type.SelectedIndex = 1;
                    // The refused type must move the combo back to index 0.
                    Assert.Equal(0, type.SelectedIndex);
                    fx.Meter.Refused.Clear();
                    type.SelectedIndex = 2;
                    // Once refusals are cleared, the next change must reach the meter, so the
                    // revert above must not leave the control stuck.
                    Assert.Equal("HARDWARE", fx.Meter.Get("SYST:PAN:LOAD:TYPE"));
                });
                // Only the refused change produces a box.
                Assert.Equal(Properties.Resources.ChangeErr, fx.Boxes.Single());
            }
        }

        [Theory]
        [InlineData("IM2704")]
        [InlineData("IM2706")]
        public void TriggerDelayAndSyncStatesAreReadBackOnConnect(string model)
        {
            using (MeterFixture fx = new MeterFixture(model))
            {
                // Both states are set on channel 0 before connecting, so the radios can only be on
                // if the connect reads them back.
                fx.Meter.Set("TRIG:DEL:STAT", "ON", 0);
                fx.Meter.Set("FACT:SSO", "ON", 0);
                fx.OnMainScreen(m =>
                {
                    Assert.True(Field<RadioButton>(m, "radioButtonTrigdelayON").Checked);
                    Assert.True(m.radioButtonTrigsyncON.Checked);
                });
            }
        }

        [Fact]
        public void CtrlCOnIm2706CopiesTheSyncDelay()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.Meter.Set("TRIG:SYNC:DEL", "72", 0);
                fx.OnMainScreen(m =>
                {
                    MethodKey(m, Keys.Control | Keys.C);
                    Assert.Contains(",Trigsync:72,", Clipboard.GetText());
                });
            }
        }

        [Fact]
        public void CtrlCCopiesTheSettingsAndCtrlVAppliesThem()
        {
            using (MeterFixture fx = new MeterFixture("IM2704"))
            {
                fx.OnMainScreen(m =>
                {
                    Check(m, "radioButtonSpeedSLOW");
                    m.comboBoxRange.SelectedIndex = 3;
                    MethodKey(m, Keys.Control | Keys.C);
                    string copied = Clipboard.GetText();
                    // Speed:2 is SLOW's index in the FAST, MEDIUM, SLOW, MANUAL table, and Range:4
                    // comes from range index 3.
                    Assert.StartsWith("MODEL:IM2704,Freq:1,Level:1,Speed:2,Range:4,", copied);
                    Check(m, "radioButtonSpeedFAST");
                    m.comboBoxRange.SelectedIndex = 0;
                    // Pasting the copied text must restore SLOW and range "4" on the meter after
                    // they were changed.
                    MethodKey(m, Keys.Control | Keys.V);
                    Assert.Equal("SLOW", fx.Meter.Get("SPEE"));
                    Assert.Equal("4", fx.Meter.Get("RANG"));
                });
                // The last box is the paste confirmation.
                Assert.Equal("設定に反映しました。", fx.Boxes.Last());
            }
        }

        /// <summary>
        /// Calls the private KeyDown handler with the given keys, then pumps for 300 ms so that
        /// work it posts to the UI thread runs.
        /// </summary>
        static void MethodKey(Form_Main m, Keys keys)
        {
            typeof(Form_Main).GetMethod("Form_Main_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(m, new object[] { m, new KeyEventArgs(keys) });
            Pump(() => false, 300);
        }

        [Theory]
        [InlineData("IM2704")]
        [InlineData("IM2706")]
        public void EachRowIndexStandsForItsCommandString(string model)
        {
            // One table type is built per model, and both are read through the ComParamStr base.
            ComParamStr param = model == "IM2704" ? (ComParamStr)new ComParamStrIM2704() : new ComParamStrIM2706();
            // The table has one row for each SETTING value from 0 through ParamEndNum.
            Assert.Equal(param.ParamEndNum + 1, param.SettingCommandPara.Length);
            Assert.Equal(new[] { "FAST", "MEDIUM", "SLOW", "MANUAL" }, param.SettingCommandPara[(int)SETTING.SPEED]);
            Assert.Equal(new[] { "SERIAL", "PARALLEL" }, param.SettingCommandPara[(int)SETTING.CIRCUIT]);
            Assert.Equal(new[] { "IMMEDIATE", "EXTERNAL" }, param.SettingCommandPara[(int)SETTING.TRIGSOURCE]);
            Assert.Equal(model == "IM2704" ? new[] { "120", "1000" } : new[] { "1000", "1000000" }, param.SettingCommandPara[(int)SETTING.FREQ]);
            // The first entry of PECULIAR2 differs per model.
            Assert.Equal(model == "IM2704" ? "100" : "-3", param.SettingCommandPara[(int)SETTING.PECULIAR2][0]);
            Assert.Equal("0.5", param.SettingCommandPara[(int)SETTING.VOLT][(int)VOLT.VOLT_05V]);
            Assert.Equal("ON", param.SettingCommandPara[(int)SETTING.OUTPUT][(int)OFFON.ON]);
        }
    }
}
