using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IM27xxAppli.Tests
{
    public class ConnectionScreenTest
    {
        private static T Field<T>(object form, string name) where T : class
        {
            return form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(form) as T;
        }

        [Fact]
        public void OpensWithSavedAddressAndFallsBackToLanWithoutUsbMeter()
        {
            using (Form_Interface form = new Form_Interface())
            {
                form.Show();
                Application.DoEvents();

                Assert.Equal(Properties.Settings.Default.IPAddress, Field<TextBox>(form, "textBoxIP").Text);
                Assert.Equal(Properties.Settings.Default.LANPort, Field<NumericUpDown>(form, "numericUpDownLANPort").Value);
                Assert.True(form.radioButtonLAN.Checked);
                Assert.False(form.radioButtonUSB.Enabled);
                Assert.Equal("Connect", form.buttonConnect.Text);
                Assert.True(form.buttonConnect.Bottom <= form.ClientSize.Height);
                form.Close();
            }
        }
    }
}
