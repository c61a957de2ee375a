/*
 * Tests the menu items and small dialogs: the command test with its send log, the resize button,
 * the version dialog on both screens, the options dialog, and the manual lookup by language.
 * Dialogs are driven through WithDialog, which waits for a visible form of the given type, runs
 * the body on it and closes it. The options and manual tests change Properties.Settings.Default
 * and put the old language back in finally, so other tests start from the same settings.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static IM27xxAppli.Tests.MeterFixture;

namespace IM27xxAppli.Tests
{
    public class MenuTest
    {
        /// <summary>
        /// Fetches a private menu item by field name so that PerformClick can run its handler.
        /// </summary>
        static ToolStripMenuItem Item(Form f, string name) { return Field<ToolStripMenuItem>(f, name); }

        [Fact]
        public void CommandTestSendsShowsRepliesAndTimeoutsAndTheLogFollows()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.OnMainScreen(m =>
                {
                    RichTextBox log = Field<RichTextBox>(m, "richTextBoxSendLog");
                    // The send log already holds the queries sent while connecting; "<< " marks
                    // sent lines and ">> " marks replies.
                    Assert.Contains("<< :SYSTem:FPGA? MAIN", log.Text);
                    WithDialog<Form_Command>(() => Item(m, "commandTestToolStripMenuItem").PerformClick(), c =>
                    {
                        c.comboBoxCOMM.Text = "*IDN?";
                        c.buttonSend.PerformClick();
                        c.comboBoxCOMM.Text = "NOTHING?";
                        c.buttonSend.PerformClick();
                        // Each reply is added to the log with CRLF; the query that gets no reply
                        // adds the timeout text instead.
                        Assert.Equal("STAND-IN,IM2706,000001,V1.02\r\nTimeout or Command Error\r\n", c.textBoxComLog.Text);
                        // Each command sent is added once to the history list, in the order it was
                        // sent.
                        Assert.Equal(new object[] { "*IDN?", "NOTHING?" }, c.comboBoxCOMM.Items.Cast<object>().ToArray());
                        c.buttonClearComm.PerformClick();
                        Assert.Equal("", c.textBoxComLog.Text);
                    });
                    // Errors are logged in red.
                    int at = log.Text.LastIndexOf(">> Timeout");
                    // Selecting the three characters of ">> " lets SelectionColor report the
                    // colour used for the error line.
                    Assert.True(at >= 0);
                    log.Select(at, 3);
                    Assert.Equal(System.Drawing.Color.Red, log.SelectionColor);
                }, m =>
                {
                    // Closing the command test reconnects.
                    Field<TabControl>(m, "tabControlSetting").SelectedTab = Field<TabPage>(m, "tabPageLog");
                    // The log tab is selected first so that its Clear button can be clicked, and
                    // Clear must empty the send log.
                    Field<Button>(m, "buttonClear").PerformClick();
                    Assert.Equal("", Field<RichTextBox>(m, "richTextBoxSendLog").Text);
                });
                // The meter's log must hold a *CLS somewhere over the whole run.
                Assert.Contains("*CLS", fx.Meter.Log);
            }
        }

        [Fact]
        public void ResizeAndVersionOnBothScreens()
        {
            using (MeterFixture fx = new MeterFixture("IM2704"))
            {
                // The version dialog opened from the connection screen must have a label with the
                // version text.
                WithDialog<Form_Version>(() => Item(fx.Screen, "versionToolStripMenuItem").PerformClick(),
                    v => Assert.Contains(v.Controls.OfType<Label>(), l => l.Text == "Version 1.0.0"));
                fx.OnMainScreen(m =>
                {
                    int full = m.Width;
                    Field<Button>(m, "buttonChangeFormSize").PerformClick();
                    // The compact form is as wide as groupBoxMeasDisp plus 15 pixels, and a second
                    // click restores the full width.
                    Assert.Equal(Field<GroupBox>(m, "groupBoxMeasDisp").Width + 15, m.Width);
                    Field<Button>(m, "buttonChangeFormSize").PerformClick();
                    Assert.Equal(full, m.Width);
                    WithDialog<Form_Version>(() => Item(m, "versionToolStripMenuItem").PerformClick(),
                        v => Assert.Contains(v.Controls.OfType<Label>(), l => l.Text == "IM27xxAppli"));
                    Assert.True(m.Visible);
                });
            }
        }

        [Fact]
        public void OptionsAreSavedOnOkOnlyAndReadAtStart()
        {
            // Keeps the stored language so that finally can restore it whatever the assertions do.
            string language = Properties.Settings.Default.Language;
            try
            {
                // This dialog is closed by WithDialog without OK. Reload then reads the stored
                // values again, and the language must be unchanged.
                WithDialog<Form_Option>(() => new Form_Option().ShowDialog(), o =>
                {
                    o.comboBoxLanguage.Text = "ja-JP";
                    o.checkBoxVersionCheck.Checked = !Properties.Settings.Default.VersionCheck;
                });
                Properties.Settings.Default.Reload();
                Assert.Equal(language, Properties.Settings.Default.Language);
                WithDialog<Form_Option>(() => new Form_Option().ShowDialog(), o =>
                {
                    o.comboBoxLanguage.Text = "ja-JP";
                    o.buttonOK.PerformClick();
                });
                Properties.Settings.Default.Reload();
                Assert.Equal("ja-JP", Properties.Settings.Default.Language);
                // Initialise must apply the saved language to the current thread's UI culture.
                CommonUtil.Initialise();
                Assert.Equal("ja-JP", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
            }
            finally
            {
                Properties.Settings.Default.Language = language;
                Properties.Settings.Default.Save();
                // Resets the UI culture so later tests on this thread do not run in Japanese.
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
            }
        }

        [Fact]
        public void TheManualIsLookedUpInTheDisplayLanguage()
        {
            // The Manual folder sits beside the executable, and finally removes it together with
            // its contents.
            string manual = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Manual");
            string language = Properties.Settings.Default.Language;
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                try
                {
                    Directory.CreateDirectory(manual);
                    foreach (string lang in new[] { "ja-JP", "en-US" })
                    {
                        // Only the other language's manual is there, so each is reported missing.
                        string other = lang == "ja-JP" ? "_en" : "_jp";
                        // The folder is emptied each round, so only the other language's file
                        // exists when the item is clicked.
                        foreach (string f in Directory.GetFiles(manual)) File.Delete(f);
                        File.WriteAllText(Path.Combine(manual, "IM2704SampleApplicationManual" + other + ".pdf"), "");
                        Properties.Settings.Default.Language = lang;
                        Item(fx.Screen, "pDFManualToolStripMenuItem").PerformClick();
                    }
                    // One error box is expected for each of the two languages.
                    Assert.Equal(new[] { Properties.Resources.MsgPdfManualExistError, Properties.Resources.MsgPdfManualExistError }, fx.Boxes);
                }
                finally
                {
                    Directory.Delete(manual, true);
                    Properties.Settings.Default.Language = language;
                }
            }
        }
    }
}
