using System;
using System.Collections.Generic;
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
        readonly System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 100 };

        public readonly SerialLine Serial;

        /// <param name="serialPort">with a name such as COM9, the meter also serves a serial line
        /// linked under that name in the current folder, where the program looks for ports</param>
        public MeterFixture(string model, string serialPort = null)
        {
            Meter = new Meter(model, FreePort());
            server = new Server(Meter, IPAddress.Loopback);
            server.Start();
            if (serialPort != null)
            {
                Serial = new SerialLine(Meter, serialPort);
                Serial.Start();
            }
            // As under Application.Run, what the program posts back to the UI runs on this thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // A timer of its own answers message boxes, also while a test runs inside another timer.
            boxes.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    Boxes.Add(MessageText(f));
                    f.DialogResult = Answer;
                }
            };
            boxes.Start();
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

        /// <summary>The button a question box is answered with.</summary>
        public DialogResult Answer = DialogResult.Yes;

        /// <summary>Texts of the message boxes shown so far; each is answered or closed as it appears.</summary>
        public readonly List<string> Boxes = new List<string>();

        /// <summary>
        /// Clicks Connect and, while the program's modal loop runs, hands each new form (the main
        /// screen, a dialog) once to onForm and closes it when onForm returns true. Message boxes
        /// are recorded in Boxes and closed.
        /// </summary>
        public void Connect(Func<Form, bool> onForm)
        {
            Exception failure = null;
            HashSet<Form> handled = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f == Screen || !f.Visible || f is Form_Message || handled.Contains(f) || f.GetType().Name.Contains("MessageBox")) continue;
                    handled.Add(f);
                    bool done = true;
                    try { done = onForm(f); }
                    catch (Exception ex) { failure = ex; }
                    if (done) f.Close(); else handled.Remove(f);
                }
            };
            timer.Start();
            Screen.buttonConnect.PerformClick();
            timer.Stop();
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// Connects and runs the first body on the main screen once it is shown, and each further
        /// body on the main screen of the next reconnection; a message box before the first fails
        /// the test with its text. Each main screen is closed afterwards.
        /// </summary>
        public void OnMainScreen(params Action<Form_Main>[] bodies)
        {
            int ran = 0;
            Connect(f =>
            {
                if (!(f is Form_Main) || ran == bodies.Length) return false;
                if (ran == 0 && Boxes.Count > 0) throw new Exception("message box at start: " + Boxes[0]);
                bodies[ran++]((Form_Main)f);
                return true;
            });
            if (ran < bodies.Length) throw new Exception("the main screen did not open: " + string.Join(" | ", Boxes));
        }

        /// <summary>Calls open, which shows a modal T, hands the T to use and closes it.</summary>
        public static void WithDialog<T>(Action open, Action<T> use) where T : Form
        {
            Exception failure = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                try { use(dialog); }
                catch (Exception ex) { failure = ex; }
                if (!dialog.IsDisposed) dialog.Close();
            };
            timer.Start();
            open();
            timer.Stop();
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>Opens a tab of the form's tabControlSetting, so that its buttons can be clicked.</summary>
        public static T Tab<T>(T form, string page) where T : Form
        {
            Field<TabControl>(form, "tabControlSetting").SelectedTab = Field<TabPage>(form, page);
            Application.DoEvents();
            return form;
        }

        public static void Click(Control c, string button) { Field<Button>(c, button).PerformClick(); }

        /// <summary>Pumps the UI until done() holds, for at most ms milliseconds.</summary>
        public static bool Pump(Func<bool> done, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>The text of a message box that Mono shows as a form.</summary>
        public static string MessageText(Form box)
        {
            FieldInfo f = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return f == null ? box.Text : (string)f.GetValue(box);
        }

        public void Dispose()
        {
            boxes.Stop();
            Screen.Close();
            Screen.Dispose();
            server.Stop();
            if (Serial != null) Serial.Remove();
        }
    }
}
