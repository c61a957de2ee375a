/*
 * Tests the Panel, System and Info tabs: panel save, load and clear, the clock, backup and output,
 * a system reset, the LAN settings and the meter information. Tab selects a page so its buttons
 * can be clicked, and Click presses a button by field name. A load, a reset and a LAN change each
 * lead to a new connection, and the second body passed to OnMainScreen checks the main screen that
 * opens then.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static IM27xxAppli.Tests.MeterFixture;

namespace IM27xxAppli.Tests
{
    public class SystemTabsTest
    {
        /// <summary>
        /// Fetches the panel grid, whose column 1 reads "NO DATA" for an empty panel.
        /// </summary>
        static DataGridView Grid(Form_Main m) { return Field<DataGridView>(m, "dataGridViewPanel"); }

        [Fact]
        public void PanelSaveLoadAndClear()
        {
            using (MeterFixture fx = new MeterFixture("IM2704"))
            {
                fx.OnMainScreen(m =>
                {
                    Field<RadioButton>(m, "radioButtonSpeedSLOW").Checked = true;
                    Tab(m, "tabPagePanel");
                    Field<NumericUpDown>(m, "numericUpDownPanelNum").Value = 3;
                    // Panel numbers start at 1 and grid rows at 0, so panel 3 selects row 2.
                    Assert.Equal(2, Grid(m).CurrentCell.RowIndex);
                    Click(m, "buttonSave");
                    Assert.NotEqual("NO DATA", Grid(m).Rows[2].Cells[1].Value);
                    // Speed is changed on the meter only, so seeing SLOW after the load proves
                    // that the panel was loaded.
                    fx.Meter.Set("SPEE", "FAST");
                    Field<ComboBox>(m, "comboBoxPanelLoadType").SelectedIndex = 2;
                    Assert.Equal("HARDWARE", fx.Meter.Get("SYST:PAN:LOAD:TYPE"));
                    // The load is followed by a reconnect, and the second body runs on the screen
                    // that opens after it.
                    Click(m, "buttonLoad");
                }, m =>
                {
                    // The program reconnects after a load and shows the loaded settings.
                    Assert.True(Field<RadioButton>(m, "radioButtonSpeedSLOW").Checked);
                    Tab(m, "tabPagePanel");
                    Field<NumericUpDown>(m, "numericUpDownPanelNum").Value = 3;
                    Click(m, "buttonPanelClear");
                    Assert.Equal("NO DATA", Grid(m).Rows[2].Cells[1].Value);
                });
                // Only single-line boxes are compared; they must be the save, load and clear
                // messages in that order.
                Assert.Equal(new[] { Properties.Resources.SaveOK, Properties.Resources.LoadOK, Properties.Resources.ClearOK },
                    fx.Boxes.Where(b => !b.Contains("\r\n")).ToArray());
                // Handle is called on the meter directly, and the cleared panel must read back as
                // six zero fields.
                Assert.Equal("00,00,00,00,00,00", fx.Meter.Handle(":SYST:PAN:DAT? 3"));
            }
        }

        [Fact]
        public void ClockReadAndWriteWithAMalformedTextRefused()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.OnMainScreen(m =>
                {
                    Tab(m, "tabPageSYS");
                    Field<RadioButton>(m, "radioButtonTimeSelf").Checked = true;
                    // A date with no day must be refused with a box and must not be sent.
                    Field<TextBox>(m, "textBoxDate").Text = "2031/02";
                    Field<TextBox>(m, "textBoxTimeSet").Text = "10:20:30";
                    Click(m, "buttonTimeWrite");
                    Field<TextBox>(m, "textBoxDate").Text = "2031/02/03";
                    Click(m, "buttonTimeWrite");
                    Click(m, "buttonTimeRead");
                    // Only the first digit of the seconds is compared, since the clock moves on
                    // between the write and the read.
                    Assert.StartsWith("31/02/03 10:20:3", Field<TextBox>(m, "textBoxTime").Text);
                    Field<RadioButton>(m, "radioButtonTimeNow").Checked = true;
                    Click(m, "buttonTimeWrite");
                    Click(m, "buttonTimeRead");
                    // The current-time option writes the current time, so only the yy/MM/dd date
                    // is compared.
                    Assert.StartsWith(System.DateTime.Now.ToString("yy/MM/dd"), Field<TextBox>(m, "textBoxTime").Text);
                });
                Assert.Equal(Properties.Resources.DataInvalid + "\n" + Properties.Resources.DataFormat, fx.Boxes[0]);
                // Exactly one date command, in either year form, must reach the meter: the valid
                // one.
                Assert.Equal(1, fx.Meter.Log.Count(l => l.StartsWith(":SYST:DATE 31") || l.StartsWith(":SYST:DATE 2031")));
            }
        }

        [Fact]
        public void BackupOutputAndAResetThatReconnects()
        {
            using (MeterFixture fx = new MeterFixture("IM2704"))
            {
                fx.OnMainScreen(m =>
                {
                    Field<RadioButton>(m, "radioButtonBackupON").Checked = true;
                    Assert.Equal("ON", fx.Meter.Get("SYST:BACK"));
                    Field<RadioButton>(m, "radioButtonOutputON").Checked = true;
                    Assert.Equal("ON", fx.Meter.Get("SYST:OUTP:TEST"));
                    Field<RadioButton>(m, "radioButtonSpeedSLOW").Checked = true;
                    // Speed is set to SLOW before the reset, so seeing MED on the next screen
                    // shows that the reset took effect.
                    Click(Tab(m, "tabPageSYS"), "buttonResetSystem");
                }, m =>
                {
                    Assert.True(Field<RadioButton>(m, "radioButtonSpeedMED").Checked);
                });
                Assert.Contains("*RST", fx.Meter.Log);
            }
        }

        [Fact]
        public void LanSettingsAreSentAndTheProgramReconnectsToTheNewPort()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                // A port that is free now is chosen before the main screen opens.
                int newPort = FreePort();
                fx.OnMainScreen(m =>
                {
                    Tab(m, "tabPageSYS");
                    Field<TextBox>(m, "textBoxIPaddress").Text = "127.0.0.1";
                    Field<NumericUpDown>(m, "numericUpDownPort").Value = newPort;
                    // The new port must reach the meter, and it must also be copied to the
                    // connection screen so that the reconnect finds the meter.
                    Click(m, "buttonSet");
                }, m =>
                {
                    // Both sides are compared as strings, because Value is a decimal and newPort
                    // is an int.
                    Assert.Equal(newPort.ToString(), Field<NumericUpDown>(m, "numericUpDownPort").Value.ToString());
                });
                Assert.Equal("127.0.0.1", fx.Meter.Address);
                Assert.Equal(newPort, fx.Meter.Port);
                Assert.Equal(newPort, Field<NumericUpDown>(fx.Screen, "numericUpDownLANPort").Value);
            }
        }

        [Fact]
        public void InfoTabShowsTheMeterAndItsErrorQueue()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                // An out-of-range frequency is sent before connecting so that the meter's error
                // queue has an entry.
                fx.Meter.Handle("FREQ 5");
                fx.OnMainScreen(m =>
                {
                    // The FPGA version and the adjustment and calibration labels must show the
                    // meter's values as read on connect.
                    Assert.Equal("V1.03", Field<Label>(m, "labelFPGAVer").Text);
                    Assert.Equal("2024/05/01", Field<Label>(m, "labelAdjDataCH1").Text);
                    Assert.Equal("2025/06/02", Field<Label>(m, "labelCalDataCH1").Text);
                    Click(Tab(m, "tabPageInfo"), "buttonGetError");
                    // Get Error must show the message the meter queued for the bad frequency.
                    Assert.Equal("Data out of range", Field<TextBox>(m, "textBoxError").Text);
                });
            }
        }
    }
}
