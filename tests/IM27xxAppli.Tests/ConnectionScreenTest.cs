/*
 * Opens the connection form on its own, with no fixture and no meter, and checks the state it
 * starts in.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static IM27xxAppli.Tests.MeterFixture;

namespace IM27xxAppli.Tests
{
    public class ConnectionScreenTest
    {
        [Fact]
        public void OpensWithSavedAddressAndFallsBackToLanWithoutUsbMeter()
        {
            using (Form_Interface form = new Form_Interface())
            {
                form.Show();
                Application.DoEvents();

                // The address and port come from the saved settings.
                Assert.Equal(Properties.Settings.Default.IPAddress, Field<TextBox>(form, "textBoxIP").Text);
                Assert.Equal(Properties.Settings.Default.LANPort, Field<NumericUpDown>(form, "numericUpDownLANPort").Value);
                Assert.True(form.radioButtonLAN.Checked);
                // With no USB meter present, USB cannot be chosen and LAN is selected.
                Assert.False(form.radioButtonUSB.Enabled);
                Assert.Equal("Connect", form.buttonConnect.Text);
                // The Connect button must fit inside the client area, not be clipped.
                Assert.True(form.buttonConnect.Bottom <= form.ClientSize.Height);
                form.Close();
            }
        }
    }
}
