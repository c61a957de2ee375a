/*
 * Applies the configured UI language and opens the PDF manual that matches it.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using IM27xxAppli.Properties;
using Communication;

namespace IM27xxAppli
{
    class CommonUtil
    {
        public static void Initialise()
        {
            try
            {
                //language setting
                if (Settings.Default.Language == "Auto")
                {
                    // "Auto" copies the formatting culture's name into the UI culture, so resource
                    // lookups follow the system region settings.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureInfo.CurrentCulture.ToString());
                }
                else
                {
                    // A culture name that CultureInfo rejects throws here, and the empty catch
                    // keeps the previous UI culture.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.Language);
                }
            }
            catch (Exception)
            {
            }
        }

        public static void OpenManual(MODEL model)
        {
            string langStr;
            string path = "";

            // The manual is looked up in a Manual folder next to the executable.
            string moduleFile = Application.ExecutablePath;
            string moduleDir = Path.GetDirectoryName(moduleFile);

            //language setting
            if (Settings.Default.Language == "Auto")
            {
                langStr = CultureInfo.CurrentCulture.ToString();
            }
            else
            {
                langStr = Settings.Default.Language;
            }

            // Only an exact "ja-JP" selects the Japanese manual; "ja" or "en-US" get the English
            // one.
            if (langStr == "ja-JP")
            {
                path = moduleDir + "\\Manual\\IM2704SampleApplicationManual_jp.pdf";
            }
            else
            {
                path = moduleDir + "\\Manual\\IM2704SampleApplicationManual_en.pdf";
            }

            // A missing file shows a message box instead of starting a process.
            if (File.Exists(path))
            {
                Process.Start(path);
            }
            else
            {
                MessageBox.Show(Resources.MsgPdfManualExistError);
            }
        }

    }
}
