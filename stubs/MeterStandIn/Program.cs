// Stand-in for the IM2704 / IM2706 meter: starts the simulated meter on a TCP port of this machine
// and, with --serial, on a serial line (a pseudo-terminal linked at PATH/COMn).
//   mono MeterStandIn.exe [--model IM2704|IM2706] [--address 127.0.0.1] [--port 3500]
//                         [--set [CH2:]HEADER=VALUE]... [--part CHn=C,D[,status]]... [--refuse HEADER]...
//                         [--fail-correction] [--serial PATH/COMn]
// Lines typed on its standard input: "trigger" (the external trigger), "part CHn=C,D[,status]",
// "set [CH2:]HEADER=VALUE", "fail on|off", "refuse HEADER|none".
using System;
using System.Globalization;
using System.Net;
using Mono.Unix;
using Mono.Unix.Native;

namespace MeterStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string model = "IM2706", address = "127.0.0.1";
            int port = 3500;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--model") model = args[i + 1].ToUpperInvariant();
                else if (args[i] == "--address") address = args[i + 1];
                else if (args[i] == "--port") port = int.Parse(args[i + 1], CultureInfo.InvariantCulture);
            }
            if (model != "IM2704" && model != "IM2706")
            {
                Console.Error.WriteLine("--model is IM2704 or IM2706");
                return 2;
            }
            Meter meter = new Meter(model, port);
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : "";
                if (args[i] == "--set" || args[i] == "--part" || args[i] == "--refuse") Command(meter, args[i].Substring(2) + " " + value);
                else if (args[i] == "--fail-correction") meter.FailCorrection = true;
            }
            Server server = new Server(meter, IPAddress.Parse(address));
            server.Start();
            Console.WriteLine(model + " stand-in listening on " + address + ":" + port);
            int serial = Array.IndexOf(args, "--serial");
            if (serial >= 0 && serial + 1 < args.Length)
            {
                SerialLine serialLine = new SerialLine(meter, args[serial + 1]);
                serialLine.Start();
                // The port goes with the meter: on the end of the process, on SIGTERM and on Ctrl+C (SIGINT,
                // which Mono handles itself only when standard input is a terminal).
                AppDomain.CurrentDomain.ProcessExit += (sender, e) => serialLine.Remove();
                new System.Threading.Thread(() => { UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGINT) }); Environment.Exit(0); }) { IsBackground = true }.Start();
                Console.WriteLine("serving the serial port " + serialLine.Link);
            }
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Console.WriteLine(Command(meter, line) ? "ok" : "not understood: " + line);
            }
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }

        /// <summary>One line of the stand-in's own console: trigger, part, set or fail.</summary>
        public static bool Command(Meter meter, string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2);
            string arg = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0].ToLowerInvariant())
            {
                case "trigger": meter.Trigger(); return true;
                case "fail": meter.FailCorrection = arg.ToLowerInvariant() == "on"; return true;
                case "refuse":
                    if (arg.ToLowerInvariant() == "none") meter.Refused.Clear(); else meter.Refused.Add(arg.ToUpperInvariant());
                    return true;
                case "set":
                    {
                        int ch = arg.StartsWith("CH2:", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
                        if (arg.StartsWith("CH1:", StringComparison.OrdinalIgnoreCase) || ch == 1) arg = arg.Substring(4);
                        int eq = arg.IndexOf('=');
                        return eq > 0 && meter.Set(arg.Substring(0, eq).ToUpperInvariant(), arg.Substring(eq + 1), ch);
                    }
                case "part":
                    {
                        int eq = arg.IndexOf('=');
                        if (eq < 0 || !arg.StartsWith("CH", StringComparison.OrdinalIgnoreCase)) return false;
                        int ch = arg[2] - '1';
                        string[] v = arg.Substring(eq + 1).Split(',');
                        if (ch < 0 || ch > 1 || v.Length < 2) return false;
                        Meter.Part p = meter.Parts[ch];
                        if (!double.TryParse(v[0], NumberStyles.Float, CultureInfo.InvariantCulture, out p.C)) return false;
                        if (!double.TryParse(v[1], NumberStyles.Float, CultureInfo.InvariantCulture, out p.D)) return false;
                        p.Status = v.Length > 2 ? v[2].Trim() : "";
                        return true;
                    }
            }
            return false;
        }
    }
}
