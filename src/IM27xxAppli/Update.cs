/*
 * Checks a web server for a newer setup of this application and, if the user agrees, downloads
 * that setup with a progress window and starts it. Execution drives the sequence. It first tests
 * reachability against one settings address. It then downloads a small JSON description into the
 * temp folder, parses it into LatestVersionSetup and compares it with Application.ProductVersion.
 * Last, it asks the user to confirm. UpdateSetup starts an asynchronous download whose progress
 * and completion handlers run later and share the webclient, progress and latest_ver_setup fields,
 * so CheckLatestVersion must have filled latest_ver_setup before UpdateSetup runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace IM27xxAppli
{
    /// <summary>
    /// Shape of the JSON version description, where each DataMember name is the JSON key, so a
    /// "latest_ver" key fills LatestVersion; keys absent from the JSON leave their property null,
    /// which CheckLatestVersion tests for.
    /// </summary>
    [DataContract]
    public class LatestVersionSetup
    {
        [DataMember(Name = "file_ver")]
        public string FileVersion { get; set; }
        [DataMember(Name = "latest_ver")]
        public string LatestVersion { get; set; }
        /// <summary>
        /// Update reads only the first entry, whose SetupName is both the file name appended to
        /// UriLatestSetupRoot and the file name written in the temp folder.
        /// </summary>
        [DataMember(Name = "setup_list")]
        public List<SetupList> SetupLists { get; set; }


        [DataContract]
        public class SetupList
        {
            [DataMember(Name = "setup_name")]
            public string SetupName { get; set; }
            [DataMember(Name = "setup_lang")]
            public string SetupLang { get; set; }
        }
    }

    class Update
    {

        /// <summary>
        /// Filled by CheckLatestVersion and read afterwards by Execution, UpdateSetup and the
        /// download-completed handler; it stays null until a check has parsed the JSON.
        /// </summary>
        LatestVersionSetup latest_ver_setup;
        /// <summary>
        /// Holds the client of the synchronous version download, disposed by its using block, and
        /// then the client of the asynchronous setup download, which setup_download_completed
        /// disposes.
        /// </summary>
        WebClient webclient;

        /// <summary>
        /// Created anew for each setup download; its Cancel flag is polled from the progress
        /// handler.
        /// </summary>
        Form_Progress progress;

        private const string FileVersionRemote = "version.json";
        /// <summary>
        /// Name of the copy written to the temp folder; CheckLatestVersion deletes it once read.
        /// </summary>
        private const string FileVersionLocal = "version.json";

        // The update server's addresses come from the settings, so that a run can point them elsewhere.
        private static string UriLatestSetupRoot { get { return Properties.Settings.Default.UriLatestSetupRoot; } }
        private static string UriLatestSetup { get { return Properties.Settings.Default.UriLatestSetup; } }
        /// <summary>
        /// Fetched only to test reachability; a 200 response counts as connected.
        /// </summary>
        private static string UriCheckInternet { get { return Properties.Settings.Default.UriCheckInternet; } }

        /// <summary>
        /// True from the start of UpdateSetup until the download is cancelled, fails, or the setup
        /// has been started.
        /// </summary>
        public bool Flag_Setup;
        
        /// <summary>
        /// Resolved once, when the instance is constructed.
        /// </summary>
        private string FolderTemporary = Path.GetTempPath();

        public Update()
        {
            Flag_Setup = false;
        }

        /// <summary>
        /// With dispmsg false, the not-connected and already-latest outcomes return without a
        /// message, but the update offer and the download window still appear when a newer version
        /// exists.
        /// </summary>
        public void Execution(bool dispmsg = true)
        {
            //インターネットの接続確認
            if (!CheckInternetConnection())
            {
                if (dispmsg)
                {
                    MessageBox.Show(Properties.Resources.MsgUpdateNotConnectedInternet, Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;

            }

            //最新バージョンチェック
            if (!CheckLatestVersion())
            {
                if (dispmsg)
                {
                    MessageBox.Show(string.Format(Properties.Resources.MsgUpdateLatestVersion, GetVersionString(Application.ProductVersion)), Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }

            //マニュアル・ソフトウェアのダウンロード
            var msg = string.Format(Properties.Resources.MsgUpdateLatestVersionAvailable, GetVersionString(latest_ver_setup.LatestVersion));
            // Cancel is the default button, so pressing Enter declines the update.
            var result = MessageBox.Show(msg, Properties.Resources.AppName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result != DialogResult.OK)
            {
                return;
            }
            // Returns as soon as the asynchronous download has started; the setup is launched
            // later, in setup_download_completed.
            UpdateSetup();


        }



        /// <summary>
        /// インターネット接続状態を取得する.
        /// </summary>
        /// <returns>インターネットに接続している場合にtrueを返します</returns>
        bool CheckInternetConnection()
        {
            var isSuccess = false;

            try
            {
                // ServicePointManager is process-wide, so this protocol choice also applies to the
                // WebClient downloads that follow.
                System.Net.ServicePointManager.SecurityProtocol = 
                    (System.Net.SecurityProtocolType.Tls |
                      System.Net.SecurityProtocolType.Tls11 |
                      System.Net.SecurityProtocolType.Tls12);

                var request = (HttpWebRequest)WebRequest.Create(UriCheckInternet);
                request.Method = "GET";
                // The request goes out directly, without a proxy.
                request.Proxy = null;
                // After 5000 ms the request throws, and the catch reports not connected.
                request.Timeout = 5000;

                // GetResponse throws for error statuses, and the catch turns that into false, so
                // only a 200 status counts as connected.
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        isSuccess = true;
                    }
                    else
                    {
                        isSuccess = false;
                    }
                }
            }
            catch
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// 最新バージョンチェック
        /// </summary>
        /// <returns>新しいバージョンがある場合にtrueを返します</returns>
        bool CheckLatestVersion()
        {
            bool isFlag = false;

            try
            {
                string tempFolderPath = FolderTemporary;
                string filePath = Path.Combine(tempFolderPath, FileVersionLocal);

                using (webclient = new WebClient())
                {
                    // Writes the description into the temp folder, overwriting any earlier copy at
                    // that path.
                    webclient.DownloadFile(UriLatestSetup, filePath);
                }

                string str_json = "";
                using (var reader = new StreamReader(filePath, System.Text.Encoding.UTF8))
                {
                    str_json = reader.ReadToEnd();
                }
                latest_ver_setup = Json2Object<LatestVersionSetup>(str_json);
                Console.WriteLine(latest_ver_setup?.SetupLists?.FirstOrDefault()?.SetupName);
                Console.WriteLine(latest_ver_setup?.LatestVersion);

                File.Delete(filePath);

                // Without a setup to download there is no update to offer.
                if (latest_ver_setup == null || latest_ver_setup.SetupLists == null || latest_ver_setup.SetupLists.Count == 0)
                {
                    return false;
                }
                // Without a version string there is nothing to compare, so no update is offered.
                if (string.IsNullOrEmpty(latest_ver_setup.LatestVersion))
                {
                    return false;
                }

                //アセンブリのバージョンが古ければtrue
                Console.WriteLine(Application.ProductVersion);
                // Only a COMP_VER.OLD result for the running version against LatestVersion offers
                // an update; every other result returns false.
                var comp = CommonTools.Tools.CompareVersion(Application.ProductVersion, latest_ver_setup.LatestVersion);
                if ( comp == CommonTools.Tools.COMP_VER.OLD)
                {
                    isFlag = true;
                }
                else
                {
                    isFlag = false;
                }

                Console.WriteLine("latest version :" + isFlag.ToString());

            }
            catch (Exception)
            {
                // Any failure while downloading, reading or parsing counts as no newer version, so
                // Execution then shows the already-latest message.
                return false;
            }

            return isFlag;
        }


        /// <summary>
        /// Encodes the text as UTF-8 bytes and deserializes it with DataContractJsonSerializer;
        /// malformed JSON throws, and CheckLatestVersion catches that.
        /// </summary>
        private static T Json2Object<T>(string strJson)
        {
            T obj;

            var json = new DataContractJsonSerializer(typeof(T));

            var jsonBytes = Encoding.UTF8.GetBytes(strJson);
            var jsonMs = new MemoryStream(jsonBytes);
            obj = (T)json.ReadObject(jsonMs);

            return obj;
        }

        string GetVersionString(string ver_str)
        {
            return string.Format("V{0}", GetVersion(ver_str));
        }

        static string GetVersion(string str_assembly_version)
        {
            string version = "0.00";

            if (string.IsNullOrEmpty(str_assembly_version))
            {
                return version;
            }
            var sarr = str_assembly_version.Split('.').ToList();
            if (sarr == null)
            {
                return version;
            }
            var num = sarr.Count();
            switch (num)
            {
                case 1:
                    // A single part is returned unchanged, without padding.
                    version = sarr[0];
                    break;
                case 2:
                    int major;
                    int.TryParse(sarr[1], out major);
                    version = sarr[0] + "." + major.ToString("00");
                    break;
                case 3:
                    int ver_maj;
                    int ver_min;
                    int.TryParse(sarr[1], out ver_maj); 
                    int.TryParse(sarr[2], out ver_min);
                    version = sarr[0] + "." + ver_maj.ToString("00");
                    if (ver_min == 0)
                    {

                    }
                    else
                    {
                        version = version + "." + ver_min.ToString();
                    }
                    break;
                case 4:
                    int int_ver_maj;
                    int int_ver_min;
                    int int_ver_bld;
                    int.TryParse(sarr[1], out int_ver_maj);
                    int.TryParse(sarr[2], out int_ver_min);
                    int.TryParse(sarr[3], out int_ver_bld);
                    version = sarr[0] + "." + int_ver_maj.ToString("00");
                    if (int_ver_min == 0)
                    {
                        if (int_ver_bld != 0)
                        {
                            version = version + ".0." + int_ver_bld.ToString();
                        }
                    }
                    else
                    {
                        version = version + "." + int_ver_min.ToString();
                        if (int_ver_bld == 0)
                        {

                        }
                        else
                        {
                            version = version + "." + int_ver_bld.ToString();
                        }
                    }
                    break;

            }

            return version;
        }

        string GetBrilavelVersionString(string ver_str)
        {
            return string.Format("V{0}", GetBrilavelVersion(ver_str));
        }

        static string GetBrilavelVersion(string str_assembly_version)
        {
            string version = "0.00";

            if (string.IsNullOrEmpty(str_assembly_version))
            {
                return version;
            }
            var sarr = str_assembly_version.Split('.').ToList();
            if (sarr == null)
            {
                return version;
            }
            if (sarr.Count() < 2)
            {
                return version;
            }
            int major;
            int.TryParse(sarr[1], out major);
            version = sarr[0] + "." + major.ToString("00");

            return version;
        }

        /// <summary>
        /// Returns 0 unless the text contains a V, one digit, any single character and two digits,
        /// ignoring case. Otherwise it removes every upper-case V and every dot and parses what
        /// remains, so "V1.05" gives 105.
        /// </summary>
        int GetVersionInteger(string _str_brilavel_ver)
        {
            int ver = 0;
            if (!Regex.IsMatch(_str_brilavel_ver, @"V\d{1}.\d{2}", RegexOptions.IgnoreCase))
            {
                return ver;
            }

            string str = _str_brilavel_ver.Replace("V", "");
            str = str.Replace(".", "");
            int.TryParse(str, out ver);

            return ver;
        }

        /// <summary>
        /// Sets Flag_Setup before anything can fail, and the catch clears it again.
        /// </summary>
        void UpdateSetup()
        {
            Flag_Setup = true;

            try
            {
                //Temporaryフォルダのパスを取得
                string tempFolderPath = FolderTemporary;

                // Throws InvalidDataException when the setup name resolves outside the temp
                // folder; the catch then clears Flag_Setup without showing any message.
                string setupFilePath = GetSetupFilePath(tempFolderPath, latest_ver_setup.SetupLists[0].SetupName);
                // Trailing slashes are trimmed from the root first, so the root and the setup name
                // are always joined by exactly one slash.
                var uri = new Uri(string.Format("{0}/{1}", UriLatestSetupRoot.TrimEnd('/'), latest_ver_setup.SetupLists[0].SetupName));


                progress = new Form_Progress();
                progress.Label = IM27xxAppli.Properties.Resources.MsgUpdateDownloading;
                // Show is non-modal, so UpdateSetup returns while the download continues.
                progress.Show();

                webclient = new WebClient();
                // Both handlers are attached before DownloadFileAsync starts. WebClient raises
                // them through the synchronization context captured at the start, so they run on
                // the UI thread when UpdateSetup is called from it.
                webclient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(setup_download_progress_changed);
                webclient.DownloadFileCompleted += new AsyncCompletedEventHandler(setup_download_completed);
                webclient.DownloadFileAsync(uri, setupFilePath);

            }
            catch (Exception)
            {
                Flag_Setup = false;

            }
        }

        /// <summary>
        /// Resolves the name against the folder and requires the result to lie inside it. The
        /// separator is appended first so that a sibling such as "Temp2" cannot pass the prefix
        /// test for "Temp". A name like "..\x.exe" resolves outside the folder and throws, and an
        /// empty name resolves to the folder itself and throws too.
        /// </summary>
        private static string GetSetupFilePath(string folder, string setupName)
        {
            string baseFolder = Path.GetFullPath(folder);
            if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFolder += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(Path.Combine(baseFolder, setupName));
            if (!fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase) || fullPath.Length == baseFolder.Length)
            {
                throw new InvalidDataException("Invalid setup file name.");
            }
            return fullPath;
        }

        /// <summary>
        /// Copies the percentage into the progress form. When the user has pressed cancel,
        /// CancelAsync makes the download finish with Cancelled set.
        /// </summary>
        void setup_download_progress_changed(object sender, DownloadProgressChangedEventArgs e)
        {
            if (progress != null)
            {
                progress.Value = e.ProgressPercentage;
                if (progress.Cancel)
                {
                    webclient.CancelAsync();
                }
            }
        }

        void setup_download_completed(object sender, AsyncCompletedEventArgs e)
        {
            // Disposes the client and closes the progress form before checking the outcome, so
            // every branch below leaves no progress window behind.
            webclient.Dispose();
            progress.Close();
            // Cancelled is tested before Error, so a user cancel shows the cancel message rather
            // than the failure message.
            if (e.Cancelled)
            {
                MessageBox.Show(Properties.Resources.MsgUpdateOperationCanceled, Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Flag_Setup = false;
                return;
            }
            if (e.Error != null)
            {
                MessageBox.Show(Properties.Resources.MsgUpdateDownloadFailed, Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Flag_Setup = false;
                return;
            }

            try
            {
                // Recomputes the path with the same validation. The file is started as a new
                // process, Flag_Setup is cleared, and then Application.Exit closes this
                // application.
                Process.Start(GetSetupFilePath(FolderTemporary, latest_ver_setup.SetupLists[0].SetupName));
                Flag_Setup = false;
                Application.Exit();
            }
            catch (Exception ex)
            {
                // If starting the setup fails, the exception message is shown and the application
                // stays open.
                MessageBox.Show(ex.Message, Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Flag_Setup = false;
            }
        }
    }
}
