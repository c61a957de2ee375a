// Stand-in for the meter's LAN interface: a TCP server on this machine that passes each line the
// program sends to the Meter and writes back its reply, one connection at a time.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MeterStandIn
{
    public class Server
    {
        readonly Meter meter;
        readonly IPAddress address;
        TcpListener listener;
        volatile bool stopped;

        public Server(Meter meter, IPAddress address)
        {
            this.meter = meter;
            this.address = address;
        }

        /// <summary>Starts listening on meter.Port and serves connections on a background thread.</summary>
        public void Start()
        {
            listener = new TcpListener(address, meter.Port);
            listener.Start();
            Thread t = new Thread(Run) { IsBackground = true };
            t.Start();
        }

        public void Stop()
        {
            stopped = true;
            listener.Stop();
        }

        void Run()
        {
            while (!stopped)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { if (stopped) return; continue; }
                catch (ObjectDisposedException) { return; }
                using (client)
                {
                    client.NoDelay = true;
                    Serve(client.GetStream());
                }
                if (meter.LanUpdated && !stopped)
                {
                    // SYST:COMM:LAN:UPD: listen on the new port from the next connection on.
                    meter.LanUpdated = false;
                    listener.Stop();
                    listener = new TcpListener(address, meter.Port);
                    listener.Start();
                    Console.WriteLine("listening on " + address + ":" + meter.Port);
                }
            }
        }

        /// <summary>Serves one connection until the program closes it: line in, reply out.</summary>
        public void Serve(Stream stream)
        {
            BlockingCollection<string> lines = new BlockingCollection<string>();
            Thread reader = new Thread(() =>
            {
                StringBuilder sb = new StringBuilder();
                try
                {
                    int b;
                    while ((b = stream.ReadByte()) >= 0)
                    {
                        if (b == '\n') { lines.Add(sb.ToString()); sb.Clear(); }
                        else if (b != '\r') sb.Append((char)b);
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
                lines.CompleteAdding();
            }) { IsBackground = true };
            reader.Start();

            Func<int, string> next = timeout => { string l; return lines.TryTake(out l, timeout) ? l : null; };
            foreach (string received in lines.GetConsumingEnumerable())
            {
                for (string line = received; line != null; line = meter.Pending, meter.Pending = null)
                {
                    string reply = meter.Handle(line, next);
                    if (reply == null) continue;
                    byte[] bytes = Encoding.ASCII.GetBytes(reply + "\r\n");
                    try { stream.Write(bytes, 0, bytes.Length); stream.Flush(); }
                    catch (IOException) { return; }
                }
            }
        }
    }
}
