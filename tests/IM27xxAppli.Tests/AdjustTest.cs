using System.Linq;
using System.Windows.Forms;
using Xunit;
using static IM27xxAppli.Tests.MeterFixture;

namespace IM27xxAppli.Tests
{
    public class AdjustTest
    {
        /// <summary>Opens the ADJ tab and chooses one of its six panels in the list.</summary>
        static void Show(Form_Main m, ADJUSTMODEDISP panel)
        {
            // The cast to int assumes the list entries are in the same order as the ADJUSTMODEDISP
            // values.
            Field<ListBox>(Tab(m, "tabPageADJ"), "listBoxADJType").SelectedIndex = (int)panel;
            // Lets the window messages queued by the selection run before the caller checks which
            // panel is visible.
            Application.DoEvents();
        }

        [Fact]
        public void OpenCompensationOnCh2ShowsTheWaitSucceedsAndShowsTheNewValues()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.OnMainScreen(m =>
                {
                    Show(m, ADJUSTMODEDISP.OPEN_CH2);
                    // Only the chosen panel is shown; the CH1 open panel next to it stays hidden.
                    Assert.True(m.ctrl_OPEN_CH2.Visible && !m.ctrl_OPEN_CH1.Visible);
                    Click(m.ctrl_OPEN_CH2, "buttonEXEC");
                    // Waits for two things: a message box has been recorded, and the main form is
                    // enabled again. The checks below therefore run only after the compensation
                    // has finished.
                    Assert.True(Pump(() => fx.Boxes.Count > 0 && m.Enabled));
                    DataGridView grid = Field<DataGridView>(m.ctrl_OPEN_CH2, "dataGridViewAdjust");
                    // Column 1 of the first grid row holds the value read back after compensation,
                    // in the meter's exponent format.
                    Assert.Equal("+1.00000E-09", grid[1, 0].Value);
                    Assert.Equal(Properties.Resources.validity, Field<Label>(m.ctrl_OPEN_CH2, "labelValid").Text);
                    Assert.StartsWith(Properties.Resources.ExecutionDate, Field<Label>(m.ctrl_OPEN_CH2, "labelDate").Text);
                    Assert.Equal(Properties.Resources.Cable + ": 1 m", Field<Label>(m.ctrl_OPEN_CH2, "labelCable").Text);
                });
                // The first recorded box must be the success message.
                Assert.Equal(Properties.Resources.AdjOK, fx.Boxes.First());
                // Log lines are trimmed before comparing, so surrounding whitespace in the logged
                // command does not matter.
                Assert.Contains("CORR:OPEN CH2", fx.Meter.Log.Select(l => l.Trim()));
            }
        }

        [Fact]
        public void AFailedCompensationShowsTheFailureAndTheFormIsUsableAgain()
        {
            using (MeterFixture fx = new MeterFixture("IM2704"))
            {
                // Set before the main screen opens, so the compensation run below fails.
                fx.Meter.FailCorrection = true;
                fx.OnMainScreen(m =>
                {
                    Show(m, ADJUSTMODEDISP.SHORT_CH1);
                    Click(m.ctrl_SHORT_CH1, "buttonEXEC");
                    Assert.True(Pump(() => fx.Boxes.Count > 0 && m.Enabled));
                    // After the failure the execute button must be usable again, so the user can
                    // retry.
                    Assert.True(Field<Button>(m.ctrl_SHORT_CH1, "buttonEXEC").Enabled);
                });
                Assert.Equal(Properties.Resources.AdjNG, fx.Boxes.First());
            }
        }

        [Fact]
        public void LoadCompensationChecksTheReferencesThenCompensates()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.OnMainScreen(m =>
                {
                    Show(m, ADJUSTMODEDISP.LOAD_CH1);
                    UserControlAdjustLoad load = m.ctrl_LOAD_CH1;
                    Field<ComboBox>(load, "comboBoxFormat").SelectedIndex = 1;   // C-D
                    Field<TextBox>(load, "textBoxRef1").Text = "1e-9";
                    // A D reference of 3 must be refused before anything is sent: the box names
                    // "D" and no CORR:LOAD command is logged.
                    Field<TextBox>(load, "textBoxRef2").Text = "3";
                    Click(load, "buttonEXEC");
                    Assert.True(Pump(() => fx.Boxes.Count == 1));
                    Assert.StartsWith("\"D\"" + Properties.Resources.OutOfRange, fx.Boxes[0]);
                    Assert.DoesNotContain(fx.Meter.Log, l => l.StartsWith("CORR:LOAD CH1"));

                    // A comma is the decimal separator, in the check as in what is sent.
                    Field<TextBox>(load, "textBoxRef2").Text = "0,5";
                    // Same references, but now D is 0,5, which passes the check.
                    Click(load, "buttonEXEC");
                    Assert.True(Pump(() => fx.Boxes.Count > 1 && m.Enabled));
                    Assert.Equal(Properties.Resources.AdjOK, fx.Boxes[1]);
                    // The command carries reference 1 as typed, the comma value converted to 0.5,
                    // and the format as CD.
                    Assert.Contains("CORR:LOAD CH1,1e-9,0.5,CD", fx.Meter.Log);
                    // Reference 1 is shown back in the meter's format, not as typed.
                    Assert.Equal(Properties.Resources.ReferenceValue1 + "+1.00000E-09", Field<Label>(load, "labelRefData1").Text);
                    Assert.Equal(Properties.Resources.validity, Field<Label>(load, "labelValid").Text);
                    Assert.Equal(Properties.Resources.FREQ + ": 1 kHz", Field<Label>(load, "labelFreq").Text);
                });
            }
        }

        [Fact]
        public void OnOffReloadAndCableChangeTheValidityShown()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.OnMainScreen(m =>
                {
                    Show(m, ADJUSTMODEDISP.OPEN_CH1);
                    Click(m.ctrl_OPEN_CH1, "buttonEXEC");
                    Assert.True(Pump(() => fx.Boxes.Count > 0 && m.Enabled));
                    Field<RadioButton>(m.ctrl_OPEN_CH1, "radioButtonOFF").Checked = true;
                    Assert.Equal("OFF", fx.Meter.Handle("CORR:OPEN:STAT? CH1"));
                    Assert.Equal(Properties.Resources.Invalid, Field<Label>(m.ctrl_OPEN_CH1, "labelValid").Text);
                    Field<RadioButton>(m.ctrl_OPEN_CH1, "radioButtonON").Checked = true;
                    m.comboBoxCable.SelectedIndex = 2;
                    // Cable index 2 reaches the meter as CORR:CABL 2 only after the UI has run,
                    // hence the pumped wait.
                    Assert.True(Pump(() => fx.Meter.Get("CORR:CABL") == "2"));
                    Click(m.ctrl_OPEN_CH1, "buttonReloadCorrVal");
                    // After the cable change and a reload, the validity label must be
                    // salmon-coloured.
                    Assert.Equal(System.Drawing.Color.Salmon, Field<Label>(m.ctrl_OPEN_CH1, "labelValid").BackColor);
                });
            }
        }
    }
}
