/*
 * Runs two debug tabs: a timer-paced waveform viewer and a measurement trace. The viewer fetches a
 * waveform through GetFpgaWaveAll and plots it, with optional threshold lines and a windowed
 * Fourier spectrum, and saves samples to CSV. The trace parses 43-field result strings into
 * records and rolling statistics, then paints the newest record into text boxes. A few null-loop
 * handlers read and write instrument registers, reading each reply from Program.form_intf.rcvMsg,
 * and convert a complex K value between polar and rectangular form. The viewer runs start, then
 * PrepViewWave, then ticks of ViewWaveMain; Count is shared between start and tick, and stop
 * re-enables the inputs. The trace expects FactTraceInit, then SetFactTrace per result, then
 * FactTraceDrawing, all sharing MeasTraceCount, statCount, measPara and _list_FactTrace_data.
 */
using Communication;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Numerics;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static IM27xxAppli.Command;
using static System.Convert;
using static StringExtensions.StringExtensions;
using static StringExtensions.TryParse;

namespace IM27xxAppli
{
    public partial class Form_Debug : Form
    {
        /// <summary>
        /// ヌル発振用空ループ波形表示用グラフスタイル作成
        /// </summary>
        /// <param name="c">対象のグラフ</param>
        /// <param name="length">横軸の最大値</param>
        private void chartStyleSet(Chart c, int length)
        {
            //****************series setting****************
            //測定データ用
            c.Series.Clear();
            // The series names "graph", "o_thresh" and "u_thresh" are looked up by string in
            // ViewWaveMain, so renaming any of them here breaks the drawing code.
            c.Series.Add("graph");
            c.Series["graph"].ChartType = SeriesChartType.FastLine;
            c.Series["graph"].IsVisibleInLegend = false;
            c.ChartAreas[0].AxisX.IsMarginVisible = false;
            // The X axis spans 0 to length so that one sample index maps to one unit; PrepViewWave
            // passes the memory length, which is also the number of points ViewWaveMain plots.
            c.ChartAreas[0].AxisX.Maximum = length;
            c.ChartAreas[0].AxisX.Minimum = 0;
            c.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.Silver;
            c.ChartAreas[0].AxisX.TitleFont = new Font("MS ゴシック", 10);
            c.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            c.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            c.ChartAreas[0].AxisY.TitleFont = new Font("MS ゴシック", 10);
            c.Series["graph"].Color = Color.IndianRed;
            c.Series["graph"].BorderColor = Color.Red;
            //性能劣化判断(upper threshold)用
            c.Series.Add("o_thresh");
            // The two threshold series stay empty here; ViewWaveMain fills each with a two-point
            // horizontal line only when option 2 is checked, and clears them on every acquisition
            // otherwise.
            c.Series["o_thresh"].ChartType = SeriesChartType.FastLine;
            c.Series["o_thresh"].IsVisibleInLegend = false;
            c.Series["o_thresh"].Color = Color.DeepSkyBlue;
            c.Series["o_thresh"].BorderWidth = 3;
            c.Series.Add("u_thresh");
            c.Series["u_thresh"].ChartType = SeriesChartType.FastLine;
            c.Series["u_thresh"].IsVisibleInLegend = false;
            c.Series["u_thresh"].Color = Color.DeepSkyBlue;
            c.Series["u_thresh"].BorderWidth = 3;
        }

        /// <summary>
        /// Runs when the tab is selected and mirrors two register values into the controls; each
        /// debug.Read is followed at once by a read of Program.form_intf.rcvMsg, so no other query
        /// may be sent in between.
        /// </summary>
        private void nullLoopDebugPageLoad(object sender, TabControlEventArgs e)
        {
            //Kファクタ波形反転設定の読み取り
            debug.Read("8", "0x02000088");
            // Only the exact reply "0x01" checks the box; any other text, including an empty
            // reply, leaves it unchecked.
            if (Program.form_intf.rcvMsg == "0x01")
            {
                nullLoopDebugInterpCheckbox.Checked = true;
            }
            else
            {
                nullLoopDebugInterpCheckbox.Checked = false;
            }
            //位相励振設定の読み取り値D3を設定
            debug.Read("8", "0x0200009E");
            // The reply is parsed as hexadecimal (Convert.ToInt32 with base 16 accepts a leading
            // "0x") and shown in decimal, e.g. "0x1A" becomes "26"; the outer ToInt32 leaves the
            // int unchanged.
            nullLoopDebugD3Textbox.Text = ToInt32(ToInt32(Program.form_intf.rcvMsg, 16)).ToString();
        }

        private void nullLoopDebugCsvButton_Click(object sender, EventArgs e)
        {
            OutputAsCsv();
        }

        /// <summary>
        /// list_row_dataを.CSVとしてPersonalフォルダに保存する
        /// </summary>
        private void OutputAsCsv()
        {
            // With a timestamp of March 3, 09:05:07 this gives "DATA_RAW_0303_090507.csv", written
            // straight into the Personal folder rather than the IM27xxWaveViewer subfolder used by
            // the spectrum export.
            string f_name = CreateFilename("DATA_RAW_");
            string current_dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // The append flag is true, so a second save under the same name, within the same
            // second, adds lines to the existing file instead of replacing it.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(
                System.IO.Path.Combine(current_dir, f_name),
              true, System.Text.Encoding.ASCII);

            //list_row_dataをなめてcsvにして書き込む
            foreach (decimal d in list_row_data)
            {
                // Each line holds one raw sample from list_row_data in the order it was decoded,
                // so the file has as many lines as the last acquisition produced.
                sw.WriteLine(d.ToString());
            }
            sw.Close();
            MessageBox.Show(current_dir + @"\" + f_name + "へ" + "出力しました");
        }

        private string CreateFilename(string filename)
        {
            DateTime timestamp = DateTime.Now;
            // Month, day, hour, minute and second are each padded to two digits; the year is not
            // included, so names repeat from one year to the next.
            filename = filename + timestamp.Month.ToString().PadLeft(2, '0')
                                + timestamp.Day.ToString().PadLeft(2, '0') + "_"
                                + timestamp.Hour.ToString().PadLeft(2, '0')
                                + timestamp.Minute.ToString().PadLeft(2, '0')
                                + timestamp.Second.ToString().PadLeft(2, '0') + ".csv";
            return filename;
        }

        private void nullLoopDebugKfixedButton_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box writes 0x03 and unchecking writes 0x00; nothing is read back, so
            // the box is not synchronized with the register when the tab loads.
            if (nullLoopDebugKfixedButton.Checked == true)
                debug.Write("8", "0x020000BC", "0x03");
            else
                debug.Write("8", "0x020000BC", "0x00");
        }

        private void nullLoopDebugKRecipButton_Click(object sender, EventArgs e)
        {
            double amp, arg;
            amp = ToDouble(nullLoopDebugKAmpTextbox.Text);
            arg = ToDouble(nullLoopDebugKArgTextbox.Text);

            double recip_amp = 1 / amp;
            double recip_arg = -arg + 180;
            nullLoopDebugKRAmpTextbox.Text = recip_amp.ToString();
            nullLoopDebugKRArgTextbox.Text = recip_arg.ToString();
        }

        private void nullLoopDebugKRtransButton_Click(object sender, EventArgs e)
        {
            double amp, arg, k_real, k_imag;

            //絶対値→実部/虚部変換
            amp = ToDouble(nullLoopDebugKRAmpTextbox.Text);
            arg = ToDouble(nullLoopDebugKRArgTextbox.Text);
            // Degrees are converted to radians before Cos and Sin, e.g. amp 0.5, arg 150 gives
            // real −0.433 and imaginary 0.25.
            k_real = amp * Math.Cos(Math.PI * arg / 180);
            k_imag = amp * Math.Sin(Math.PI * arg / 180);

            //予約ビットのマスク
            debug.Write("8", "0x020000BE", "0x00");

            // Both values go to the same address, real part first and imaginary part second, and
            // each is formatted with the current culture's ToString.
            Program.form_intf.SendQueryMsg(":FACT:SYSTem:FPGA:WRITe:DOUBLE 0x020000D8," + k_real.ToString());
            Program.form_intf.SendQueryMsg(":FACT:SYSTem:FPGA:WRITe:DOUBLE 0x020000D8," + k_imag.ToString());
        }

        private void button_waveviewer_start_Click(object sender, EventArgs e)
        {

            intervalWaveView_start();
        }

        private void button_waveviewer_stop_Click(object sender, EventArgs e)
        {
            intervalWaveView_stop();
        }
        private void intervalWaveView_start()
        {
            //IM2706以外では無効
            if (Program.form_intf.GetIDModel() != MODEL.IM2706)
            {
                // Only the IM2706 model proceeds; for any other model a message is shown and no
                // state changes.
                MessageBox.Show("IM2706V0.219以降で有効です");
                return;
            }
            //チャートの初期化含む
            int interval = (int)Nud_waveviewer_interval.Value;
            // Count is the 1-based acquisition number that timer_waveviewer_Tick compares with the
            // requested repetitions and increments after each tick.
            Count = 1;

            timer_waveviewer.Stop();
            button_waveviewer_start.Enabled = false;
            Nud_waveviewer_interval.Enabled = false;
            Gbx_waveviewer_interval.Enabled = false;
            Nud_waveviewer_mem_length.Enabled = false;
            label104.Text = "試験中";
            label104.BackColor = Color.Red;
            // Refresh repaints the disabled controls and the red status label before PrepViewWave
            // starts talking to the instrument.
            this.Refresh();

            //準備部
            PrepViewWave();

            // The interval is in milliseconds, and Timer.Interval throws if the value is below 1;
            // the first acquisition happens one interval after Start, not immediately.
            timer_waveviewer.Interval = interval;
            timer_waveviewer.Start();
        }

        private void intervalWaveView_stop()
        {
            // Callable from the tick handler, from ViewWaveMain on errors or degradation, and from
            // the stop button; it only stops the timer and restores the controls, so code after
            // the call in the caller still runs.
            timer_waveviewer.Stop();
            button_waveviewer_start.Enabled = true;
            Nud_waveviewer_interval.Enabled = true;
            Gbx_waveviewer_interval.Enabled = true;
            Nud_waveviewer_mem_length.Enabled = true;
            Gbx_waveviewer_adc.Enabled = true;
            label104.Text = "待機中";
            label104.BackColor = Color.DeepSkyBlue;
            this.Refresh();
        }

        private void timer_waveviewer_Tick(object sender, EventArgs e)
        {
            // The acquisition runs before the count check, so with 3 repetitions the third tick
            // acquires, calls stop, shows "3/3" and leaves Count at 4.
            ViewWaveMain();
            // If ViewWaveMain already stopped the timer, this tick still updates the progress
            // label and increments Count.
            if (Count == Nud_waveviewer_times.Value)
            {
                intervalWaveView_stop();
            }
            L_waveviewer_now.Text = Count.ToString() + "/" + Nud_waveviewer_times.Value.ToString();
            Count = Count + 1;
        }

        /// <summary>
        /// 動作前準備
        /// </summary>
        private void PrepViewWave()
        {
            int count = ToInt32(Nud_waveviewer_mem_length.Text);
            // The waveform chart is rebuilt with an X axis as long as the memory length, while the
            // FFT chart is emptied here and rebuilt only by DrawMagnitudeData.
            chartStyleSet(chart_waveADC, count);

            //描画の初期化
            chart_waveADC.Titles.Clear();
            chart_waveADC.Titles.Add("Law Data");
            chart_waveADC_FFT.Series.Clear();
            chart_waveADC_FFT.ChartAreas.Clear();

            InitWaveViewReadLabel();
            Command.Valid.Set(18.ValueToString("G"), CH.CH1);
        }

        /// <summary>
        /// 読み出しラベルの初期化(ワイドレンジの最大幅で初期化)
        /// </summary>
        private void InitWaveViewReadLabel()
        {
            // The dashes fill the widest value text so the labels keep their size before the first
            // :READ? reply arrives.
            L_waveviewer_ch1_read_data.Text = "---------------------";
            L_waveviewer_ch1_read_data.BackColor = Color.White;
            L_waveviewer_ch2_read_data.Text = "---------------------";
            L_waveviewer_ch2_read_data.BackColor = Color.White;
        }

        /// <summary>
        /// 波形取得メイン
        /// </summary>
        private void ViewWaveMain()
        {
            //　ラジオボタンと数値確認
            int count = ToInt32(Nud_waveviewer_mem_length.Text);
            string ch;
            // Any state other than channel 1 selected requests channel 2 from GetFpgaWaveAll.
            if (Rb_waveviewer_ch1.Checked == true)
            {
                ch = "ch1";
            }
            else
            {
                ch = "ch2";
            }

            // Each ADC choice writes its own selector value and then reads a different 16-bit
            // register whose reply becomes thr_val below.
            if (Rb_waveviewer_adc1.Checked == true)
            {
                debug.Write("8", "0x01000080", "0x01");
                debug.Read("16", "0x0200002A");
            }
            else if (Rb_waveviewer_adc2.Checked == true)
            {
                debug.Write("8", "0x01000080", "0x02");
                debug.Read("16", "0x0200002C");
            }
            else if (Rb_waveviewer_adc3.Checked == true)
            {
                debug.Write("8", "0x01000080", "0x04");
                debug.Read("16", "0x0200002E");
            }
            else
            {
                // With no ADC selected the tick does nothing: no chart update, no data read, and
                // the previous waveform stays in list_row_data.
                return;
            }
            // The reply is parsed as hexadecimal; an unparseable reply throws here, outside the
            // try block below.
            int thr_val = ToInt32(Program.form_intf.rcvMsg, 16);

            chart_waveADC.Series["o_thresh"].Points.Clear();
            chart_waveADC.Series["u_thresh"].Points.Clear();
            if (Cbx_waveviewer_option2.Checked == true)
            {
                // Lines are drawn at plus and minus twice the register value across the whole
                // sample range, e.g. 0x0100 gives lines at 512 and −512.
                chart_waveADC.Series["o_thresh"].Points.AddXY(0, thr_val * 2);
                chart_waveADC.Series["o_thresh"].Points.AddXY(count, thr_val * 2);
                chart_waveADC.Series["u_thresh"].Points.AddXY(0, thr_val * -2);
                chart_waveADC.Series["u_thresh"].Points.AddXY(count, thr_val * -2);
            }

            //REALの読み取りラベルの更新
            Program.form_intf.SendQueryMsg(":READ?");
            // The reply must have at least six comma-separated fields; the first three belong to
            // channel 1 and the next three to channel 2.
            try //何故かREAD?がエラーになることがあるので、その対処
            {
                var read_data = Program.form_intf.rcvMsg.Split(',');
                string ch1_read_data = read_data[0] + "," + read_data[1] + "," + read_data[2];
                string ch2_read_data = read_data[3] + "," + read_data[4] + "," + read_data[5];
                L_waveviewer_ch1_read_data.Text = ch1_read_data;
                L_waveviewer_ch2_read_data.Text = ch2_read_data;

                //異常値があれば色変え
                StringToValue(read_data[0], out int ch1_ADSTS);
                StringToValue(read_data[3], out int ch2_ADSTS);
                // The first field of each channel group is a status number; anything above 5 turns
                // that channel's label red, otherwise it returns to white.
                if (ch1_ADSTS > 5)
                {
                    L_waveviewer_ch1_read_data.BackColor = Color.Red;
                }
                else
                {
                    L_waveviewer_ch1_read_data.BackColor = Color.White;
                }
                if (ch2_ADSTS > 5)
                {
                    L_waveviewer_ch2_read_data.BackColor = Color.Red;
                }
                else
                {
                    L_waveviewer_ch2_read_data.BackColor = Color.White;
                }
                //オプション1
                if (Cbx_waveviewer_option1.Checked == true)
                {
                    // With option 1 checked, the run stops as soon as the currently selected
                    // channel reports a status above 5, and this tick still goes on to draw its
                    // waveform.
                    if ((Rb_waveviewer_ch1.Checked == true && ch1_ADSTS > 5) || (Rb_waveviewer_ch2.Checked == true && ch2_ADSTS > 5))
                    {
                        //性能劣化検出
                        intervalWaveView_stop();
                    }

                }
            }
            catch
            {
                // After this failure the method does not return, so the waveform fetch and drawing
                // below still run for this tick.
                intervalWaveView_stop();
                InitWaveViewReadLabel();
                MessageBox.Show("測定できませんでした");
            }

            //波形描画
            list_row_data.Clear();
            list_fft_data.Clear();
            //list_row_dataを作るソースを作成
            List<string> dataArray = new List<string>();
            // GetFpgaWaveAll fills dataArray for the chosen channel; a complete result has exactly
            // count + 1 entries, and any other size stops the run with a timeout message.
            GetFpgaWaveAll(ref dataArray, ch, count);
            //取得数がcount + 1と同じになっていることを期待
            if (dataArray.Count != count + 1)
            {
                intervalWaveView_stop();
                MessageBox.Show("Timeout:データ取得できませんでした");
                return;
            }

            //dataArrayに収容しているデータをintに変え、decimalしてlist_row_dataに入れる
            for (int i = 0; i < count / 2; i++)
            {
                // Each entry carries two 16-bit hex words, read as signed and scaled by 4, with
                // the second word stored first; e.g. "00100020" adds 128 and then 64, and "FFFF"
                // becomes −4.
                string tarray = dataArray[i].Substring(0, 4);
                string aarray = dataArray[i].Substring(4, 4);
                //word変換してlist_row_dataに追加
                list_row_data.Add(Convert.ToInt16(aarray, 16) * 4);
                list_row_data.Add(Convert.ToInt16(tarray, 16) * 4);
            }

            this.Refresh();
            chart_waveADC.Series["graph"].Points.Clear();
            // Plots the first count samples and copies each into list_fft_data as a complex value
            // with zero imaginary part; list_fft_data keeps these unwindowed values.
            for (int i = 0; i < count; i++)
            {
                chart_waveADC.Series["graph"].Points.AddXY(i, list_row_data[i]);

                //complex型のlist_fft_dataに、list_row_dataをdouble変換してから入れてる
                list_fft_data.Add(new Complex((double)list_row_data[i], 0));
            }
            if (Cbx_waveviewer_option3.Checked == true)
            {
                double rr_tDFT = 1;
                // The spectrum works on an array copy in complexSrc; when no window button is
                // checked the transform runs without a window call.
                complexSrc = list_fft_data.ToArray();

                if (radioButton_Hamming.Checked)
                {
                    FourierCSharp.FourierTransform.Hamming(complexSrc);
                }
                else if (radioButton_Hanning.Checked)
                {
                    FourierCSharp.FourierTransform.Hanning(complexSrc);
                }
                else if (radioButton_Blackman.Checked)
                {
                    FourierCSharp.FourierTransform.Blackman(complexSrc);
                }
                // The transform result comes back through complexDst, which DrawMagnitudeData then
                // plots; rr_tDFT is passed as 1.
                FourierCSharp.FourierTransform.Fourier(complexSrc, ref complexDst, rr_tDFT);

                //FFTの描画
                DrawMagnitudeData(chart_waveADC_FFT, complexDst);
            }
            this.Refresh();
        }

        private void Bn_waveviewer_csv_Click(object sender, EventArgs e)
        {
            OutputAsCsv();
        }

        private void Bn_waveviewer_csv_ft_Click(object sender, EventArgs e)

        {
            //保存場所とファイル名を決める
            string f_name = CreateFilename("DATA_" + L_waveviewer_ft_type.Text + "_");
            // Unlike OutputAsCsv, this export writes into an IM27xxWaveViewer subfolder, created
            // on first use, and the file name carries the FFT or DFT label text.
            string current_dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+@"\IM27xxWaveViewer";
            if (!Directory.Exists(current_dir))
            {
                Directory.CreateDirectory(current_dir);
            }
            System.IO.StreamWriter sw = new System.IO.StreamWriter(
                System.IO.Path.Combine(current_dir, f_name),
              true, System.Text.Encoding.ASCII);

            //list_fft_dataをなめてcsvにして書き込む
            foreach (Complex c in list_fft_data)
            {
                // One line per list_fft_data entry with its Magnitude, in append mode and ASCII
                // like the raw export.
                sw.WriteLine(c.Magnitude.ToString());
            }

            //閉じる
            sw.Close();
            MessageBox.Show(current_dir + @"\" + f_name + "へ" + "出力しました");
        }

        private void Nud_waveviewer_mem_length_ValueChanged(object sender, EventArgs e)
        {
            //サンプリング時間を計算
            double r_sampTime = (double)Nud_waveviewer_mem_length.Value / 14000000 * 1000;
            L_waveviewer_samptime.Text = r_sampTime.ValueToString("F3") + " ms";
            //DFT or FFT判定
            double fft_param = Math.Log((double)Nud_waveviewer_mem_length.Value, 2);
            // The label reads "FFT" only when the length is an exact power of two, e.g. 4096 gives
            // log2 12 and "FFT", while 5000 gives about 12.29 and "DFT"; the label feeds the chart
            // title and export file names.
            if (fft_param == (int)fft_param)
            {
                L_waveviewer_ft_type.Text = "FFT";
            }
            else
            {
                L_waveviewer_ft_type.Text = "DFT";
            }

        }

        private void DrawMagnitudeData(Chart c, Complex[] data)
        {
            // A null result leaves the spectrum chart as PrepViewWave left it, i.e. empty.
            if (data == null)
            {
                return;
            }
            string ft_type;

            ft_type = L_waveviewer_ft_type.Text;

            c.Series.Clear();
            c.Legends.Clear();
            c.ChartAreas.Clear();
            c.Titles.Clear();

            /* 表示設定 */
            var ca = c.ChartAreas.Add("Fourier");
            c.Titles.Add(ft_type + "_data");
            //X軸
            ca.AxisX.Title = $"Frequency [Hz]";
            ca.AxisX.Minimum = 0;
            // The axis stops at 7 MHz, half the 14 MHz rate used for bin spacing, so bins in the
            // upper half of the array fall beyond the visible range.
            ca.AxisX.Maximum = 7000000;
            ca.AxisX.IsMarginVisible = true;
            ca.AxisX.MajorGrid.Interval = 1000000;
            ca.AxisX.MajorGrid.LineColor = Color.DarkGray;
            ca.AxisX.MinorGrid.Enabled = true;
            ca.AxisX.MinorGrid.LineColor = Color.LightGray;
            ca.AxisX.TitleFont = new Font("Yu Gothic UI", 9);
            //Y軸
            ca.AxisY.Title = $"Magnitude log";
            // The logarithmic axis cannot show zero or negative values, which is why the loop
            // below clamps magnitudes to at least 1, the axis minimum.
            ca.AxisY.Minimum = 1;
            ca.AxisY.IsLogarithmic = true;
            ca.AxisY.LabelStyle.Format = "{0E+0}";
            ca.AxisY.TitleFont = new Font("Yu Gothic UI", 9);

            Series s = c.Series.Add("Data");

            s.SetCustomProperty("PointWidth", "0.1");
            for (int i = 0; i < data.Length; i++)
            {
                var p = data[i].Magnitude;
                if (p <= 0) p = 1;
                // Bin i is placed at i × 14,000,000 / N Hz, e.g. N = 4096 gives a spacing of about
                // 3418 Hz per bin.
                s.Points.AddXY(i * 14000000.0 / data.Length, p);
            }
        }

        private void Cbx_waveviewer_option3_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // Hides the spectrum panel and disables its export when option 3 is off, matching
            // ViewWaveMain, which computes the spectrum only when this box is checked.
            splitContainer1.Panel2Collapsed = !cb.Checked;
            Bn_waveviewer_csv_ft.Enabled = cb.Checked;
        }

        // 測定トレースタブ 測定解析トレース初期化
        public void FactTraceInit()
        {
            // Only totals, squared deviations and statResult are reset here; latest, max, min,
            // inival and ave are overwritten because the next SetFactTrace sees MeasTraceCount ==
            // 1.
            MeasTraceCount = 0; // 測定回数カウント初期化
            statCount = 0;

            // 測定パラメータ 統計結果初期化
            for (int i = 0; i < 4; i++)
            {
                // measPara slots are 0 = C ch1, 1 = D ch1, 2 = C ch2, 3 = D ch2, as filled in
                // SetFactTrace.
                measPara[i].total = 0.0;
                measPara[i].totalSquaredDeviation = 0.0;
                measPara[i].statResult = 0.0;
            }
            _list_FactTrace_data.Clear();   // Dataグリッド用データ初期化
            ClearDataGridFactTrace();       // Dataグリッド初期化
        }

        // 測定トレースタブ 測定解析系の値表示（値をそのまま表示）
        public void SetFactTrace(string allData)
        {
            double[] meas_dataD = new double[4];
            // Any reply without exactly 43 comma-separated fields is dropped silently, with no
            // counter change.
            string[] meas_dataStr = allData.Split(',');
            // データ数が既定以外は未処理
            if (meas_dataStr.Length != 43)
            {
                return;
            }
            
            // IM2704では実施しない
            if (Program.form_intf.GetIDModel() == MODEL.IM2704)
            {
                return;
            }
            
            // 結果トレースデータにデータ追加
            MeasTraceCount++;
            statCount++;
            // Field indexes 0–18 fill channel 1, 19–37 fill channel 2 and 38–42 fill temperatures
            // and fan data; the list position of each record is MeasTraceCount − 1, which
            // FactTraceDrawing relies on.
            FactTrace_data d = new FactTrace_data
            {
                No = MeasTraceCount,
                Time = DateTime.Now.ValueToString("HH:mm:ss"),
                Stat_ch1 = meas_dataStr[0],
                C_ch1 = meas_dataStr[1],
                D_ch1 = meas_dataStr[2],
                Vm_ch1 = meas_dataStr[3],
                Im_ch1 = meas_dataStr[4],
                Em1_ch1 = meas_dataStr[5],
                Em2_ch1 = meas_dataStr[6],
                OS1_ch1 = meas_dataStr[7],
                OS2_ch1 = meas_dataStr[8],
                Dac_OC_ch1 = meas_dataStr[9],
                Ad1Bef_OC_ch1 = meas_dataStr[10],
                Ad1Smp_OC_ch1 = meas_dataStr[11],
                Ad1Alw_OC_ch1 = meas_dataStr[12],
                Ad2Bef_OC_ch1 = meas_dataStr[13],
                Ad2Smp_OC_ch1 = meas_dataStr[14],
                Ad2Alw_OC_ch1 = meas_dataStr[15],
                Ad3Bef_OC_ch1 = meas_dataStr[16],
                Ad3Smp_OC_ch1 = meas_dataStr[17],
                Ad3Alw_OC_ch1 = meas_dataStr[18],
                //ch2
                Stat_ch2 = meas_dataStr[19],
                C_ch2 = meas_dataStr[20],
                D_ch2 = meas_dataStr[21],
                Vm_ch2 = meas_dataStr[22],
                Im_ch2 = meas_dataStr[23],
                Em1_ch2 = meas_dataStr[24],
                Em2_ch2 = meas_dataStr[25],
                OS1_ch2 = meas_dataStr[26],
                OS2_ch2 = meas_dataStr[27],
                Dac_OC_ch2 = meas_dataStr[28],
                Ad1Bef_OC_ch2 = meas_dataStr[29],
                Ad1Smp_OC_ch2 = meas_dataStr[30],
                Ad1Alw_OC_ch2 = meas_dataStr[31],
                Ad2Bef_OC_ch2 = meas_dataStr[32],
                Ad2Smp_OC_ch2 = meas_dataStr[33],
                Ad2Alw_OC_ch2 = meas_dataStr[34],
                Ad3Bef_OC_ch2 = meas_dataStr[35],
                Ad3Smp_OC_ch2 = meas_dataStr[36],
                Ad3Alw_OC_ch2 = meas_dataStr[37],
                // Info
                TmprPcb_ch1 = meas_dataStr[38],
                TmprDie_ch1 = meas_dataStr[39],
                TmprPcb_ch2 = meas_dataStr[40],
                TmprDie_ch2 = meas_dataStr[41],
                FanCycle = meas_dataStr[42],
            };

            _list_FactTrace_data.Add(d);        //リスト構造のデータに追加

            // string型から値に変換
            StringToValue(d.C_ch1, out meas_dataD[0]);
            // Only the C and D fields of both channels enter the statistics; the rest of the
            // record is kept as text.
            StringToValue(d.D_ch1, out meas_dataD[1]);
            StringToValue(d.C_ch2, out meas_dataD[2]);
            StringToValue(d.D_ch2, out meas_dataD[3]);

            // 測定値、統計結果 更新。　時間がかかってもよい。（リアルタイム性必要なし）
            for (int i = 0; i < 4; i++)
            {
                // 合計値
                measPara[i].total += meas_dataD[i];
                //最新値
                measPara[i].latest = meas_dataD[i];
                // 最大値、最小値
                if (MeasTraceCount == 1)   // 初回データはそのまま格納
                {
                    // On the first record after FactTraceInit, the value becomes the starting
                    // point for max, min and the relative changes shown by FactTraceDrawing.
                    measPara[i].inival = meas_dataD[i];
                    measPara[i].max = meas_dataD[i];
                    measPara[i].min = meas_dataD[i];
                }
                else
                {
                    if (measPara[i].max < meas_dataD[i])
                    {
                        measPara[i].max = meas_dataD[i];
                    }
                    if (measPara[i].min > meas_dataD[i])
                    {
                        measPara[i].min = meas_dataD[i];
                    }
                }

                // 平均値
                measPara[i].ave = measPara[i].total / statCount;

                // ３σ、Cに対して%　9.99999E+28の場合は0を詰める
                if (meas_dataD[i] == 9.99999e28)
                {
                    // statResult is zeroed when the sample is the overflow value or the block
                    // average is zero; at the 100th record of a block it is recomputed below.
                    measPara[i].statResult = 0;
                }
                if (measPara[i].ave == 0)
                {
                    measPara[i].statResult = 0;
                }

                // The deviation uses the running average at this record, not the block's final
                // mean, e.g. values 10 then 12 give ave 10 and 0, then ave 11 and 1.
                double temp_diff = measPara[i].ave - meas_dataD[i];
                measPara[i].totalSquaredDeviation += ( temp_diff * temp_diff);
            }

            // ３σ、Cに対して%の計算
            if (statCount == 100)
            {
                // For C the spread is relative: e.g. squared sum 0.04 over 100 and ave 2 gives 3 ×
                // 0.02 / 2 = 0.03, shown as "+3.00000%"; for D it is the absolute 3 × sqrt(sum /
                // 100).
                measPara[0].statResult = 3 * Math.Sqrt(measPara[0].totalSquaredDeviation / statCount) / measPara[0].ave;
                measPara[2].statResult = 3 * Math.Sqrt(measPara[2].totalSquaredDeviation / statCount) / measPara[2].ave;
                measPara[1].statResult = 3 * Math.Sqrt(measPara[1].totalSquaredDeviation / statCount);
                measPara[3].statResult = 3 * Math.Sqrt(measPara[3].totalSquaredDeviation / statCount);
                // 各パラメータ初期化
                for (int i = 0; i < 4; i++)
                {
                    measPara[i].total = 0.0;
                    measPara[i].totalSquaredDeviation = 0.0;
                }
                // Statistics restart in blocks of 100 records, so each statResult describes the
                // last complete block and holds until the next block completes, while max, min and
                // inival keep spanning the whole run.
                statCount = 0;
            }
        }

        /// <summary>
        /// データ文字列のフォーマット変換　続きのUNIT追加で最後の値の工夫
        /// </summary>
        /// <param name="data">フォーマットする値</param>
        /// <param name="format">フォーマット指定文字列</param>
        /// <param name="item">測定パラメータ</param>
        /// <param name="sel">0:指定フォーマット、1:Unitフォーマット、2:EXP3フォーマット</param>
        private string FormatStrToValue(double data, string format = "+0.00000E+00", ITEMTYPE item = ITEMTYPE.D, FORMAT sel = FORMAT.EXP)
        {
            string outStr;
            // The unit text is looked up by the ITEMTYPE index in MeasDataGetSet.ParaUnit and
            // appended in every branch except the overflow case.
            string uiUnit = MeasDataGetSet.ParaUnit[(int)item];

            // オーバーフロー値の場合
            if (data == 9.99999e28)
            {
                // The overflow sentinel returns the number alone, without unit, whatever format is
                // requested.
                outStr = 9.99999e28.ValueToString("G");
                return outStr;
            }

            // sel comes from the format combo box index in FactTraceDrawing, so the combo box
            // order must match the FORMAT values.
            if (sel == FORMAT.UNIT)
            {
                outStr = data.ValueToString("+0.00000E+00;-0.00000E+00");
                try
                {
                    // UNIT表示は、　K,M,m,μ,U,n,p,T　の８種
                    string unitString = "";
                    
                    // D側パラメータは小数点表示に変更
                    if (item == ITEMTYPE.PH || item == ITEMTYPE.D || item == ITEMTYPE.Q)
                    {
                        // PH, D and Q are turned into plain decimal text with no prefix, so
                        // unitString stays empty and only the unit follows.
                        NumberExtensions.EXPtoDecimal(outStr, out outStr);
                    }
                    else
                    {
                        NumberExtensions.EXPtoUNIT(outStr, out outStr, out unitString);
                    }
                    
                    // The leading plus sign is removed for the unit display, and a space separates
                    // the number from prefix and unit.
                    outStr = outStr.TrimStart('+') + " " + unitString + uiUnit;
                }
                catch { }
            }
            else if (sel == FORMAT.EXP3)
            {
                outStr = data.ValueToString("+0.00000E+00;-0.00000E+00");
                try
                {
                    // If EXPtoEXP3 throws, the exception is swallowed and outStr is returned
                    // without the unit being appended.
                    NumberExtensions.EXPtoEXP3(outStr, out outStr);
                    outStr = outStr + " " + uiUnit;
                }
                catch { }
            }
            else
            {
                // Any sel other than UNIT or EXP3, including EXP, uses the caller's format string.
                outStr = data.ValueToString(format) + " " + uiUnit;
            }
            return outStr;
        }

        // 測定トレースタブ 測定解析グラフ描画＋表示
        public void FactTraceDrawing()
        {
            // cform uses the percent specifier, which multiplies by 100, so a ratio of 0.01 is
            // shown as "+1.00000%".
            string pform = "+0.00000E+00;-0.00000E+00";
            string cform = "+0.00000%;-0.00000%";
            string dform = "+0.00000;-0.00000";

            // 最大測定トレース数までの判定
            if (MeasTraceCount <= 0 || _list_FactTrace_data.Count <= 0)
            {
                // Returns before FactTraceInit's first result or after a reset, when there is no
                // record to show.
                return;
            }

            // C,D表示の最新行番号取得
            int thisLine = MeasTraceCount - 1;

            // 測定データ項目
            int f = mainForm.comboBoxMeasFormat.SelectedIndex;

            // thisLine = MeasTraceCount − 1 picks the newest record; the empty catch means any
            // parse or index error leaves the remaining boxes and the data grid unchanged.
            try
            {
                // chanel1
                // ステータス
                Txbx_factTrace_status_ch1.Text = _list_FactTrace_data[thisLine].Stat_ch1;

                // （最新値/ 表示フォーマット指定）合計/平均値は計測解析値から取得
                Txbx_factTrace_C_ch1.Text = FormatStrToValue(measPara[0].latest, pform, ITEMTYPE.CP, (FORMAT)f);
                Txbx_factTrace_Cmax_ch1.Text = FormatStrToValue(measPara[0].max, pform,ITEMTYPE.CP, (FORMAT)f);
                // The change is relative to the first value of the run, e.g. inival 100 and max
                // 101 gives 0.01, shown as "+1.00000%"; an overflowed max shows "OVER" instead.
                Txbx_factTrace_CmaxR_ch1.Text = measPara[0].max == 9.99999e28 ? "OVER" :((measPara[0].max - measPara[0].inival) / measPara[0].inival).ToString(cform);
                Txbx_factTrace_Cmin_ch1.Text = FormatStrToValue(measPara[0].min, pform, ITEMTYPE.CP, (FORMAT)f);
                Txbx_factTrace_CminR_ch1.Text = ((measPara[0].min - measPara[0].inival) / measPara[0].inival).ToString(cform);
                // "------" is shown until a 100-record block completes, and whenever the block
                // result is zero.
                Txbx_factTrace_C3cv_ch1.Text = measPara[0].statResult == 0 ? "------" : measPara[0].statResult.ToString(cform);

                Txbx_factTrace_D_ch1.Text = FormatStrToValue(measPara[1].latest, dform, ITEMTYPE.D, (FORMAT)f);
                Txbx_factTrace_Dmax_ch1.Text = FormatStrToValue(measPara[1].max, dform, ITEMTYPE.D, (FORMAT)f);
                // D changes are absolute differences from the first value, shown with five
                // decimals rather than as percentages.
                Txbx_factTrace_DmaxD_ch1.Text = measPara[1].max == 9.99999e28 ? "OVER" : (measPara[1].max - measPara[1].inival).ToString(dform);
                Txbx_factTrace_Dmin_ch1.Text = FormatStrToValue(measPara[1].min, dform, ITEMTYPE.D, (FORMAT)f);
                Txbx_factTrace_DminD_ch1.Text = (measPara[1].min - measPara[1].inival).ToString(dform);
                // The D spread is shown with the percent format, so 0.001 appears as "+0.10000%".
                Txbx_factTrace_D3sigma_ch1.Text = measPara[1].statResult == 0 ? "------" : measPara[1].statResult.ToString(cform);

                // string型の値から double型を取り出し
                StringToValue(_list_FactTrace_data[thisLine].Vm_ch1,  out double vm_ch1);
                // Voltage and current are taken as text from the newest record and converted here,
                // so they bypass the measPara statistics.
                Txbx_factTrace_V_ch1.Text = FormatStrToValue(vm_ch1, pform, ITEMTYPE.V, (FORMAT)f);
                
                StringToValue(_list_FactTrace_data[thisLine].Im_ch1,  out double im_ch1);
                Txbx_factTrace_I_ch1.Text = FormatStrToValue(im_ch1, pform, ITEMTYPE.I, (FORMAT)f);

                Txbx_factTrace_E_ch1.Text = _list_FactTrace_data[thisLine].Em1_ch1 + ","
                                          + _list_FactTrace_data[thisLine].Em2_ch1;
                Txbx_factTrace_ADC1_ch1.Text = _list_FactTrace_data[thisLine].Ad1Bef_OC_ch1 + ","
                                             + _list_FactTrace_data[thisLine].Ad1Smp_OC_ch1 + ","
                                             + _list_FactTrace_data[thisLine].Ad1Alw_OC_ch1;
                Txbx_factTrace_ADC2_ch1.Text = _list_FactTrace_data[thisLine].Ad2Bef_OC_ch1 + ","
                                             + _list_FactTrace_data[thisLine].Ad2Smp_OC_ch1 + ","
                                             + _list_FactTrace_data[thisLine].Ad2Alw_OC_ch1;
                Txbx_factTrace_ADC3_ch1.Text = _list_FactTrace_data[thisLine].Ad3Bef_OC_ch1 + ","
                                             + _list_FactTrace_data[thisLine].Ad3Smp_OC_ch1 + ","
                                             + _list_FactTrace_data[thisLine].Ad3Alw_OC_ch1;

                Txbx_factTrace_DAC2_ch1.Text = _list_FactTrace_data[thisLine].Dac_OC_ch1;

                // OS1 and OS2 are hex strings; the "0x" prefix is removed before base-16 parsing,
                // and the two numbers drive UpdateLabel for this channel.
                int os1 = Convert.ToInt32(_list_FactTrace_data[thisLine].OS1_ch1.Replace("0x", ""), 16);
                int os2 = Convert.ToInt32(_list_FactTrace_data[thisLine].OS2_ch1.Replace("0x", ""), 16);
                // 等価直列抵抗、試験周波数変換テーブル
                UpdateLabel(CH.CH1, os1, os2);

                // chanel2
                // ステータス
                Txbx_factTrace_status_ch2.Text = _list_FactTrace_data[thisLine].Stat_ch2;

                // （最新値/ 表示フォーマット指定） 合計/平均値は計測解析値から取得
                Txbx_factTrace_C_ch2.Text = FormatStrToValue(measPara[2].latest, pform, ITEMTYPE.CP, (FORMAT)f);
                // Channel 2 repeats the channel 1 layout using measPara slots 2 and 3.
                Txbx_factTrace_Cmax_ch2.Text = FormatStrToValue(measPara[2].max, pform, ITEMTYPE.CP, (FORMAT)f);
                Txbx_factTrace_CmaxR_ch2.Text = measPara[2].max == 9.99999e28 ? "OVER" : ((measPara[2].max - measPara[2].inival) / measPara[2].inival).ToString(cform);
                Txbx_factTrace_Cmin_ch2.Text = FormatStrToValue(measPara[2].min, pform, ITEMTYPE.CP, (FORMAT)f);
                Txbx_factTrace_CminR_ch2.Text = ((measPara[2].min - measPara[2].inival) / measPara[2].inival).ToString(cform);
                Txbx_factTrace_C3cv_ch2.Text = measPara[2].statResult == 0 ? "------" : measPara[2].statResult.ToString(cform);

                Txbx_factTrace_D_ch2.Text = FormatStrToValue(measPara[3].latest, dform, ITEMTYPE.D, (FORMAT)f);
                Txbx_factTrace_Dmax_ch2.Text = FormatStrToValue(measPara[3].max, dform, ITEMTYPE.D, (FORMAT)f);
                Txbx_factTrace_DmaxD_ch2.Text = measPara[3].max == 9.99999e28 ? "OVER" : (measPara[3].max - measPara[3].inival).ToString(dform);
                Txbx_factTrace_Dmin_ch2.Text = FormatStrToValue(measPara[3].min, dform, ITEMTYPE.D, (FORMAT)f);
                Txbx_factTrace_DminD_ch2.Text = (measPara[3].min - measPara[3].inival).ToString(dform);
                Txbx_factTrace_D3sigma_ch2.Text = measPara[3].statResult == 0 ? "------" : measPara[3].statResult.ToString(cform);

                // string型の値から double型を取り出し
                StringToValue(_list_FactTrace_data[thisLine].Vm_ch2, out double vm_ch2);
                Txbx_factTrace_V_ch2.Text = FormatStrToValue(vm_ch2, pform, ITEMTYPE.V, (FORMAT)f);

                StringToValue(_list_FactTrace_data[thisLine].Im_ch2, out double im_ch2);
                Txbx_factTrace_I_ch2.Text = FormatStrToValue(im_ch2, pform, ITEMTYPE.I, (FORMAT)f);

                Txbx_factTrace_E_ch2.Text = _list_FactTrace_data[thisLine].Em1_ch2 + ","
                                          + _list_FactTrace_data[thisLine].Em2_ch2;
                Txbx_factTrace_ADC1_ch2.Text = _list_FactTrace_data[thisLine].Ad1Bef_OC_ch2 + ","
                                             + _list_FactTrace_data[thisLine].Ad1Smp_OC_ch2 + ","
                                             + _list_FactTrace_data[thisLine].Ad1Alw_OC_ch2;
                Txbx_factTrace_ADC2_ch2.Text = _list_FactTrace_data[thisLine].Ad2Bef_OC_ch2 + ","
                                             + _list_FactTrace_data[thisLine].Ad2Smp_OC_ch2 + ","
                                             + _list_FactTrace_data[thisLine].Ad2Alw_OC_ch2;
                Txbx_factTrace_ADC3_ch2.Text = _list_FactTrace_data[thisLine].Ad3Bef_OC_ch2 + ","
                                             + _list_FactTrace_data[thisLine].Ad3Smp_OC_ch2 + ","
                                             + _list_FactTrace_data[thisLine].Ad3Alw_OC_ch2;

                Txbx_factTrace_DAC2_ch2.Text = _list_FactTrace_data[thisLine].Dac_OC_ch2;

                os1 = Convert.ToInt32(_list_FactTrace_data[thisLine].OS1_ch2.Replace("0x", ""), 16);
                os2 = Convert.ToInt32(_list_FactTrace_data[thisLine].OS2_ch2.Replace("0x", ""), 16);
                // 等価直列抵抗、試験周波数変換テーブル
                UpdateLabel(CH.CH2, os1, os2);

                // システムモニタタブ データ
                Txbx_systmoni_die_ch1.Text = _list_FactTrace_data[thisLine].TmprDie_ch1;
                // Temperatures and fan data from the same record go to the system monitor tab as
                // received, without conversion.
                Txbx_systmoni_die_ch2.Text = _list_FactTrace_data[thisLine].TmprDie_ch2;
                Txbx_systmoni_pcb_ch1.Text = _list_FactTrace_data[thisLine].TmprPcb_ch1;
                Txbx_systmoni_pcb_ch2.Text = _list_FactTrace_data[thisLine].TmprPcb_ch2;
                Txbx_systmoni_fanCycle.Text = _list_FactTrace_data[thisLine].FanCycle;

                // The grid is updated last, so it is skipped when any earlier step in this block
                // throws.
                AddDataGrid_factTrace();        // Dataグリッドに表示
            }
            catch { }
        }
    }
}
