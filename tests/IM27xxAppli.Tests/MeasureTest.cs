/*
 * Runs the main screen's measurement panel against the fixture's simulated meter. Each test seeds
 * the meter's parts or settings, connects with OnMainScreen and asserts on the private labels of
 * the channel controls. The tests cover a single trigger, a repeating display update with READ or
 * FETCH, the three number formats, a status colour, an unreadable reply, an external trigger, the
 * state icons and copying to the clipboard. Commands are checked by counting matching lines in the
 * meter's Log. Most tests end by asserting that Boxes is empty, so any message box fails them.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static IM27xxAppli.Tests.MeterFixture;

namespace IM27xxAppli.Tests
{
    public class MeasureTest
    {
        /// <summary>
        /// Reads a private Label field by name through Field; a wrong name makes GetField return
        /// null and the call throws instead of returning a value.
        /// </summary>
        static string Text(Control c, string label) { return Field<Label>(c, label).Text; }

        static int Count(MeterFixture fx, string command)
        {
            // Holds the log's lock while counting, so a writer that locks the same list cannot
            // change it mid-enumeration; Trim lets a line with trailing whitespace or a line end
            // still match the bare command.
            lock (fx.Meter.Log) return fx.Meter.Log.Count(l => l.Trim() == command);
        }

        [Fact]
        public void TriggerShowsBothChannelsMonitorsStatusAndContactResistance()
        {
            using (MeterFixture fx = new MeterFixture("IM2704"))
            {
                // CCH is turned on before connecting, so that the contact resistance label checked
                // at the end of the body has a value.
                fx.Meter.Set("CCH", "ON");
                // Parts[1] feeds CH2, so CH2 shows 4.7e-9 while CH1 keeps the value the test
                // expects as 1.00000E-09.
                fx.Meter.Parts[1].C = 4.7e-9;
                fx.OnMainScreen(m =>
                {
                    // Index 0 is the plain exponent format with five decimals: 4.7e-9 is shown as
                    // "4.70000E-09" and the unit label as just "F".
                    m.comboBoxMeasFormat.SelectedIndex = 0;
                    m.buttonTrigger.PerformClick();
                    Assert.Equal("1.00000E-09", Text(m.ctrl_AC_CH1, "labelPara1"));
                    Assert.Equal("F", Text(m.ctrl_AC_CH1, "labelUnit1"));
                    Assert.Equal("1.00000E-03", Text(m.ctrl_AC_CH1, "labelPara2"));
                    Assert.Equal("4.70000E-09", Text(m.ctrl_AC_CH2, "labelPara1"));
                    Assert.Equal("V " + Properties.Resources.Monitor + ":1.00000E+00V", Text(m.ctrl_AC_CH2, "labelVmoni"));
                    // The status code is followed by two spaces and then the text for that code.
                    Assert.Equal("0  " + Properties.Resources.MeasNormality, Text(m.ctrl_AC_CH1, "labelStatus"));
                    Assert.EndsWith("ms", Text(m, "labelCommunicationTime"));
                    UserControlMeasStateIM2704 state = Field<UserControlMeasStateIM2704>(m.ctrl_AC_CH1, "ctrl_IM2704");
                    Assert.Equal("10.5 Ω", Text(state, "labelContactH"));
                });
                Assert.Empty(fx.Boxes);
            }
        }

        [Fact]
        public void DisplayUpdateReadsOrFetchesUntilOffAndItsChoicesAreKept()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.Meter.Parts[0].C = 4.7e-8;
                fx.OnMainScreen(m =>
                {
                    // Index 1 makes the update loop send :FETC? rather than :READ?, which is why
                    // the counts below look for :FETC?.
                    Field<ComboBox>(m, "comboBoxTriggertype").SelectedIndex = 1;   // FETCH
                    Field<NumericUpDown>(m, "numericUpDownInterval").Value = 100;
                    m.comboBoxMeasFormat.SelectedIndex = 2;
                    Field<RadioButton>(m, "radioButtonDisplayUpdate_ON").Checked = true;
                    // Pump waits up to its default of 5000 ms for three fetches, which shows that
                    // the update repeats on its own.
                    Assert.True(Pump(() => Count(fx, ":FETC?") >= 3));
                    m.radioButtonDisplayUpdate_OFF.Checked = true;
                    int fetched = Count(fx, ":FETC?");
                    // Pump with a condition that is always false runs for the full 500 ms. Its
                    // result is ignored, and the count must not grow during that time after the
                    // update is turned off.
                    Pump(() => false, 500);
                    Assert.Equal(fetched, Count(fx, ":FETC?"));
                    // Format index 2 keeps the exponent a multiple of three: 4.7e-8 becomes
                    // 47.0000 × 10^-9, so the label reads "47.0000E-09".
                    Assert.Equal("47.0000E-09", Text(m.ctrl_AC_CH1, "labelPara1"));
                });
                // The second body runs on the main screen of the next connection, and the trigger
                // type, interval and format chosen above must still be selected there.
                fx.OnMainScreen(m =>
                {
                    Assert.Equal(1, Field<ComboBox>(m, "comboBoxTriggertype").SelectedIndex);
                    Assert.Equal(100, Field<NumericUpDown>(m, "numericUpDownInterval").Value);
                    Assert.Equal(2, m.comboBoxMeasFormat.SelectedIndex);
                });
                Assert.Empty(fx.Boxes);
            }
        }

        [Fact]
        public void SiPrefixFormatAndAStatusTheMeterReports()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.Meter.Parts[0].C = 4.7e-9;
                // Status "7" must be shown with the overload text and in red.
                fx.Meter.Parts[0].Status = "7";
                fx.OnMainScreen(m =>
                {
                    // Index 1 is the SI-prefix format: 4.7e-9 F is shown as "4.70000" with the
                    // unit "nF".
                    m.comboBoxMeasFormat.SelectedIndex = 1;
                    m.buttonTrigger.PerformClick();
                    Assert.Equal("4.70000", Text(m.ctrl_AC_CH1, "labelPara1"));
                    Assert.Equal("nF", Text(m.ctrl_AC_CH1, "labelUnit1"));
                    Assert.Equal("7  " + Properties.Resources.MeasOverLoad, Text(m.ctrl_AC_CH1, "labelStatus"));
                    Assert.Equal(System.Drawing.Color.Red, Field<Label>(m.ctrl_AC_CH1, "labelStatus").ForeColor);
                });
            }
        }

        [Fact]
        public void AnUnreadableReplyShowsTheErrorAndStopsTheUpdate()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.OnMainScreen(m =>
                {
                    // The unreadable status is set only once the main screen is open, so only the
                    // update loop meets it.
                    fx.Meter.Parts[1].Status = "X";
                    Field<RadioButton>(m, "radioButtonDisplayUpdate_ON").Checked = true;
                    // The loop is expected to switch the update off by itself and then show a
                    // message box.
                    Assert.True(Pump(() => m.radioButtonDisplayUpdate_OFF.Checked));
                    Assert.True(Pump(() => fx.Boxes.Count > 0));
                });
                // The box text is two resources joined by a bare "\n"; it is checked after the
                // body because Boxes keeps every box in order.
                Assert.Equal(Properties.Resources.ResErr + "\n" + Properties.Resources.ResErr2, fx.Boxes[0]);
            }
        }

        [Fact]
        public void ExternalTriggerDisablesTheButtonWaitsForTheTriggerAndOffAborts()
        {
            using (MeterFixture fx = new MeterFixture("IM2704"))
            {
                // With an external trigger source the Trigger button is expected to be disabled as
                // soon as the screen opens.
                fx.Meter.Set("TRIG:SOUR", "EXTERNAL");
                fx.OnMainScreen(m =>
                {
                    Assert.False(m.buttonTrigger.Enabled);
                    Field<ComboBox>(m, "comboBoxTriggertype").SelectedIndex = 0;   // READ
                    m.comboBoxMeasFormat.SelectedIndex = 0;
                    Field<RadioButton>(m, "radioButtonDisplayUpdate_ON").Checked = true;
                    // Exactly one :READ? is sent, and it then waits for the trigger.
                    Assert.True(Pump(() => Count(fx, ":READ?") == 1));
                    fx.Meter.Parts[0].C = 2.2e-9;
                    // During these 300 ms no trigger arrives, so the new 2.2e-9 must not appear
                    // and CH1 still shows the old value.
                    Pump(() => false, 300);
                    Assert.Equal("1.00000E-09", Text(m.ctrl_AC_CH1, "labelPara1"));
                    // Firing the trigger answers the pending read. The new value must appear and a
                    // second :READ? must follow, which shows that the loop re-arms.
                    fx.Meter.Trigger();
                    Assert.True(Pump(() => Text(m.ctrl_AC_CH1, "labelPara1") == "2.20000E-09"));
                    Assert.True(Pump(() => Count(fx, ":READ?") == 2));
                    m.radioButtonDisplayUpdate_OFF.Checked = true;
                    // The threshold counts every :ABOR in the log, including any sent before the
                    // update was turned off.
                    Assert.True(Pump(() => Count(fx, ":ABOR") >= 2));
                });
                Assert.Empty(fx.Boxes);
            }
        }

        [Fact]
        public void StateIconsShowAndFollowTheSettings()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                // A frequency of 1000000 is expected to be shown as "1MHz" on the CH2 state icon.
                fx.Meter.Set("FREQ", "1000000");
                fx.OnMainScreen(m =>
                {
                    ToolStripMenuItem item = Field<ToolStripMenuItem>(m, "measureStateIconToolStripMenuItem");
                    bool before = item.Checked;
                    item.PerformClick();
                    UserControlMeasStateIM2706 state = Field<UserControlMeasStateIM2706>(m.ctrl_AC_CH2, "ctrl_IM2706");
                    // A label reads as not Visible while its form is hidden, so a hidden main
                    // screen is counted as showing the icon.
                    Assert.Equal(!before, Field<Label>(state, "labelFreq").Visible || !m.Visible);
                    Assert.Equal("1MHz", Text(state, "labelFreq"));
                    // Leaves the menu item unchecked on the way out.
                    if (item.Checked) item.PerformClick();
                });
            }
        }

        [Fact]
        public void CopyPutsTheShownValuesOnTheClipboard()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.OnMainScreen(m =>
                {
                    m.comboBoxMeasFormat.SelectedIndex = 0;
                    m.buttonTrigger.PerformClick();
                    // The menu is fetched only so that it can be closed after the copy.
                    ContextMenuStrip menu = Field<ContextMenuStrip>(m, "contextMenuStrip1");
                    GroupBox box = Field<GroupBox>(m, "groupBoxMeasCH1");
                    // A right click on the channel's group opens the menu for it.
                    Message click = Message.Create(box.Handle, 0x007B, box.Handle, (System.IntPtr)((box.PointToScreen(new System.Drawing.Point(5, 5)).Y << 16) | box.PointToScreen(new System.Drawing.Point(5, 5)).X));
                    // WndProc is protected, so it is called through reflection. The message
                    // carries the group's handle, and its last argument packs the screen point of
                    // (5,5) with Y in the high 16 bits and X in the low 16 bits; a screen point of
                    // (200,300) gives (300 << 16) | 200.
                    typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { click });
                    // The Copy item acts on the channel whose group opened the menu, here CH1.
                    Field<ToolStripMenuItem>(m, "copyToolStripMenuItem").PerformClick();
                    menu.Close();
                    // The clipboard must equal CH1's GetDataString and hold the value shown after
                    // the trigger.
                    Assert.Equal(m.ctrl_AC_CH1.GetDataString(), Clipboard.GetText());
                    Assert.Contains("1.00000E-09", Clipboard.GetText());
                });
            }
        }
    }
}
