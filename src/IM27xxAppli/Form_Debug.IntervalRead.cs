/*
 * Drives the debug form's fact-trace display and its interval-read measurement. UpdateLabel turns
 * two status bytes into colored flag labels, and the fact-trace grid is rebound from its list and
 * can be written to CSV through a save dialog. The interval-read start handler queries the
 * instrument on a worker task at a fixed period and keeps raw replies and elapsed times in form
 * lists. Once the task ends, it redraws the charts against time, and OutputChartDataAsCsv later
 * writes those same lists after the device settings. is_running_interval_read is shared by the UI
 * thread and the worker: DispUpdatingEnableChange_IntervalRead sets it, and the worker polls it to
 * stop.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IM27xxAppli
{
    public partial class Form_Debug : Form
    {
        /// <summary>
        /// 判定結果更新
        /// </summary>
        /// <param name="ch">チャネル番号</param>
        /// <param name="s1">ファクトレースによる判定結果１</param>
        /// <param name="s2">ファクトレースによる判定結果２</param>
        private void UpdateLabel(CH ch, int s1, int s2)
        {
            // Any channel other than CH1 updates the ch2 label set, so both branches must keep the
            // same bit-to-label mapping.
            if (ch == CH.CH1)
            {
                // s1 uses all eight bits. For example, s1 = 0x05 sets bits 0x04 and 0x01, so
                // AD2OVR and AD1OVR turn salmon and the other six turn gray.
                UpdateLabelColor((s1 & 0x80) != 0, label_DA2OVR_ch1);
                UpdateLabelColor((s1 & 0x40) != 0, label_OUTOFF_ch1);
                UpdateLabelColor((s1 & 0x20) != 0, label_AD3ALW_ch1);
                UpdateLabelColor((s1 & 0x10) != 0, label_AD3OVR_ch1);
                UpdateLabelColor((s1 & 0x08) != 0, label_AD2ALW_ch1);
                UpdateLabelColor((s1 & 0x04) != 0, label_AD2OVR_ch1);
                UpdateLabelColor((s1 & 0x02) != 0, label_AD1ALW_ch1);
                UpdateLabelColor((s1 & 0x01) != 0, label_AD1OVR_ch1);

                // s2 uses only bits 0x80, 0x20, 0x08, 0x02 and 0x01; bits 0x40, 0x10 and 0x04
                // change no label.
                UpdateLabelColor((s2 & 0x80) != 0, label_PMDCHG_ch1);
                UpdateLabelColor((s2 & 0x20) != 0, label_AD3BEF_ch1);
                UpdateLabelColor((s2 & 0x08) != 0, label_AD2BEF_ch1);
                UpdateLabelColor((s2 & 0x02) != 0, label_AD1BEF_ch1);
                UpdateLabelColor((s2 & 0x01) != 0, label_UNBAL_ch1);
            }
            else
            {
                UpdateLabelColor((s1 & 0x80) != 0, label_DA2OVR_ch2);
                UpdateLabelColor((s1 & 0x40) != 0, label_OUTOFF_ch2);
                UpdateLabelColor((s1 & 0x20) != 0, label_AD3ALW_ch2);
                UpdateLabelColor((s1 & 0x10) != 0, label_AD3OVR_ch2);
                UpdateLabelColor((s1 & 0x08) != 0, label_AD2ALW_ch2);
                UpdateLabelColor((s1 & 0x04) != 0, label_AD2OVR_ch2);
                UpdateLabelColor((s1 & 0x02) != 0, label_AD1ALW_ch2);
                UpdateLabelColor((s1 & 0x01) != 0, label_AD1OVR_ch2);

                UpdateLabelColor((s2 & 0x80) != 0, label_PMDCHG_ch2);
                UpdateLabelColor((s2 & 0x20) != 0, label_AD3BEF_ch2);
                UpdateLabelColor((s2 & 0x08) != 0, label_AD2BEF_ch2);
                UpdateLabelColor((s2 & 0x02) != 0, label_AD1BEF_ch2);
                UpdateLabelColor((s2 & 0x01) != 0, label_UNBAL_ch2);
            }
        }
        /// <summary>
        /// A set flag paints the label salmon and a clear flag paints it light gray, so every call
        /// overwrites the label's previous state.
        /// </summary>
        private void UpdateLabelColor(bool ovr, Label label)
        {
            if (ovr)
            {
                label.BackColor = System.Drawing.Color.Salmon;
            }
            else
            {
                label.BackColor = System.Drawing.Color.LightGray;
            }
        }

        /// <summary>
        /// 表示のオンオフ
        /// </summary>
        private void ChkBx_DrawDataGrid_CheckedChanged(object sender, EventArgs e)
        {
            AddDataGrid_factTrace();
        }

        /// <summary>
        /// Binding an empty DataTable leaves the grid with no columns and no rows.
        /// </summary>
        void ClearDataGridFactTrace()
        {
            DataTable table = new DataTable();
            Dgv_factTrace.DataSource = table;
        }

        /// <summary>
        /// データを追加して表示する
        /// </summary>
        void AddDataGrid_factTrace()
        {
            // The count label is refreshed even while the grid is not being redrawn.
            label113.Text = "データ数：" + _list_FactTrace_data.Count.ToString();
            if (ChkBx_DrawDataGrid.Checked)
            {
                // The grid is bound only while the checkbox is on. Turning it off leaves the
                // previous binding in place. A list tells the grid of no new item, so it is bound anew.
                Dgv_factTrace.DataSource = null;
                Dgv_factTrace.DataSource = _list_FactTrace_data;
            }
        }

        /// <summary>
        /// 判定結果クリアボタン押下
        /// </summary>
        private void button_facttrace_clear_Click(object sender, EventArgs e)
        {
            FactTraceInit();
        }

        /// <summary>
        /// 判定結果クリアボタンのイネーブル/ディスエーブル
        /// </summary>
        public void button_facttrace_clear_Enable(bool ena)
        {
            button_facttrace_clear.Enabled = ena;
        }

        /// <summary>
        /// 判定結果保存ボタン押下
        /// </summary>
        private void Btn_allFactTrace_output_Click(object sender, EventArgs e)
        {
            // The grid itself is passed as the data source, and DataSave casts it back to
            // DataGridView.
            OpenSaveDialog("FACTTRACE", Dgv_factTrace);
        }

        /// <summary>
        /// 保存ダイアログ表示
        /// </summary>
        private void OpenSaveDialog(string name, object obj)
        {
            //保存ダイアログに表示する初期ファイル名作成
            DateTime time = DateTime.Now;
            // The default file name is the current time as year-month-day_hour-minute-second, then
            // an underscore and the given name, for example "..._FACTTRACE".
            string filename = StringExtensions.StringExtensions.ValueToString(time, "yyyy-MM-dd_HH-mm-ss") + "_" + name;

            //保存ダイアログの設定
            saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV (*.csv)|*.csv";
            // A new dialog is stored in the saveFileDialog field on every call, replacing the one
            // from the previous call.
            saveFileDialog.Title = Properties.Resources.Saveas;
            saveFileDialog.FileName = filename;

            var dlgRet = saveFileDialog.ShowDialog();
            if (dlgRet == DialogResult.OK)
            {
                filename = saveFileDialog.FileName;

                //保存ダイアログOK：CSVファイル出力
                DataSave(filename, obj);
                // The message appears only after DataSave returns; an exception while writing
                // skips it.
                MessageBox.Show(filename + "へ出力しました");
            }
        }

        /// <summary>
        /// CSVファイル出力
        /// </summary>
        private void DataSave(string filename, object obj)
        {
            //簡易実装：保存先にファイルがあっても、上書きして保存する
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(filename, false, System.Text.Encoding.GetEncoding("UTF-8")))
            {
                // The header row comes from the column header cells, then one line per grid row.
                // Cell values are written as they are, and a null value writes nothing between the
                // commas.
                DataGridView dgv = (DataGridView)obj;
                int objcol = dgv.Columns.Count;
                string comma = ",";
                // The indices are 1-based here and shifted by one when indexing, so the comma goes
                // before every column except the first.
                for (int i = 1; i <= objcol; i++)
                {
                    if (i != 1)
                    {
                        sw.Write(comma);
                    }
                    sw.Write(dgv.Columns[i - 1].HeaderCell.Value);
                }
                //最後に改行コードを挿入
                sw.Write("\r\n");
                for (int i = 1; i <= dgv.Rows.Count; i++)
                {
                    for (int e = 1; e <= objcol; e++)
                    {
                        if (e != 1)
                        {
                            sw.Write(comma);
                        }
                        sw.Write(dgv[e - 1, i - 1].Value);
                    }
                    //最後に改行コードを挿入
                    sw.Write("\r\n");
                }
                sw.Close();
            }
        }


        /// <summary>
        /// 連続計測タブのF5, F4キーの動作
        /// </summary>
        private void tabControlSetting_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys act only on the first tab. KeyData must equal the plain key, so a key pressed
            // with a modifier is ignored.
            if (tabControlSetting.SelectedIndex == 0)
            {
                if (e.KeyData == Keys.F5)
                {
                    button_intervalreadStart_Click(button_intervalreadStart, EventArgs.Empty);
                }
                else if (e.KeyData == Keys.F4)
                {
                    button_intervalreadStop_Click(button_intervalreadStop, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// 連続計測スタート
        /// </summary>
        private async void button_intervalreadStart_Click(object sender, EventArgs e)
        {
            // Guards against a second start, because F5 can call this handler while a run is
            // active, or while a stopped run's loop still waits for its query.
            if (is_running_interval_read || (task_interval_read != null && !task_interval_read.IsCompleted))
                return;

            // The flag must be true before the task starts, because the worker loop breaks as soon
            // as it reads false.
            DispUpdatingEnableChange_IntervalRead(true);

            // The stopwatch restarts before each query, so the period includes the query time.
            // With interval 100 ms and a 30 ms query, the wait loop spins for about 70 ms; a query
            // longer than the interval gives no wait.
            System.Diagnostics.Stopwatch sw_Interval = new System.Diagnostics.Stopwatch();// インターバル時間計測用ストップウォッチ
            // The numeric inputs and the channel are read on the UI thread before the task starts.
            // GetSelectedChannel throws if neither channel radio button is checked.
            int interval = (int)Nud_intervalReadIntervalMilli.Value;
            int count = (int)Nud_intervalReadIntervalTimes.Value;
            var selectedChannel = GetSelectedChannel();

            // Charts and lists from the previous run are cleared so that the post-run redraw
            // indexes only this run's entries.
            chartC.Series[0].Points.Clear();
            chartD.Series[0].Points.Clear();
            chartStatus.Series[0].Points.Clear();

            Writedata.Clear();
            this.listReadStat.Clear();
            this.listReadC.Clear();
            this.listReadD.Clear();
            this.listReadTime.Clear();

            // i lives outside the lambda so the code after the await can tell how many queries
            // ran. After a full run it equals count + 1, and after a stop it is one past the last
            // completed query.
            int i = 0;

            // Each reading's time is stored as an offset from this start time, and these offsets
            // become the chart X values and the CSV time column.
            DateTime dt_start = DateTime.Now;
            await (task_interval_read = Task.Run(() =>
            {
                for (i = 1; i < count + 1; i++)
                {
                    if (!is_running_interval_read)
                        break;

                    sw_Interval.Restart(); // stopwatchスタート

                    DateTime _d = DateTime.Now;

                    // The reply is read from form_intf.rcvMsg after the call, so that field is
                    // shared state between the query and the next line.
                    Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg("READ? ", selectedChannel, true), Communication.Communication.DEF_TIMEOUT, true, true, false);

                    // Writedata keeps the raw comma-separated reply; it is parsed only later, for
                    // the charts.
                    Writedata.Add(Program.form_intf.rcvMsg);

                    listReadTime.Add(_d - dt_start);

                    if (checkBox_redraw.Checked)
                    {
                        double _readC;
                        var _dataString = Program.form_intf.rcvMsg.Split(',');
                        // The first reply field is the status; a status above 5 makes the plotted
                        // C value 0.
                        StringExtensions.TryParse.StringToValue(_dataString[0], out int _stat);
                        // A reply without C (an empty one after a timeout) plots 0.
                        StringExtensions.TryParse.StringToValue(_dataString.Length > 1 ? _dataString[1] : "", out _readC);

                        if (_stat > 5)
                        {
                            _readC = 0;
                        }

                        // 読み込み値のプロット
                        this.Invoke((Action)(() =>
                        {
                            chartC.Series[0].Points.AddXY((double)i, _readC);
                        }));
                    }

                    //表示データ更新
                    this.Invoke((Action)(() =>
                    {
                        label_progress.Text = i.ToString() + "/" + count.ToString();
                    }));

                    // The loop spins without sleeping and exits either when the interval has
                    // elapsed or when stop clears the flag.
                    while (is_running_interval_read)
                    {
                        if (sw_Interval.ElapsedMilliseconds >= interval)
                            break;
                    }
                }
            }));

            // Also reached after a stop, once the worker sees the cleared flag and leaves its
            // loop; this re-enables the controls.
            DispUpdatingEnableChange_IntervalRead(false);

            // 読み込み値のプロット
            try
            {
                // The live C points are replaced so that all three charts use elapsed milliseconds
                // as X.
                chartC.Series[0].Points.Clear();

                // With count = 10 and no stop, i ends at 11 and j runs 0 to 9. After a stop it
                // covers only the replies actually stored.
                for (int j = 0; j < i - 1; j++)
                {
                    var time = this.listReadTime[j].TotalMilliseconds;

                    string[] s = this.Writedata[j].Split(',');
                    StringExtensions.TryParse.StringToValue(s[0], out int _stat);
                    // A reply without C or D (an empty one after a timeout) plots 0.
                    StringExtensions.TryParse.StringToValue(s.Length > 1 ? s[1] : "", out double _readC);
                    StringExtensions.TryParse.StringToValue(s.Length > 2 ? s[2] : "", out double _readD);

                    // The lists keep the parsed values before the status check; only the plotted C
                    // and D are zeroed.
                    listReadStat.Add(_stat);
                    listReadC.Add(_readC);
                    listReadD.Add(_readD);

                    // A status above 5 plots C and D as 0, while the status itself is still
                    // plotted.
                    if (listReadStat[j] > 5)
                    {
                        _readC = _readD = 0;
                    }

                    chartStatus.Series[0].Points.AddXY(time, (double)_stat);
                    chartC.Series[0].Points.AddXY(time, _readC);
                    chartD.Series[0].Points.AddXY(time, _readD);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 連続計測ストップ
        /// </summary>
        private void button_intervalreadStop_Click(object sender, EventArgs e)
        {
            // Clearing the flag makes the worker stop at its next check, either in the wait loop
            // or at the top of the next iteration. The start handler then finishes and redraws.
            DispUpdatingEnableChange_IntervalRead(false);
        }

        /// <summary>
        /// 連続計測スレッド実行中判定用フラグの操作に加え、関連するディスプレイ表示の変更もまとめて行う
        /// </summary>
        /// <param name="enable"></param>
        private void DispUpdatingEnableChange_IntervalRead(bool enable)
        {
            // The flag is read by the worker thread; the control changes below are made on the UI
            // thread.
            is_running_interval_read = enable;

            // ディスプレイ表示の変更
            ControlBox = !enable;
            Gbx_intervalRead_ch.Enabled = !enable;
            Gbx_intervalRead_setting.Enabled = !enable;
            button_intervalreadSave.Enabled = !enable;
            button_intervalreadStart.BackColor = (enable) ? System.Drawing.Color.GreenYellow : System.Drawing.Color.White;
        }

        /// <summary>
        /// CH1 takes precedence if both radio buttons report checked.
        /// </summary>
        private CH GetSelectedChannel()
        {
            if (radioButton_intervalReadCh1.Checked) return CH.CH1;
            if (radioButton_intervalReadCh2.Checked) return CH.CH2;

            throw new InvalidOperationException("チャンネルが選択されていません");
        }

        /// <summary>
        /// 連続計測をcsv出力
        /// </summary>
        private void csv_Click(object sender, EventArgs e)
        {
            OutputChartDataAsCsv();
        }

        // データを CSV ファイルに出力するメソッド
        private void OutputChartDataAsCsv()
        {
            // This dialog is local and disposed at the end of the using block, unlike the field
            // used by OpenSaveDialog.
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                // 保存するCSVファイルの設定
                saveFileDialog.Filter = "CSVファイル|*.csv";
                saveFileDialog.Title = "保存先のファイルを選択してください";

                // 機種/デバイスID取得
                Command.CmdIDN(out string _idn, "");
                // Commas become underscores so the identifier can sit inside a file name. The
                // first seven characters are dropped, and the length comes from _idn, which equals
                // _replaceIdn's length because each comma is replaced by one character.
                string _replaceIdn = _idn.Replace(",", "_");
                string _identifier = _replaceIdn.Substring(7, _idn.Length - 7);

                // 日時情報の取得
                string date = DateTime.Now.ToString("yyyyMMddHHmmss");

                // ファイル名の設定
                saveFileDialog.FileName = date + "_" + _identifier + ".csv";

                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // CSVファイルを作成
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(saveFileDialog.FileName))
                    {
                        // 機種・周波数・測定レンジなどを追記する
                        sw.WriteLine("Device ID:," + _idn);

                        // Each setting is queried from CH1 and written as a "name:,value" line.
                        Command.Freq.Get(out string _freq, CH.CH1);
                        sw.WriteLine("Frequency:," + _freq);

                        Command.Volt.Get(out string _volt, CH.CH1);
                        sw.WriteLine("Level:," + _volt);
                        Command.Range.Get(out string _range, CH.CH1);
                        sw.WriteLine("Range:," + _range);
                        Command.Speed.Get(out string _speed, CH.CH1);
                        sw.WriteLine("Speed:," + _speed);
                        Command.Wave.Get(out string _wave, CH.CH1);
                        sw.WriteLine("WaveNum:," + _wave);
                        Command.Circuit.Get(out string _circuit, CH.CH1);
                        sw.WriteLine("Circuit:," + _circuit);

                        Command.TrigSource.Get(out string _trigSource, CH.CH1);
                        sw.WriteLine("TrigSource:," + _trigSource);
                        Command.TrigDelay.Get(out string _trigDelay, CH.CH1);
                        sw.WriteLine("TrigDelay:," + _trigDelay);

                        Command.TrigSyncDelay.Get(out string _trigSyncDelay, CH.CH1);
                        sw.WriteLine("TrigSyncDelay:," + _trigSyncDelay);
                        Command.TrigSyncDelayAuto.Get(out string _trigSyncDelayAuto, CH.CH1);
                        sw.WriteLine("TrigSyncDelayAuto:," + _trigSyncDelayAuto);
                        Command.TrigSyncDelayTotal.Get(out string _trigSyncDelayTotal, CH.CH1);
                        sw.WriteLine("TrigSyncDelayTotal:," + _trigSyncDelayTotal);

                        // IM2704 adds the contact-check line and a blank line, and IM2706 adds
                        // frequency shift and cable lines. Any other model throws while the file
                        // is open.
                        if (Program.form_intf.GetIDModel() == Communication.MODEL.IM2704)
                        {
                            Command.CCheck.Get(out string _ccheck, CH.CH1);
                            sw.WriteLine("ContactCheck:," + _ccheck);

                            sw.WriteLine();
                        }
                        else if (Program.form_intf.GetIDModel() == Communication.MODEL.IM2706)
                        {
                            // Frequency shift is read for the selected channel, whereas the other
                            // settings use CH1.
                            Command.FreqShift.Get(out string _freqShift, GetSelectedChannel());
                            sw.WriteLine("FreqShift:," + _freqShift);
                            Command.Cable.Get(out string _cable, CH.CH1);
                            sw.WriteLine("Cable:," + _cable);
                        }
                        else
                        {
                            throw new InvalidOperationException("対応機種ではないようです");
                        }
                        sw.WriteLine();

                        // 計測条件をCSVファイルに書く
                        sw.WriteLine("Channel:, " + ((GetSelectedChannel() == CH.CH1) ? "CH1" : "CH2"));
                        sw.WriteLine("Measurement Interval (ms):, " + Nud_intervalReadIntervalMilli.Value.ToString());
                        sw.WriteLine("Measurement Count: ," + Nud_intervalReadIntervalTimes.Value.ToString());
                        sw.WriteLine();

                        sw.WriteLine("Number of Measurements,time[ms],status,Capacitance,Dissipation Factor");
                        // データを書き込む
                        for (int i = 0; i < chartStatus.Series[0].Points.Count; i++)
                        {
                            int _cnt = i + 1;
                            string _time = this.listReadTime[i].TotalMilliseconds.ToString();
                            sw.WriteLine($"{_cnt},{_time},{Writedata[i]}");
                        }
                    }

                    MessageBox.Show($"データがCSVファイルに保存されました。:{saveFileDialog.FileName}");
                }
            }
        }

        /// <summary>
        /// デバイス設定をテキスト化する
        /// </summary>
        /// <returns>デバイス設定をテキスト化した文字列</returns>
        private string GetDeviceSettings()
        {
            // The lines use the same "name:, value" layout as the CSV header block.
            System.Text.StringBuilder sw = new System.Text.StringBuilder();

            sw.AppendLine("Channel:, " + ((GetSelectedChannel() == CH.CH1) ? "CH1" : "CH2"));
            sw.AppendLine("Measurement Interval (ms):, " + Nud_intervalReadIntervalMilli.Value.ToString());
            sw.AppendLine("Measurement Count: ," + Nud_intervalReadIntervalTimes.Value.ToString());

            return sw.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components only on an explicit dispose, then lets the base
            // Form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
