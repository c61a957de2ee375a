/*
 * Checks the update logic against a throwaway local HTTP server: a python3 http.server serves a
 * temp folder on a free loopback port, the settings point both update URIs at it, and the private
 * checks of Update are called through reflection. Each version case rewrites version.json before
 * its check, and the server and folder are removed whatever the outcome.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace IM27xxAppli.Tests
{
    public class UpdateTest
    {
        [Fact]
        public void TheVersionCheckAsksTheServerInTheSettingsForANewerVersion()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "update-server")).FullName;
            int port = MeterFixture.FreePort();
            // Shell execution is off because .NET allows a redirected stream only without it.
            ProcessStartInfo start = new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 " + port + " --directory " + dir) { UseShellExecute = false, RedirectStandardError = true };
            using (Process server = Process.Start(start))
            {
                try
                {
                    Properties.Settings.Default.UriCheckInternet = "http://127.0.0.1:" + port + "/";
                    Properties.Settings.Default.UriLatestSetup = "http://127.0.0.1:" + port + "/version.json";
                    Update update = new Update();
                    // Calls a non-public instance method of Update by name and unboxes its result
                    // as bool.
                    bool Call(string name) => (bool)typeof(Update).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(update, null);
                    bool Newer(string latest)
                    {
                        // The file is rewritten before every check, so each call reads only the
                        // version just written.
                        File.WriteAllText(Path.Combine(dir, "version.json"), "{\"latest_ver\": \"" + latest + "\", \"setup_list\": [{\"setup_name\": \"setup.exe\"}]}");
                        return Call("CheckLatestVersion");
                    }
                    Assert.True(MeterFixture.Pump(() => Call("CheckInternetConnection")));
                    // The check leaves SSL 3.0 off for every later connection of the program.
                    Assert.False(System.Net.ServicePointManager.SecurityProtocol.HasFlag(System.Net.SecurityProtocolType.Ssl3));
                    Assert.True(Newer("9.0.0"));
                    Assert.False(Newer("0.9"));
                }
                finally
                {
                    server.Kill();
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
