/*
 * Exercises USB access through MeterFixture's simulated meter. The first test picks the USB port,
 * drives a measurement from the main screen and then lets a query go unanswered. The second adds
 * another vendor's adapter to check how ports are listed, filtered by vendor and reduced to their
 * COM name.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static IM27xxAppli.Tests.MeterFixture;

namespace IM27xxAppli.Tests
{
    public class UsbTest
    {
        [Fact]
        public void TheMetersUsbPortIsListedAndTheProgramWorksOverIt()
        {
            using (MeterFixture fx = new MeterFixture("IM2706", "COM9"))
            {
                Assert.True(fx.Screen.radioButtonUSB.Enabled);
                Assert.Equal("IM2706 (COM9)  [ Serial No.000001 ]", fx.Screen.comboBoxUSBport.Text);
                fx.Screen.radioButtonUSB.Checked = true;
                fx.OnMainScreen(m =>
                {
                    m.comboBoxMeasFormat.SelectedIndex = 0;
                    Field<RadioButton>(m, "radioButtonSpeedSLOW").Checked = true;
                    Assert.Equal("SLOW", fx.Meter.Get("SPEE"));
                    m.buttonTrigger.PerformClick();
                    Assert.Equal("1.00000E-09", Field<Label>(m.ctrl_AC_CH1, "labelPara1").Text);
                    // A reply that does not come (the meter waits for an external trigger) fails at the timeout.
                    fx.Meter.Set("TRIG:SOUR", "EXTERNAL");
                    // Runs on a worker task so the UI can keep being pumped while the query waits.
                    System.Threading.Tasks.Task<bool> read = System.Threading.Tasks.Task.Run(() => Program.form_intf.SendQueryMsg_all(":READ?", 1, 1000));
                    bool ended = Pump(() => read.IsCompleted);
                    if (!ended) fx.Meter.Trigger();   // frees a read that would wait for ever
                    Assert.True(ended);
                    // False is what the query returns when it ends without a reply.
                    Assert.False(read.Result);
                });
                Assert.Equal(Communication.COMMTYPE.USB, fx.Screen.GetCommtype());
                Assert.Empty(fx.Boxes);
            }
        }

        [Fact]
        public void PortsAreMatchedByVendorAndOpenedByTheirComName()
        {
            using (MeterFixture fx = new MeterFixture("IM2704", "COM8"))
            {
                // Another vendor's adapter on COM7 is left out.
                System.IO.File.WriteAllText("COM7", "");
                System.IO.File.WriteAllText("COM7.usb", "0403 6001 FT1 Other serial adapter");
                try
                {
                    COM com = new COM();
                    Assert.Equal(2, com.GetDeviceNames_ALL().Count(p => p.Contains("(COM8)") || p.Contains("(COM7)")));
                    // Single fails unless the 108F filter leaves exactly one port, which drops the
                    // 0403 adapter written above.
                    string port = com.GetDeviceNames_Vendor("108F").Single();
                    Assert.Equal("IM2704 (COM8)  [ Serial No.000001 ]", port);
                    Assert.Equal("COM8", com.GetPortNumber(port));
                    // Works on a plain port description too, not only on an entry from the meter
                    // list.
                    Assert.Equal("COM12", com.GetPortNumber("USB Serial Device (COM12)"));
                }
                finally
                {
                    // Runs even when an assertion fails, so the fake port does not carry over into
                    // later tests.
                    System.IO.File.Delete("COM7");
                    System.IO.File.Delete("COM7.usb");
                }
            }
        }
    }
}
