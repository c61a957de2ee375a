/*
 * Application entry point. It sets up Windows Forms visual styles and text rendering, keeps the
 * one Form_Interface in the static form_intf field, and runs it as the main message loop.
 */
using System;
using System.Windows.Forms;

namespace IM27xxAppli
{
    static class Program
    {
        public static Form_Interface form_intf = null;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            form_intf = new Form_Interface();
            Application.Run(form_intf);
        }
    }
}
