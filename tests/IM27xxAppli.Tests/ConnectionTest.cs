using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace IM27xxAppli.Tests
{
    public class ConnectionTest
    {
        [Theory]
        [InlineData("IM2704")]
        [InlineData("IM2706")]
        public void ConnectsIdentifiesTheModelAndReadsTheSettingsBack(string model)
        {
            using (MeterFixture fx = new MeterFixture(model))
            {
                // 120 for IM2704 and 1000 for IM2706; both must show as the low-frequency button
                // at 407.
                fx.Meter.Set("FREQ", model == "IM2704" ? "120" : "1000");
                fx.Meter.Set("SPEE", "SLOW");
                // RANG 5 is expected back as index 4 of the range list at 412.
                fx.Meter.Set("RANG", "5");
                fx.Meter.Set("LEV", "0.5");
                fx.Meter.Set("CIRC", "SERIAL");
                fx.Meter.Set("WAVE:NUM", "20");
                fx.Meter.Set("TRIG:SYNC:DEL", "100");
                fx.Meter.Set("SYST:BACK", "ON");
                fx.OnMainScreen(m => CheckReadBack(m, model));
                // The expected model is picked by comparing the theory's string with the enum
                // name.
                Assert.Equal(Communication.MODEL.IM2704.ToString() == model ? Communication.MODEL.IM2704 : Communication.MODEL.IM2706, fx.Screen.GetIDModel());
                // Closing the main screen restores what the program changed at start.
                Assert.Contains(":MEAS:VAL 2", fx.Meter.Log);
                // The connection screen must be visible again once the main screen has closed.
                Assert.True(fx.Screen.Visible);
            }
        }

        static void CheckReadBack(Form_Main m, string model)
        {
            Assert.True(MeterFixture.Field<RadioButton>(m, "radioButtonFreqLow").Checked);
            Assert.True(MeterFixture.Field<RadioButton>(m, "radioButtonSpeedSLOW").Checked);
            Assert.True(MeterFixture.Field<RadioButton>(m, "radioButtonVolt05V").Checked);
            Assert.True(MeterFixture.Field<RadioButton>(m, "radioButtonCircuitSER").Checked);
            Assert.True(MeterFixture.Field<RadioButton>(m, "radioButtonBackupON").Checked);
            Assert.Equal(4, m.comboBoxRange.SelectedIndex);
            Assert.Equal(20, MeterFixture.Field<NumericUpDown>(m, "numericUpDownWave").Value);
            Assert.Equal(100, MeterFixture.Field<NumericUpDown>(m, "numericUpDownTrigsync").Value);
            Assert.Equal("000001 / V1.02", MeterFixture.Field<Label>(m, "labelCPUVersion").Text);
            // No reading has been taken yet, so the panel shows NO DATA.
            Assert.Equal("NO DATA", MeterFixture.Field<DataGridView>(m, "dataGridViewPanel").Rows[0].Cells[1].Value);
            Control panel = MeterFixture.Field<Panel>(m, "panelSettingControl").Controls[0];
            // The settings panel depends on the model: contact check for IM2704, frequency shift
            // for IM2706.
            Assert.Equal(model == "IM2704" ? typeof(UserControlContactCheck) : typeof(UserControlFreqShift), panel.GetType());
        }

        [Fact]
        public void AClosedPortShowsTheOpenErrorAndTheScreenStaysUsable()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                // Nothing listens on this port. The connection must end with the open-error box,
                // leave Connect usable and open no main screen.
                fx.Point("127.0.0.1", MeterFixture.FreePort());
                fx.Connect(f => true);
                Assert.StartsWith(Properties.Resources.OpenErr, Assert.Single(fx.Boxes));
                Assert.True(fx.Screen.buttonConnect.Enabled);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is Form_Main);

                // A port that takes the connection but does not identify itself is let go.
                TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
                // Port 0 lets the system pick a free port; the actual port is read back from
                // LocalEndpoint.
                silent.Start();
                fx.Point("127.0.0.1", ((IPEndPoint)silent.LocalEndpoint).Port);
                // Connect runs before anything is accepted. The listen backlog completes the TCP
                // handshake, so the program connects but never gets an identification reply.
                fx.Connect(f => true);
                Assert.StartsWith(Properties.Resources.OpenErr, fx.Boxes.Last());
                using (TcpClient line = silent.AcceptTcpClient())
                {
                    // A read that times out throws and fails the test. The loop can only end with
                    // Read returning 0, which proves the program closed its side.
                    line.ReceiveTimeout = 3000;
                    byte[] sent = new byte[256];
                    while (line.GetStream().Read(sent, 0, sent.Length) > 0) { }
                }
                silent.Stop();
            }
        }

        [Fact]
        public void AMultiLineReplyThatStopsShortFailsAtItsTimeout()
        {
            TcpListener meter = new TcpListener(IPAddress.Loopback, 0);
            // One listener on a system-chosen port serves both rounds; each round accepts a new
            // connection.
            meter.Start();
            // Two of the three lines asked for come; then the meter is silent, or closes the connection.
            foreach (bool close in new[] { false, true })
            {
                Communication.LAN lan = new Communication.LAN();
                Assert.True(lan.OpenInterface("127.0.0.1", ((IPEndPoint)meter.LocalEndpoint).Port.ToString()));
                using (TcpClient peer = meter.AcceptTcpClient())
                {
                    // The query runs on the thread pool so this thread can play the meter.
                    Task<bool> read = Task.Run(() => lan.SendQueryMsg_all("FACT:FPGA:WAVE:GET? CH1,3", 3, 1000));
                    // The query is read first, so the partial reply comes after it.
                    peer.GetStream().Read(new byte[64], 0, 64);
                    // Two of the three lines asked for: "1\r\n2\r\n" is 6 bytes.
                    peer.GetStream().Write(Encoding.ASCII.GetBytes("1\r\n2\r\n"), 0, 6);
                    if (close) peer.Close();
                    // The 5 s limit fails the test if the read hangs instead of giving up.
                    Assert.True(read.Wait(5000));
                    Assert.False(read.Result);
                }
                lan.CloseInterface();
            }
            meter.Stop();
        }
    }
}
