/*
 * Handles the debug window's tabs, with each tab working on the device through the shared debug
 * helper, Program.form_intf and controls on mainForm. The command tab sends one command
 * repeatedly, either from a WinForms timer or from a blocking loop that pumps messages with
 * DoEvents so that a Stop click can end it. The table test tab reuses that blocking loop once per
 * table row and writes each row's results to a stream. Firmware drops run on a worker task and
 * update the UI only through the *_Invoke wrappers. Those wrappers first store their argument in a
 * field (Max, CountDebug, progressMessage, FpgaProgress), because the argument-less DelegateDebug
 * target reads it from there on the UI thread.
 */
using StringExtensions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IM27xxAppli
{
    public partial class Form_Debug : Form
    {

        # region Clipborad使用ボタン
        /// <summary>
        /// Puts the current text of the main form's communication log on the clipboard as it stands
        /// at the moment of the click.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Clipboard.SetDataObject(mainForm.textBoxComLog.Text);
        }
        #endregion

        # region コマンド連続出力

        private void buttonCommandStart_Click(object sender, EventArgs e)
        {
            //測定開始時の日時を記録
            DateTime dt = DateTime.Now;
            // The stamp is taken once per start and passed to every OutputAnyCommand call of the
            // run, in both timer and loop mode. Its format has no colons or slashes.
            dateStr = dt.ValueToString("yyyy-MM-dd_HH-mm-ss"); 

            intervalMeas_start();
        }
        private void buttonCommandStop_Click(object sender, EventArgs e)
        {
            intervalMeas_stop();
        }
        /// <summary>
        /// Has two modes. In timer mode it starts timerCommandInterval and returns at once, and
        /// timerCommandInterval_Tick does the sending. In the other mode it stays in a loop on the
        /// UI thread until Flag_send goes false, and only then returns. VariationTest relies on
        /// that blocking so it can write the log after each row's sends.
        /// </summary>
        private void intervalMeas_start()
        {
            // Times the pause after each send in loop mode. Because it is restarted after the
            // send, one cycle lasts the send time plus the interval.
            Stopwatch sw = new Stopwatch();

            int interval = (int)numericUpDownCommandInterval.Value;         // 測定の時間間隔[ms]
            // Count counts sends from 1. Both the loop and the tick compare it with
            // numericUpDownCommandNum to decide when to stop.
            Count = 1;
            // These controls stay locked until the run ends. In timer mode they are unlocked by
            // intervalMeas_stop or by the final tick, and in loop mode by the code after the loop.
            buttonCommandStart.Enabled = false;
            numericUpDownCommandNum.Enabled = false;
            groupBox2.Enabled = false;
            label57.Text = "試験中";
            // Repaints now so that "試験中" shows before the loop takes over the UI thread.
            this.Refresh();

            if (radioButtonCommandInterval1.Checked)
            {
                // Interval is in milliseconds. A WinForms Timer does not accept an Interval below
                // 1.
                timerCommandInterval.Interval = interval;
                timerCommandInterval.Start();
            }
            else
            {
                //stopワードが来るまで実行
                Flag_send = true;

                // The loop ends when Flag_send is cleared in one of three ways: the Stop button
                // (seen through DoEvents), a false result from OutputAnyCommand, or reaching the
                // set count. In every case the current pass still finishes its wait before the
                // loop exits.
                while (Flag_send)
                {

                    if (radioButtonCommandOutputForm.Checked)
                    {
                        //入力フォーム内に記載のコマンドで測定
                        mainForm.AnyCommand();
                    }
                    else
                    {
                        //指定のコマンド各で測定
                        if(!debug.OutputAnyCommand(textBoxCommandOutputPath.Text, dateStr, mainForm.comboBoxCOMM.Text))
                        {
                            // A failed output stops the run after this pass. Count still advances,
                            // and the interval wait still happens once more.
                            Flag_send = false;
                        }
                    }
                    sw.Restart();

                    //指定回数で終了      
                    if (Count == numericUpDownCommandNum.Value)
                    {
                        // Equality is tested on the count before it is incremented. With a count
                        // of 3, sends 1, 2 and 3 take place and the third one clears the flag. If
                        // the count is below 1, equality never holds, so only Stop or a failed
                        // output ends the loop.
                        Flag_send = false;
                    }
                    Count++;
                    labelNow.Text = Count + "/" + numericUpDownCommandNum.Value;


                    // This waits with 1 ms sleeps until the interval has passed. Thread.Sleep can
                    // oversleep depending on the system timer resolution. The UI is not pumped
                    // during the wait; the DoEvents call after it is what processes a pending Stop
                    // click and repaints the labels.
                    while (true)
                    {
                        if (sw.ElapsedMilliseconds >= interval) break;
                        System.Threading.Thread.Sleep(1);
                    }
                    //結果反映
                    System.Windows.Forms.Application.DoEvents();

                }

                // Loop mode restores the controls here, after the loop. Timer mode restores them
                // in intervalMeas_stop or in the last tick instead.
                buttonCommandStart.Enabled = true;
                numericUpDownCommandNum.Enabled = true;
                groupBox2.Enabled = true;
                label57.Text = "待機中";
            }
        }
        private void intervalMeas_stop()
        {
            // In timer mode, stopping takes effect at once and the controls are unlocked here. In
            // loop mode, only the flag is cleared, and the running loop unlocks the controls once
            // its current pass ends.
            if (radioButtonCommandInterval1.Checked)
            {
                buttonCommandStart.Enabled = true;
                numericUpDownCommandNum.Enabled = true;
                groupBox2.Enabled = true;
                label57.Text = "待機中";
                timerCommandInterval.Stop();
            }
            else
            {
                Flag_send = false;
            }
        }
        /// <summary>
        /// Does one send per tick. Unlike the loop, it ignores the result of OutputAnyCommand, so a
        /// failed output does not stop the timer. With a count of 3, the label reads 1/3, 2/3 and
        /// 3/3, and the third tick stops the timer. The statements after Stop still run in that
        /// last tick.
        /// </summary>
        private void timerCommandInterval_Tick(object sender, EventArgs e)
        {
            if (radioButtonCommandOutputForm.Checked)
            {
                //入力フォーム内に記載のコマンドで測定
                mainForm.AnyCommand();
            }
            else
            {
                //指定のコマンド各で測定
                debug.OutputAnyCommand(textBoxCommandOutputPath.Text, dateStr, mainForm.comboBoxCOMM.Text);
            }

            //指定回数で終了      
            if (Count == numericUpDownCommandNum.Value)
            {
                timerCommandInterval.Stop();
                buttonCommandStart.Enabled = true;
                numericUpDownCommandNum.Enabled = true;
                groupBox2.Enabled = true;
                label57.Text = "待機中";
            }
            labelNow.Text = Count + "/" + numericUpDownCommandNum.Value;
            Count++;
        }
        private void buttonCommandPathChange_Click(object sender, EventArgs e)
        {
            //コマンド出力のパスを変更
            textBoxCommandOutputPath.Text = debug.ChangePath();
            // The text box takes whatever ChangePath returns, empty included, but the setting is
            // only updated when the result is non-empty. Every tab's path button shares this one
            // outputPath setting, which debugInit copies into all five path boxes.
            if (textBoxCommandOutputPath.Text != "")
            {
                Properties.Settings.Default.outputPath = textBoxCommandOutputPath.Text;
            }
        }
        #endregion

        #region FPGA再起動ボタン
        /// <summary>
        /// Writes a fixed 32-bit value to a fixed register and then closes the main form. When it
        /// is reached from the firmware worker task, it runs on the UI thread through
        /// reboot_Invoke.
        /// </summary>
        private void reboot()
        {
            
            //bank1
            debug.Write("32", "0x01000070", "0x518D8D77", true);

            mainForm.Close();          
        }
        private void buttonReboot_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter in the dialog does not reboot.
            DialogResult result =
                MessageBox.Show("FPGAを再起動しますか？",
                    "確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                reboot();
            }
        }
        #endregion

        #region FPGAVup
        private void buttonFPGAChangePath_Click(object sender, EventArgs e)
        {
            //FPGAのバージョン出力するパスを変更
            textBoxFPGAPath.Text = debug.ChangePath();
            if (textBoxFPGAPath.Text != "")
            {
                Properties.Settings.Default.outputPath = textBoxFPGAPath.Text;
            }
        }
        private void buttonFPGAOutput_Click(object sender, EventArgs e)
        {
            // The version text is taken from the main form's label as currently displayed, and a
            // false result stops the handler with an error message.
            if (!debug.OutputFPGAVup(textBoxFPGAPath.Text, mainForm.labelFPGAVer.Text))
            {
                MessageBox.Show("読み込みエラー");
                return;
            }

            MessageBox.Show("出力しました。");

        }

        #region プログレスバーへの処理

        //プログレスバー初期
        //引数maxはプログレスバーの最大値
        public void ProgressInit_Invoke(int max)
        {
            // DelegateDebug takes no arguments, so the value goes through this field. Invoke is
            // synchronous, so ProgressInit reads it before this caller can store the next value.
            Max = max;
            try
            {
                // Any exception from Invoke is discarded, including one raised when the form's
                // handle is already gone or one thrown by the target itself, so progress calls
                // never fail the worker thread.
                this.Invoke(new DelegateDebug(ProgressInit));
            }
            catch { }


        }

        // プログレスバー値変更用マルチスレッド
        //引数countはプログレスバーの値
        public void Progress_Invoke(int count)
        {
            // Stored for Progress, which runs on the UI thread. Any exception, including a value
            // outside the bar's range, is discarded in the same way as in ProgressInit_Invoke.
            CountDebug = count;
            try
            {
                this.Invoke(new DelegateDebug(Progress));
            }
            catch { }


        }

        // プログレスバの表示を文字変更用マルチスレッド
        //引数messageはプログレスバーの表示メッセージ
        public void Progress_text_Invoke(string message)
        {
            // The text is shown in label50 by Progress_text. WaveWrite also calls this method from
            // the UI thread, where Invoke runs the delegate directly.
            progressMessage = message;
            try
            {
                this.Invoke(new DelegateDebug(Progress_text));
            }
            catch { }


        }

        public void disp_Invoke(int progress)
        {
            // Read by disp on the UI thread to set progressBarFPGAVup and its label.
            FpgaProgress = progress;
            try
            {
                this.Invoke(new DelegateDebug(disp));
            }
            catch { }
        }
        #endregion
        public void Form_Disable_Invoke()
        {
            try
            {
                // The firmware drop task calls this before FPGAVup, and Form_Enable_Invoke after
                // it, so the listed controls stay locked while the write runs.
                this.Invoke(new DelegateDebug(Form_Disable));
            }
            catch { }
        }
        public void Form_Enable_Invoke()
        {
            try
            {
                this.Invoke(new DelegateDebug(Form_Enable));
            }
            catch { }
        }
        public void reboot_Invoke()
        {
            try
            {
                // Called from the worker after a successful firmware write, so that reboot and
                // mainForm.Close run on the UI thread.
                this.Invoke(new DelegateDebug(reboot));
            }
            catch { }
        }
        public void Form_Disable()
        {
            // Locks the settings tab control, the main form's display settings and its trigger
            // button. Form_Enable unlocks exactly these three.
            tabControlSetting.Enabled = false;
            mainForm.groupBoxDispSetting.Enabled = false;
            mainForm.buttonTrigger.Enabled = false;
        }
        public void Form_Enable()
        {
            tabControlSetting.Enabled = true;
            mainForm.groupBoxDispSetting.Enabled = true;
            mainForm.buttonTrigger.Enabled = true;
        }
        public void ProgressInit()
        {
            // Minimum is set before Maximum, and Value is reset to 0, so the following Progress
            // calls count up from an empty bar with Max as the top.
            progressBarDebug3.Minimum= 0;
            progressBarDebug3.Maximum = Max;
            progressBarDebug3.Value = 0;
        }


        public void Progress()
        {
            // CountDebug must lie between 0 and Max, as set by the last ProgressInit. Otherwise
            // setting Value throws, and Progress_Invoke discards the exception.
            progressBarDebug3.Value = CountDebug;
        }

        public void Progress_text()
        {
            label50.Text = progressMessage;
        }

        public void disp()
        {
            // FpgaProgress must lie within the bar's Minimum..Maximum, or setting Value throws.
            // That exception goes back through Invoke and is then swallowed by disp_Invoke.
            progressBarFPGAVup.Value = FpgaProgress;
            // Shows the progress as "進行状況 n / max", with the bar's current Maximum as the total.
            labelFPGA.Text = "進行状況 " + FpgaProgress + " / " + progressBarFPGAVup.Maximum;
            this.Refresh();
        }
        #endregion

        #region FPGA VUP GUI　ドラッグアンドドロップ
        private void tabPageFPGA_VUP_DragDrop_1(object sender, DragEventArgs e)
        {
            // Switches the main form's display update to OFF before the firmware write starts.
            mainForm.radioButtonDisplayUpdate_OFF.Checked = true;

            // FileDrop data is an array of full paths. Only the first dropped file is written.
            String[] files = (String[])e.Data.GetData(DataFormats.FileDrop);
            Task task;

            String[] fileName = files[0].Split(new char[] { '.' });

            // The write runs on a thread-pool task, so the form stays responsive. The UI is
            // touched only through the Invoke wrappers, which lock the controls before the write
            // and unlock them after it.
            task = new Task(() => {
                Form_Disable_Invoke();

                FPGAVup(files[0]);

                Form_Enable_Invoke();
                return;
            }
            );
            task.Start();
        }

        private void tabPageFPGA_VUP_DragEnter_1(object sender, DragEventArgs e)
        {

            // ドラッグされたデータ形式を調べ、ファイルのときは移動とする
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        //デバッグ機能GUIでのFPGAのファーム書き込み
        private void FPGAVup(String files)
        {
            // Both buffers are emptied first, so every drop starts from empty lists whatever
            // InputCSV puts in them.
            Writedata.Clear();
            WritedataPlus.Clear();
            
            // InputCSV is called here with false and from WaveWrite with true. A false result
            // shows the error and skips the reboot.
            if (!debug.InputCSV(files, false))
            {
                MessageBox.Show("書き込みエラー");
                return;
            }

            // The message box blocks the worker until OK is pressed. After that the reboot is
            // marshalled to the UI thread, and Form_Enable_Invoke in the task runs after it.
            MessageBox.Show("書き込み完了です。再起動します。");
            //FPGA再起動
            reboot_Invoke();
        }
        #endregion//デバッグ機能GUIでのFPGAのファーム書き込み

        #region デバッグ機能 GUI-Ch-1-高速波形取込

        private void buttonDebugChangePath_Click(object sender, EventArgs e)
        {
            //ファイルの出力パスを変更
            textBoxDebugOutputPath.Text = debug.ChangePath();
            if (textBoxDebugOutputPath.Text != "")
            {
                Properties.Settings.Default.outputPath = textBoxDebugOutputPath.Text;
            }
        }
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            //サンプリング情報更新処理
            samplingNumDisplay();
        }

        private void buttonDebugTHGet_Click(object sender, EventArgs e)
        {

            // out arguments must be assigned by GetDebugTemp before it returns, so these initial
            // values never reach the label.
            string temp = " - ";
            string temp2 = " - ";
            string temp3 = " - ";
            //温度取得
            Command.GetDebugTemp(out temp, out temp2, out temp3, CH.CH1);

            //表示処理
            labelTempDetection .Text = temp + "℃,";
        }
        /// <summary>
        /// Saves the sample count and channel index to settings, then writes the CSV and takes back
        /// its path. With auto-open checked, Process.Start on that path opens it with the program
        /// associated with the file type.
        /// </summary>
        private void buttonDebugVIOutput_Click(object sender, EventArgs e)
        {
            //記録
            Properties.Settings.Default.outputdata = numericUpDown2.Value;


            //記録
            Properties.Settings.Default.comboBoxOutputCH = comboBox1.SelectedIndex;

            //波形Y軸単位を取得しファイル出力
            string path = debug.OutputCSV((int)numericUpDown2.Value, textBoxDebugOutputPath.Text, comboBox1.SelectedIndex);
            if (debug_IsOutputAutoOpen.Checked)
            {
                System.Diagnostics.Process.Start(path);
            }
            else
            {
                MessageBox.Show("出力しました。");

            }
        }
        private void buttonDebugWrite_Click(object sender, EventArgs e)
        {
            //サンプリング情報をFPGAに書き込む
            string dec1 = numericUpDown1.Value.ValueToString("G");
            // The three sampling values and the combo index go to SamplingNumSet, and
            // numericUpDown5 goes as a 16-bit write to 0x02000028. samplingNumDisplay then
            // re-reads the registers, so the controls show what the device now holds:
            // numericUpDown1 from 0x02000024, numericUpDown3 from 0x02000022, numericUpDown4 from
            // 0x02000004 and numericUpDown5 from 0x02000028.
            string dec4 = numericUpDown3.Value.ValueToString("G");
            string dec3 = numericUpDown4.Value.ValueToString("G");
            debug.SamplingNumSet(comboBox7.SelectedIndex, dec1, dec4, dec3);
            String samplingDec = numericUpDown5.Value.ValueToString("G");
            debug.Write("16", "0x02000028", samplingDec, true);
            samplingNumDisplay();
        }

        /// <summary>
        /// Each Read leaves its reply in Program.form_intf.rcvMsg, which the next Read overwrites,
        /// so every parse has to follow its own Read. Convert.ToInt32 with base 16 accepts an
        /// optional 0x prefix and throws FormatException on any other non-hex text, which stops the
        /// refresh partway through.
        /// </summary>
        private void samplingNumDisplay()
        {
            int dec = 0;


            debug.Read("16", "0x02000000", true);
            dec = Convert.ToInt32(Program.form_intf.rcvMsg, 16);
            // The first two registers are shown plus one, and the rest are shown as read. For
            // example, a reply of 0x03FF gives 1023, which is displayed as 1024.
            label37.Text = (dec + 1).ValueToString("G");
            label40.Text = (dec+1).ValueToString("G");
            

            
            debug.Read("16", "0x02000002", true);
            dec = Convert.ToInt32(Program.form_intf.rcvMsg, 16);
            label38.Text = (dec+1).ValueToString("G");

            
            debug.Read("16", "0x02000004", true);
            dec = Convert.ToInt32(Program.form_intf.rcvMsg, 16);
            label39.Text = dec.ValueToString("G");
            // Setting a NumericUpDown Value outside its Minimum and Maximum throws
            // ArgumentOutOfRangeException, so the register value must fit the control's range.
            numericUpDown4.Value = dec;

            debug.Read("16", "0x0200000C", true);
            dec = Convert.ToInt32(Program.form_intf.rcvMsg, 16);
            // This register is inverted: 0 means checked. checkBox2_CheckedChanged writes 0x00
            // when the box is checked, which keeps it consistent. Changing Checked here from code
            // also raises CheckedChanged, which writes the matching value back to the register.
            if (dec == 0)
            {
                checkBox2.Checked = true;
                checkBox2.Text = "ON";
            }
            else
            {
                checkBox2.Checked = false;
                checkBox2.Text = "OFF";
            }
            
            debug.Read("16", "0x02000020", true);
            dec = Convert.ToInt32(Program.form_intf.rcvMsg, 16);
            // Any nonzero reading checks the box. If that changes its state,
            // checkBox3_CheckedChanged fires and writes back 0x01, whatever nonzero value was
            // read.
            if (dec == 0)
            {
                checkBox3.Checked = false;
                checkBox3.Text = "OFF";
            }
            else
            {
                checkBox3.Checked = true;
                checkBox3.Text = "ON";
            }
           
            debug.Read("16", "0x02000022", true);
            dec = Convert.ToInt32(Program.form_intf.rcvMsg, 16);
            label42.Text = dec.ValueToString("G");
            numericUpDown3.Value = dec;

            debug.Read("16", "0x02000024", true);
            dec = Convert.ToInt32(Program.form_intf.rcvMsg, 16);
            label41.Text = dec.ValueToString("G");
            numericUpDown1.Value = dec;

            debug.Read("16", "0x02000030", true);
            dec = Convert.ToInt32(Program.form_intf.rcvMsg, 16);
            if (dec == 0)
            {
                checkBox4.Checked = false;
                checkBox4.Text = "OFF";
            }
            else
            {
                checkBox4.Checked = true;
                checkBox4.Text = "ON";
            }
            
            debug.Read("16", "0x02000026", true);
            dec = Convert.ToInt32(Program.form_intf.rcvMsg, 16);
            if (dec == 0)
            {
                checkBox5.Checked = false;
                checkBox5.Text = "OFF";
            }
            else
            {
                checkBox5.Checked = true;
                checkBox5.Text = "ON";
            }

            debug.Read("16", "0x02000028", true);
            dec = Convert.ToInt32(Program.form_intf.rcvMsg, 16);
            numericUpDown5.Value = dec;


            debug.Read("16", "0x02000034", true);
            dec = Convert.ToInt32(Program.form_intf.rcvMsg, 16);
            label16.Text = dec.ValueToString("G");

            debug.Read("16", "0x02000036", true);
            dec = Convert.ToInt32(Program.form_intf.rcvMsg, 16);
            label29.Text = dec.ValueToString("G");



            debug.Read("16", "0x020000B4", true);
            dec = Convert.ToInt32(Program.form_intf.rcvMsg, 16);
            label61.Text = dec.ValueToString("G");

            debug.Read("16", "0x020000B6", true);
            dec = Convert.ToInt32(Program.form_intf.rcvMsg, 16);
            label72.Text = dec.ValueToString("G");



            // The reply is the 32-bit pattern as big-endian hex. The loop stores the bytes in
            // reverse so that BitConverter, which uses the machine's byte order (little-endian on
            // x86 and x64), decodes an IEEE-754 single. For example, "0x3F800000" gives bytes
            // 00,00,80,3F and the value 1.0. A shorter reply fills the high bytes and leaves the
            // low ones zero. More than eight hex digits causes an index outside the array, and an
            // odd last digit is ignored.
            debug.Read("32", "0x02000060", true);
            //つなげた文字列をfloatに変換
            //文字列をリトルエンディアンに変換
            float flo;
            string bigHex = Program.form_intf.rcvMsg;
            bigHex = bigHex.Replace("0x", "");
            var bytes = new byte[4];
            for (int i = 0; i < bigHex.Length / 2; i++)
            {
                bytes[3 - i] = Convert.ToByte(bigHex.Substring(i * 2, 2), 16);
            }
            //リトルエンディアンをfloatに変換
            flo = BitConverter.ToSingle(bytes, 0);
            label22.Text = flo.ToString();

            // This register and the two that follow are decoded the same way as 0x02000060.
            debug.Read("32", "0x020000E4", true);
            //つなげた文字列をfloatに変換
            //文字列をリトルエンディアンに変換
            bigHex = Program.form_intf.rcvMsg;
            bigHex = bigHex.Replace("0x", "");
            bytes = new byte[4];
            for (int i = 0; i < bigHex.Length / 2; i++)
            {
                bytes[3 - i] = Convert.ToByte(bigHex.Substring(i * 2, 2), 16);
            }
            //リトルエンディアンをfloatに変換
            flo = BitConverter.ToSingle(bytes, 0);
            label25.Text=flo.ToString();


            debug.Read("32", "0x02000068", true);
            //つなげた文字列をfloatに変換
            //文字列をリトルエンディアンに変換
            bigHex = Program.form_intf.rcvMsg;
            bigHex = bigHex.Replace("0x", "");
            bytes = new byte[4];
            for (int i = 0; i < bigHex.Length / 2; i++)
            {
                bytes[3 - i] = Convert.ToByte(bigHex.Substring(i * 2, 2), 16);
            }
            //リトルエンディアンをfloatに変換
            flo = BitConverter.ToSingle(bytes, 0);
            label59.Text = flo.ToString();


            debug.Read("32", "0x020000EC", true);
            //つなげた文字列をfloatに変換
            //文字列をリトルエンディアンに変換
            bigHex = Program.form_intf.rcvMsg;
            bigHex = bigHex.Replace("0x", "");
            bytes = new byte[4];
            for (int i = 0; i < bigHex.Length / 2; i++)
            {
                bytes[3 - i] = Convert.ToByte(bigHex.Substring(i * 2, 2), 16);
            }
            //リトルエンディアンをfloatに変換
            flo = BitConverter.ToSingle(bytes, 0);
            label63.Text = flo.ToString();

            

        }

        #endregion //デバッグ機能 GUI-Ch-1-高速波形取込

        #region デバッグ機能GUI-Ch-1-FPGAWriteRead

        private void buttonDebug2Write_Click(object sender, EventArgs e)
        {
            //ヒストリーを追加
            if (!comboBox4.Items.Contains(comboBox4.Text.Trim()))
            {
                comboBox4.Items.Add(comboBox4.Text.Trim());
            }
            // The access width comes from comboBox2, whose entries are the widths used elsewhere
            // in this file ("8", "16", "32"); debugInit selects the first one. The address history
            // keeps each trimmed address once.
            debug.Write(comboBox2.Text, comboBox4.Text, comboBox6.Text, true);
        }

        private void buttonDebug2Read_Click(object sender, EventArgs e)
        {
            //ヒストリーを追加
            if (!comboBox5.Items.Contains(comboBox5.Text.Trim()))
            {
                comboBox5.Items.Add(comboBox5.Text.Trim());
            }

            debug.Read(comboBox3.Text, comboBox5.Text, true);
        }

        private void buttonDebug2PLLICRead_Click(object sender, EventArgs e)
        {
            // Reads the PLL IC through the debug helper. buttonDebug2PLLICWrite_Click does the
            // matching write.
            debug.PLLRead();

        }

        private void buttonDebug2PLLICWrite_Click(object sender, EventArgs e)
        {
            debug.PLLWrite();
        }

        private void buttonDebug2Clear_Click(object sender, EventArgs e)
        {
            // Empties the log that Display appends to. Nothing else in this file shortens it.
            textBoxDebug2Log.Text = "";
        }

        #endregion //デバッグ機能GUI-Ch-1-FPGAWriteRead

        #region デバッグ機能 GUI-Ch-1-FPGADAC波形出力機能

        private void buttonDebug3ChangePath_Click(object sender, EventArgs e)
        {
            //ファイルの出力パスを変更
            textBoxDebug3OutputPath.Text = debug.ChangePath();
            if (textBoxDebug3OutputPath.Text != "")
            {
                Properties.Settings.Default.outputPath = textBoxDebug3OutputPath.Text;
            }
        }

        /// <summary>
        /// The start address comes from numericUpDownDebug3StartAdd, and the file goes to the
        /// Debug3 path box.
        /// </summary>
        private void buttonDebug3Output_Click(object sender, EventArgs e)
        {
            //指定した設定でcsv出力

            debug.OutputCSV_FPGA((int)numericUpDownDebug3StartAdd.Value, textBoxDebug3OutputPath.Text);
            MessageBox.Show("出力しました。");
        }

        private void tabPageDebug3_DragDrop(object sender, DragEventArgs e)
        {
            //ドラック&ドロップをしたファイルをパスに変換し格納
            String[] files = (String[])e.Data.GetData(DataFormats.FileDrop);

            //OKを押さない限り書き込まれるので、書き込み中操作不能
            groupBox6.Enabled = false;
            // Unlike the firmware drop, this drop writes on the UI thread, and WaveWrite
            // re-enables both groups when it finishes. The main form's trigger sync is switched ON
            // first, and Refresh shows the locked state before the write blocks the UI thread.
            groupBox7.Enabled = false;
            //同期

            mainForm.radioButtonTrigsyncON.Checked = true;
            this.Refresh();
            WaveWrite(files);
        }

        private void tabPageDebug3_DragEnter(object sender, DragEventArgs e)
        {

            // ドラッグされたデータ形式を調べ、ファイルのときは移動とする
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        //デバッグ機能GUIでのFPGAへの波形データ書き込み
        private void WaveWrite(String[] files)
        {

            // Only files whose name without extension exactly matches one of the four names are
            // written, and each match also selects the radio button that Startcheck reports. For
            // example, data-120Hz-1V.csv selects radioButton5, so Startcheck returns 2, and it
            // goes to InputCSV. A file with any other name is skipped silently, and the completion
            // message still appears.
            for (int i = 0; i <= files.Length - 1; i++)
            {
                String[] fileName = files[i].Split(new char[] { '.' });

                String tableName = Path.GetFileNameWithoutExtension(files[i]);
                //data-1kHz-1V
                //data-1kHz-500mV
                //data-120Hz-1V
                //data-120Hz-500mV
                bool isIncludeFormatName = false;
                if (tableName == "data-1kHz-1V")
                {
                    radioButton6.Checked = true;
                    isIncludeFormatName = true;
                }
                else if (tableName == "data-1kHz-500mV")
                {
                    radioButton4.Checked = true;
                    isIncludeFormatName = true;
                }
                else if (tableName == "data-120Hz-1V")
                {
                    radioButton5.Checked = true;
                    isIncludeFormatName = true;
                }
                else if (tableName == "data-120Hz-500mV")
                {
                    radioButton3.Checked = true;
                    isIncludeFormatName = true;
                }
                else
                {
                    isIncludeFormatName = false;
                }

                // The extension test compares the text after the last dot with "csv",
                // case-sensitive. Any other extension, including "CSV", goes to InputExcel.
                if (isIncludeFormatName)
                {
                    //拡張子がcsvだった場合
                    if (fileName[fileName.Length - 1] == "csv")
                    {
                        //csvのパスから抽出し書き込む
                        if (!debug.InputCSV(files[i], true))
                        {
                            MessageBox.Show("データを所得できませんでした。データを確認してください");
                        }
                    }
                    else//xlsxだった場合
                    {
                        //excelのパスから抽出し書き込む
                        if (!debug.InputExcel(files[i]))
                        {
                            MessageBox.Show("データを所得できませんでした。データを確認してください");
                        }
                    }
                }//if(IsIncludeFormatName==true)
            }//for(int i=0;i<=files.Length-1;i++)
            MessageBox.Show("書き込み完了です。");
            Progress_text_Invoke("書き込み完了");
            //動作を再開する
            groupBox6.Enabled = true;
            groupBox7.Enabled = true;
        }

        #endregion //デバッグ機能 GUI-Ch-1-FPGADAC波形出力機能

        #region デバッグ機能 GUI-Ch-1-ファストトレース取得機能

        private void buttonDebug4_1_Click(object sender, EventArgs e)
        {
            // The raw reply replaces the previous contents of textBox6. buttonDebug4_2_Click does
            // the same with the second query.
            Program.form_intf.SendQueryMsg(":FACT:DATA:SUMDATA?", Communication.Communication.LONG_TIMEOUT);
            textBox6.Text = Program.form_intf.rcvMsg + "\r\n";
        }

        private void buttonDebug4_2_Click(object sender, EventArgs e)
        {
            Program.form_intf.SendQueryMsg(":FACT:DATA:SUMDATA2?", Communication.Communication.LONG_TIMEOUT);
            textBox6.Text = Program.form_intf.rcvMsg + "\r\n";
        }

        private void buttonDebug4GetMeas_Click(object sender, EventArgs e)
        {

            // The button is locked during the two synchronous queries. An exception before the row
            // is added skips the re-enable below.
            buttonDebug4GetMeas.Enabled = false;

            string[] tempdata = new string[8];
            DateTime dt = DateTime.Now;

            //送信文字列作成
            Program.form_intf.SendQueryMsg(":FACT:DATA:RX?", Communication.Communication.LONG_TIMEOUT);
            // Each query must return at least four comma-separated fields, or indexing throws.
            // Columns alternate between the two replies: RX fields 0 and 1, then ZPH 0 and 1, then
            // RX 2 and 3, then ZPH 2 and 3.
            string[] data = Program.form_intf.rcvMsg.Split(new char[] { ',' });
            tempdata[0] = data[0];
            tempdata[1] = data[1];
            tempdata[4] = data[2];
            tempdata[5] = data[3];

            Program.form_intf.SendQueryMsg(":FACT:DATA:ZPH?", Communication.Communication.LONG_TIMEOUT);
            data = Program.form_intf.rcvMsg.Split(new char[] { ',' });
            tempdata[2] = data[0];
            tempdata[3] = data[1];
            tempdata[6] = data[2];
            tempdata[7] = data[3];

            // The time column is not zero-padded, so 9:05:03 appears as "9:5:3".
            dataGridView1.Rows.Add(dt.Hour + ":" + dt.Minute + ":" + dt.Second,
                tempdata[0], tempdata[1], tempdata[2], tempdata[3], tempdata[4], tempdata[5], tempdata[6], tempdata[7]);

            buttonDebug4GetMeas.Enabled = true;

        }


        private void buttonDebug4Clear_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
        }

        #endregion //デバッグ機能 GUI-Ch-1-ファストトレース取得機能

        #region デバッグ機能 GUI-Ch-1-試験用割り込み処理
        private void tabPageDebug5_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (String[])e.Data.GetData(DataFormats.FileDrop);

            // Only the first dropped file is read.
            if (!debug.InputExcelTable(files[0]))
            {
                System.Windows.Forms.MessageBox.Show("書き込みエラー");
            }
        }

        private void tabPageDebug5_DragEnter(object sender, DragEventArgs e)
        {

            // ドラッグされたデータ形式を調べ、ファイルのときは移動とする
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        public bool VariationTest()
        {
            // Steps through Table one row at a time. Table must hold at least one row of five or
            // more columns; buttonDebug5Start_Click checks for an empty table before calling.
            // Flag_start is cleared by buttonDebug5Stop_Click, and that click is seen only through
            // the DoEvents pumping inside intervalMeas_start.
            Flag_start = true;          


            int currentIndex = 0;//現Index
            while (Flag_start)
            {

                // Highlights and scrolls to the current row and deselects the previous one, so the
                // grid tracks progress.
                dataGridView2.Rows[currentIndex].Selected = true;
                dataGridView2.FirstDisplayedCell = dataGridView2[0, currentIndex];
                if (currentIndex != 0) dataGridView2.Rows[currentIndex - 1].Selected = false;

                if (currentIndex == 0)
                {
                    // Output files are named columns 0 to 3 joined with "_". The first row opens a
                    // file. For rows (a,b,c,X), (a,b,c,X), (a,b,d,X), (a,b,d,Y), the file is kept
                    // at row 2, reopened at row 3 because column 2 changed, and reopened after a
                    // prompt at row 4 because column 3 changed.
                    debug.OpenFile(textBoxDebug5OutputPath.Text, Table[currentIndex][0] + "_" + Table[currentIndex][1] + "_" + Table[currentIndex][2] + "_" + Table[currentIndex][3]);
                }
                else if (Table[currentIndex][3] != Table[currentIndex - 1][3])
                {
                    // The stream is closed before the modal prompt, so the previous file is
                    // finished while the test waits for OK.
                    debug.CloseStream();
                    MessageBox.Show("DUTを変更してください。" + Table[currentIndex][3] + "\nOKで試験を再開します。");
                    debug.OpenFile(textBoxDebug5OutputPath.Text, Table[currentIndex][0] + "_" + Table[currentIndex][1] + "_" + Table[currentIndex][2] + "_" + Table[currentIndex][3]);
                }
                //前の行と周波数かレンジが異なる場合ファイル名を変更してファイルを開く
                else if (Table[currentIndex][0] != Table[currentIndex - 1][0]
                    || Table[currentIndex][1] != Table[currentIndex - 1][1]
                    || Table[currentIndex][2] != Table[currentIndex - 1][2])
                {

                    debug.CloseStream();
                    debug.OpenFile(textBoxDebug5OutputPath.Text, Table[currentIndex][0] + "_" + Table[currentIndex][1] + "_" + Table[currentIndex][2] + "_" + Table[currentIndex][3]);
                }


                //周波数変更
                if (!setting.SettingChange(SETTING.FREQ, Table[currentIndex][0], CH.CH1))
                {
                    // Frequency, range and speed are applied to CH1 in that order. The first one
                    // that SettingChange rejects shows the offending cell, closes the stream and
                    // ends the test with false.
                    MessageBox.Show("周波数の記載が間違っています。試験を終了します。\n該当：" + Table[currentIndex][0]);
                    debug.CloseStream();
                    return false;
                }


                //レンジダウン
                if (!setting.SettingChange(SETTING.RANGE, Table[currentIndex][2], CH.CH1))
                {
                    MessageBox.Show("レンジの記載が間違っています。試験を終了します。\n該当：" + Table[currentIndex][2]);
                    debug.CloseStream();
                    return false;
                }

                //レンジ変更
                if (!setting.SettingChange(SETTING.RANGE, Table[currentIndex][2], CH.CH1))
                {
                    MessageBox.Show("レンジの記載が間違っています。試験を終了します。\n該当：" + Table[currentIndex][2]);
                    debug.CloseStream();
                    return false;
                }

                //速度変更
                if (!setting.SettingChange(SETTING.SPEED, Table[currentIndex][4], CH.CH1))
                {
                    MessageBox.Show("スピードの記載が間違っています。試験を終了します。\n該当：" + Table[currentIndex][4]);
                    debug.CloseStream();
                    return false;
                }

                //出力
                debug.OutputStreamLine(Table[currentIndex][4]);

                //測定開始
                intervalMeas_start();

                //測定結果をファイルに書込み
                debug.OutputStreamLine(mainForm.textBoxComLog.Text);

                // Stop only ends the loop after the current row; the stream is then closed below.
                mainForm.textBoxComLog.Clear();

                // By this point the row has written its column 4 line, run the command loop with
                // the interval and count copied by buttonDebug5Start_Click, and written and
                // cleared the main log. Once the index passes the last row, the stream is closed
                // and the loop exits.
                currentIndex++;


                //最終行なら終了
                if (currentIndex > Table.Count - 1)
                {
                    //書き込みフェイズを出力しストリーム閉じる
                    debug.CloseStream();
                    //ループをぬける
                    break;
                }

            }
            if (!Flag_start)
            {
                debug.CloseStream();
            }
            // The method returns true both when every row has run and when Stop ended the run.
            // Only a rejected setting returns false.
            MessageBox.Show("試験終了しました");
            return true;

        }


        private void buttonDebug5ChangePath_Click(object sender, EventArgs e)
        {
            //ファイルの出力パスを変更
            textBoxDebug5OutputPath.Text = debug.ChangePath();
            if (textBoxDebug5OutputPath.Text != "")
            {
                Properties.Settings.Default.outputPath = textBoxDebug5OutputPath.Text;
            }
        }



        private void buttonDebug5Stop_Click(object sender, EventArgs e)
        {
            Flag_start = false; 
        }


        private void buttonDebug5Start_Click(object sender, EventArgs e)
        {


            
            // An empty table is refused here, because VariationTest reads row 0 without checking.
            if (Table.Count == 0)
            {
                MessageBox.Show("テーブルファイルを読み込ませてください");
                return;
            }

            buttonDebug5Start.Enabled = false;

            // Loop mode is selected so that intervalMeas_start blocks for each row. The Debug5
            // interval, count and command are copied into the command tab and the main form's
            // command box, where the sends pick them up.
            radioButtonCommandInterval2.Checked = true;
            numericUpDownCommandInterval.Value = numericUpDownDebug5Interval.Value;
            numericUpDownCommandNum.Value = numericUpDownDebug5Num.Value;
            mainForm.comboBoxCOMM.Text = textBoxDebug5Command.Text;
            // VariationTest runs on the UI thread, so the Start button stays disabled until it
            // returns.
            VariationTest();

            buttonDebug5Start.Enabled = true;

        }

        #endregion


        #region 初期化処理
        private void debugInit()
        {
            // Appends a marker to the window title and selects the first access width in both
            // write and read combos.
            this.Text = this.Text + "■■DEBUG■■";
            comboBox2.SelectedIndex = 0;
            comboBox3.SelectedIndex = 0;

            // The text "def" in outputPath means no path has been chosen. The entry assembly's
            // directory is used then. Either way, all five path boxes start with the same path.
            if (Properties.Settings.Default.outputPath == "def")
            {
                Assembly myAssembly = System.Reflection.Assembly.GetEntryAssembly();
                string path = myAssembly.Location;
                textBoxDebugOutputPath.Text = Path.GetDirectoryName(path);
                textBoxDebug3OutputPath.Text = textBoxDebugOutputPath.Text;
                textBoxFPGAPath.Text = textBoxDebugOutputPath.Text;
                textBoxDebug5OutputPath.Text = textBoxDebugOutputPath.Text;
                textBoxCommandOutputPath.Text = textBoxDebugOutputPath.Text;
            }
            else
            {
                textBoxDebugOutputPath.Text = Properties.Settings.Default.outputPath;
                textBoxDebug3OutputPath.Text = textBoxDebugOutputPath.Text;
                textBoxFPGAPath.Text = textBoxDebugOutputPath.Text;
                textBoxDebug5OutputPath.Text = textBoxDebugOutputPath.Text;
                textBoxCommandOutputPath.Text = textBoxDebugOutputPath.Text;
            }
        }
        #endregion
        #region コマンド送受信文字列を表示
        /// <summary>
        /// 送受信文字列をデバック機能用通信内容出力に表示
        /// </summary>
        /// <param name="str"></param>
        public void Display(String str)
        {
            // Appends each message with CRLF, so the log grows until buttonDebug2Clear_Click
            // empties it.
            textBoxDebug2Log.Text += str + "\r\n";
        }
        #endregion
        #region 測定情報取得（出力データの種類）
        /// <summary>
        /// 試験用割り込み処理で使用
        /// 出力データの種類を返します
        /// </summary>
        /// <returns> true→測定　　false→出力</returns>
        public bool Modecheck()
        {
            // Returns radioButton1.Checked. changeRadioButton1 and changeRadioButton2 set the two
            // choices.
            if (radioButton1.Checked)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 試験用割り込み処理で使用
        /// 出力データの種類を返します
        /// </summary>
        /// <returns>0→+,1→-,2→矩形，3→FFT</returns>
        public int Startcheck()
        {
            // Maps the button that WaveWrite selects to a code: data-120Hz-500mV (radioButton3)
            // gives 0, data-1kHz-500mV (radioButton4) gives 1 and data-120Hz-1V (radioButton5)
            // gives 2. Anything else, including data-1kHz-1V (radioButton6), gives 3.
            if (radioButton3.Checked)
            {
                return 0;
            }
            else if (radioButton4.Checked)
            {
                return 1;
            }
            else if (radioButton5.Checked)
            {
                return 2;
            }
            else
            {
                return 3;
            }
        }
        #endregion
        #region checkBox1
        /// <summary>
        /// 試験用割り込み処理で使用CheckBoxの情報を返す
        /// </summary>
        /// <returns></returns>
        public bool GetcheckBox()
        {
            // Repaints before reading, so the form is redrawn when this is called while the UI
            // thread is busy.
            this.Refresh();
            return checkBox1.Checked;
        }
        #endregion
        #region radioButtonの値を変更
        /// <summary>
        /// ラジオボタン「出力」を選択状態に変更
        /// </summary>
        public void changeRadioButton1()
        {
            radioButton1.Checked = true;
            this.Refresh();
        }
        /// <summary>
        /// ラジオボタン「測定」を選択状態に変更
        /// </summary>
        public void changeRadioButton2()
        {
            radioButton2.Checked = true;
            this.Refresh();
        }
        #endregion
        #region テーブルをデータグリッドに表示
        public void Display_dataGridView(List<List<string>> table)
        {
            // Keeps the list itself as Table, which VariationTest then reads row by row.
            Table = table;


            dataGridView2.Rows.Clear();

            for (int i = 0; i <= table.Count - 1; i++)
            {
                // Column 0 is a 1-based row number. Columns 3 and 4 of the table are shown in
                // swapped order, and each row needs at least five entries.
                dataGridView2.Rows.Add(i + 1, table[i][0], table[i][1], table[i][2], table[i][4], table[i][3]);
            }


        }
        #endregion

        #region デバッグウィンドをクローズしようとしたとき
        private void Form_Debug_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            // While is_running_interval_read is set, closing is cancelled with a warning.
            if (this.is_running_interval_read)
            {
                e.Cancel = true;
                MessageBox.Show("測定中のためフォームをクローズできません", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // On a real close, the main form's menu item is re-enabled and its debugForm reference
            // is cleared, so the main form no longer reaches this instance. The trace list is then
            // cleared and its grid disposed.
            mainForm.debugWindowToolStripMenuItem.Enabled = true;
            mainForm.debugForm = null;
            this._list_FactTrace_data.Clear();
            this.Dgv_factTrace.Dispose();
        }
        #endregion//デバッグ機能

        #region sampling change checkBox
        //サンプリング取得LSDをon
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbox = (System.Windows.Forms.CheckBox)sender;
            if (checkBox2.Checked)
            {
                // Checked writes 0x00 and unchecked writes 0x01 to this 8-bit register, the
                // inverse of checkBox3. samplingNumDisplay reads it back the same way.
                debug.Write("8", "0x0200000C", "0x00", true);
                checkbox.Text = "ON";
            }
            else
            {
                debug.Write("8", "0x0200000C", "0x01", true);
                checkbox.Text = "OFF";
            }
        }

       //CH切り替えコンボボックス

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is saved to settings first. Indexes 0 to 3 write 0x03, 0x01, 0x02 and 0x04
            // to the 8-bit register, and any other index, including -1 for no selection, writes
            // nothing.
            Properties.Settings.Default.comboBoxOutputCH = comboBox1.SelectedIndex;
            switch (comboBox1.SelectedIndex)
            {
                case 0://自動
                    debug.Write("8", "0x01000080", "0x03", true);
                    break;
                case 1://CH1
                    debug.Write("8", "0x01000080", "0x01", true);
                    break;
                case 2://CH2
                    debug.Write("8", "0x01000080", "0x02", true);
                    break;
                case 3://CH3
                    debug.Write("8", "0x01000080", "0x04", true);
                    break;
            }
        }

        //Iのサンプリング切り替えcheckbox
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbox = (System.Windows.Forms.CheckBox)sender;
            if (checkBox3.Checked)
            {
                // Checked writes 0x01 and unchecked writes 0x00. samplingNumDisplay treats any
                // nonzero reading as checked.
                debug.Write("8", "0x02000020", "0x01", true);
                checkbox.Text = "ON";
            }
            else
            {
                debug.Write("8", "0x02000020", "0x00", true);
                checkbox.Text = "OFF";
            }
        }

        #endregion

        //ディレクトリ生成
        private string CreateDirName(string machine)
        {
            // Builds "DACBEFOREWAVE_" plus the machine text, an underscore, and month, day, hour,
            // minute and second, each padded to two digits (9 becomes "09"). The suffix is always
            // ten digits and has no year.
            DateTime dt = DateTime.Now;
            string dirName = "DACBEFOREWAVE_" + machine + "_" + dt.Month.ToString().PadLeft(2,'0') + dt.Day.ToString().PadLeft(2, '0') + dt.Hour.ToString().PadLeft(2, '0') + dt.Minute.ToString().PadLeft(2, '0') + dt.Second.ToString().PadLeft(2, '0');
            return dirName;
        }

    }
}
