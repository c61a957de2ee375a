using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using MeterStandIn;

namespace IM27xxAppli.Tests
{
    /// <summary>
    /// The meter's stand-in on a free port of this machine, and the program's connection screen
    /// pointed at it, as Program.Main starts it.
    /// </summary>
    public sealed class MeterFixture : IDisposable
    {
        public readonly Meter Meter;
        public readonly Form_Interface Screen;
        readonly Server server;

        public MeterFixture(string model)
        {
            Meter = new Meter(model, FreePort());
            server = new Server(Meter, IPAddress.Loopback);
            server.Start();
            Screen = new Form_Interface();
            Program.form_intf = Screen;
            Screen.Show();
            Application.DoEvents();
            Point("127.0.0.1", Meter.Port);
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>Types the address and port on the connection screen and chooses LAN.</summary>
        public void Point(string address, int port)
        {
            Field<TextBox>(Screen, "textBoxIP").Text = address;
            Field<NumericUpDown>(Screen, "numericUpDownLANPort").Value = port;
            Screen.radioButtonLAN.Checked = true;
        }

        /// <summary>
        /// Clicks Connect and, while the program's modal loop runs, hands each new form to onForm
        /// (the main screen, a message box) until onForm returns true; the form is then closed.
        /// </summary>
        public void Connect(Func<Form, bool> onForm)
        {
            Exception failure = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f == Screen || !f.Visible || f is Form_Message) continue;
                    timer.Stop();
                    bool done = true;
                    try { done = onForm(f); }
                    catch (Exception ex) { failure = ex; }
                    if (done) f.Close(); else timer.Start();
                    return;
                }
            };
            timer.Start();
            Screen.buttonConnect.PerformClick();
            timer.Stop();
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>The text of a message box that Mono shows as a form.</summary>
        public static string MessageText(Form box)
        {
            FieldInfo f = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return f == null ? box.Text : (string)f.GetValue(box);
        }

        public void Dispose()
        {
            Screen.Close();
            Screen.Dispose();
            server.Stop();
        }
    }
}
