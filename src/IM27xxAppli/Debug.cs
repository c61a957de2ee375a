/*
 * Reads and writes FPGA registers on the instrument by sending text queries through
 * Program.form_intf, and saves readings and memory dumps to Shift_JIS text files. Input methods
 * load CSV lines or Excel cells into Exceldata, and sendExceldata or sendFPGAVupData then write
 * that list to device memory one word at a time. Output methods first open the shared stream fp
 * with OpenFile or OpenFile_txt, then write lines through OutputStreamLine, then close it with
 * CloseStream. Read returns nothing, so each caller must inspect Program.form_intf.rcvMsg before
 * the next query replaces it.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Office.Interop.Excel;
using System.Collections.Generic;
using StringExtensions;

namespace IM27xxAppli
{
    /// <summary>
    /// Holds one output stream and one loaded data list at a time, so these operations are not
    /// meant to overlap.
    /// </summary>
    class Debug
    {
        /// <summary>
        /// Chooses which of two 32-bit measurement registers getpara reads.
        /// </summary>
        public enum CH
        {
            CH1,
            CH2
        };

        /// <summary>
        /// Each OpenFile or OpenFile_txt call replaces this writer, and OutputStreamLine and
        /// CloseStream act on whichever one was opened last.
        /// </summary>
        public StreamWriter fp;
        /// <summary>
        /// Set only by OpenFile, not by OpenFile_txt, so after a .txt output it still holds the
        /// last CSV path.
        /// </summary>
        public string gOutputName;
        private Form_Debug debugForm;

        // Each input starts Excel anew, as it quits Excel when done.
        private Microsoft.Office.Interop.Excel.Application ExcelApp;
        /// <summary>
        /// One entry per source line or cell, kept as text and passed unchanged as the data
        /// argument of Write.
        /// </summary>
        private List<string> Exceldata = new List<string>();
        /// <summary>
        /// Each inner list holds the four values from columns E to H, followed by one speed.
        /// </summary>
        private List<List<string>> Tabledata = new List<List<string>>();
        /// <summary>
        /// Speeds read from column B, starting at row 2.
        /// </summary>
        private List<string> Speeddata = new List<string>();

        /// <summary>
        /// All status text, progress updates and echoed commands go to this form.
        /// </summary>
        public Debug(Form_Debug debugForm)
        {
            this.debugForm = debugForm;
        }

        public string OutputCSV(int count,string path,int mode)
        {
            string data = "";

            if (OpenFile(path,"time"))
            {
                if (mode == 0)
                {
                    OutputStreamLine("Num,V,I");
                }
                else if (mode == 1)
                {
                    OutputStreamLine("Num,V");
                }
                else if (mode == 2)
                {
                    OutputStreamLine("Num,I");
                }
                else if(mode == 3)
                {
                    OutputStreamLine("Num,LP");
                }

                string data_V,data_I;
                // In the two-row modes i also advances inside the body. So a count of 4 takes two
                // readings, written as rows 1 and 2, then 3 and 4; an odd count ends on a first row.
                for (int i = 0; i <= count - 1; i++)
                {
                    // Row numbers start at 1, so the loop index is offset by one.
                    data = (i + 1).ValueToString("G") + ",";
                    if (mode == 0)
                    {
                        // Only channel 1 is read here, whatever the mode.
                        getpara(CH.CH1, out data_V, out data_I);
                        data = data + data_V + "," + data_I;
                    }
                    else
                    {
                        getpara(CH.CH1, out data_V, out data_I);
                        data += data_V;
                        OutputStreamLine(data);
                        i++;
                        if (i > count - 1)
                        {
                            break;
                        }
                        data = (i + 1).ValueToString("G") + ",";
                        data += data_I;

                    }
                    OutputStreamLine(data);
                }
                // The stream is closed only when OpenFile succeeded. OpenFile returns true
                // whenever it returns at all.
                CloseStream();
            }
            // This holds the path set by OpenFile, which the caller can show or reuse.
            return gOutputName;
        }

        /// <summary>
        /// Sends a 32-bit FPGA read for the channel's measurement register and splits the reply
        /// into voltage and current text. The long timeout (20 s) is longer than the default one
        /// (1 s) used by Read and Write.
        /// </summary>
        private void getpara(CH ch, out string str_dataV, out string str_dataI)
        {

            decimal dataV = 0;
            decimal dataI = 0;

            // A channel that is neither CH1 nor CH2 sends no query, so the previous reply is
            // parsed again.
            if (ch == CH.CH1)
            {
                Program.form_intf.SendQueryMsg(":FACT:SYSTem:FPGA:READ? 32,0x01000078", Communication.Communication.LONG_TIMEOUT, false, false);
            }
            else if (ch == CH.CH2)
            {
                Program.form_intf.SendQueryMsg(":FACT:SYSTem:FPGA:READ? 32,0x0100007C", Communication.Communication.LONG_TIMEOUT, false, false);
            }
            NumericalConversion(Program.form_intf.rcvMsg, out dataV, out dataI);
            str_dataV = dataV.ValueToString("G");
            str_dataI = dataI.ValueToString("G");
        }

        /// <summary>
        /// Takes two 4-digit hex fields from the reply text: characters 2 to 5 give the current and
        /// characters 6 to 9 give the voltage. Each field is parsed as a signed 16-bit number. For
        /// example, "0x00640032" gives I = 100 and V = 50, and a field of "FFFF" gives -1.
        /// </summary>
        private void NumericalConversion(string data, out decimal dataV, out decimal dataI)
        {
            try
            {   string str_dataI;
                string str_dataV;

                str_dataI = data.Substring(2, 4);
                str_dataV = data.Substring(6, 4);

                // Convert.ToInt16 with base 16 reads the four digits as two's complement, so
                // values of 0x8000 and above become negative.
                dataI = Convert.ToInt16(str_dataI, 16);
                dataV = Convert.ToInt16(str_dataV, 16);
            }
            catch
            {
                // A reply that is too short or not hex sets both values to the marker 777 and
                // throws nothing.
                dataV = 777;
                dataI = 777;
                return;
            }
        }

        /// <summary>
        /// Sends one FPGA write and returns the success flag from SendQueryMsg. When display is
        /// true, the command is echoed to the form, prefixed with "&gt;&gt;".
        /// </summary>
        public bool Write(string bit,string address,string data,bool display = true)
        {
            string command = "";
            bool flag = false;

            command = ":FACT:SYSTem:FPGA:WRITE " + bit+ "," + address+ "," + data;
            flag = Program.form_intf.SendQueryMsg(command, Communication.Communication.DEF_TIMEOUT, false, false);
            if (display)
            {
                debugForm.Display(">>" + command);
            }

            return flag;
        }

        /// <summary>
        /// Sends one FPGA read. The reply is not returned; it stays in Program.form_intf.rcvMsg
        /// until the next query. When display is true, the command and the reply are both echoed.
        /// </summary>
        public void Read(string bit, string address,bool display = true)
        {
            string command = "";

            command = ":FACT:SYSTem:FPGA:READ? " + bit + "," + address;
            Program.form_intf.SendQueryMsg(command, Communication.Communication.DEF_TIMEOUT, false, false);

            if (display)
            {
                debugForm.Display(">>" + command);
                debugForm.Display("<<" + Program.form_intf.rcvMsg);
            }
        }

        /// <summary>
        /// Creates path\name.csv, overwriting any file of that name. When dateStr is "time", a
        /// timestamp such as 2024-01-31_13-05-09 is used as the name; any other value becomes the
        /// name unchanged. An open failure throws instead of returning false.
        /// </summary>
        public bool OpenFile(string path,string dateStr = "time")
        {
            string sPath;
            bool flag = false;

            sPath = "";

            DateTime dt = DateTime.Now;
            if (dateStr == "time")
            {
                dateStr = dt.ValueToString("yyyy-MM-dd_HH-mm-ss");
            }
            // The backslash separator means path must not end in one, or the name will contain a
            // doubled separator.
            sPath = path + "\\" + dateStr + ".csv";
            //ファイルパスを保存
            gOutputName = sPath;
            fp = new StreamWriter(sPath, false, Encoding.GetEncoding("shift_jis"));
            flag = true;

            return flag;
        }

        /// <summary>
        /// Works like OpenFile but writes .txt and can append to an existing file. The timestamp is
        /// computed every time, but it is used only when filename is "time".
        /// </summary>
        public bool OpenFile_txt(string path, string filename = "time",bool append = false)
        {
            string sPath;
            bool flag = false;

            sPath = "";

            
            DateTime dt = DateTime.Now;
            string fn = dt.ValueToString("yyyy-MM-dd_HH-mm-ss");

            if (filename == "time")
            {
                sPath = path + "\\" + fn + ".txt";
            }
            else
            {
                sPath = path + "\\" + filename + ".txt";
            }
            fp = new StreamWriter(sPath, append, Encoding.GetEncoding("shift_jis"));
            flag = true;

            return flag;
        }

        /// <summary>
        /// フォルダ選択画面移行
        /// </summary>
        /// <returns></returns>
        public string ChangePath()
        {
            System.Windows.Forms.FolderBrowserDialog gFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            gFolderDialog.Description = "フォルダを指定してください。";

            // Cancelling the dialog returns an empty string, so callers must check for it before
            // building a path.
            if (gFolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return gFolderDialog.SelectedPath;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Writes one line ending in CRLF. Any exception, including a null or closed fp, is caught
        /// and reported as false, so callers that ignore the return value may lose lines without
        /// notice.
        /// </summary>
        public bool OutputStreamLine(string outdata)
        {
            bool flag = false;

            try
            {
                fp.Write(outdata);
                fp.Write("\r\n");
                flag = true;
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Must follow a successful OpenFile or OpenFile_txt, because fp is null until one of them
        /// has run.
        /// </summary>
        public void CloseStream()
        {
            fp.Close();
        }

        /// <summary>
        /// Writes the three sampling parameters to their 16-bit registers in this order. The mode
        /// argument is not used in the body.
        /// </summary>
        public void SamplingNumSet(int mode,string basewave,string before, string marg)
        {
            Write("16", "0x02000024", basewave, true);
            Write("16", "0x02000022", before, true);
            Write("16", "0x02000004", marg, true);
        }

        /// <summary>
        /// Writes nine fixed 32-bit words to consecutive registers, four bytes apart, with each
        /// command echoed to the form.
        /// </summary>
        public void PLLWrite()
        {
            Write("32", "0x02000050", "0x6884032",true);
            Write("32", "0x02000054", "0xEB40000", true);
            Write("32", "0x02000058", "0xEB04030", true);
            Write("32", "0x0200005C", "0xEB40000", true);
            Write("32", "0x02000060", "0x6886031", true);
            Write("32", "0x02000064", "0x100C0BE", true);
            Write("32", "0x02000068", "0x04BE0CA", true);
            Write("32", "0x0200006C", "0xBD0037F", true);
            Write("32", "0x02000070", "0x0000001", true);
        }

        /// <summary>
        /// Writes eight selector values to 0x01000054, stepping the top hex digit from 0 to 7. Each
        /// write is followed by a read of 0x01000050, so the form shows the eight readbacks in
        /// order.
        /// </summary>
        public void PLLRead()
        {
            Write("32", "0x01000054", "0x00000000", true);
            Read("32", "0x01000050", true);
            Write("32", "0x01000054", "0x10000000", true);
            Read("32", "0x01000050", true);
            Write("32", "0x01000054", "0x20000000", true);
            Read("32", "0x01000050", true);
            Write("32", "0x01000054", "0x30000000", true);
            Read("32", "0x01000050", true);
            Write("32", "0x01000054", "0x40000000", true);
            Read("32", "0x01000050", true);
            Write("32", "0x01000054", "0x50000000", true);
            Read("32", "0x01000050", true);
            Write("32", "0x01000054", "0x60000000", true);
            Read("32", "0x01000050", true);
            Write("32", "0x01000054", "0x70000000", true);
            Read("32", "0x01000050", true);
        }

        public bool InputCSV(string csvPath,bool flag_Wavedata = true)
        {
            // Starts at 1 and increases once per line, so count - 1 is the number of lines read.
            int count = 1;
            
            debugForm.Progress_text_Invoke("CSVファイル読み込み中…");
            
            Exceldata.Clear();

            try{//データ総数取得
            // The whole file is held in Exceldata before anything is sent, so a read error leaves
            // the device untouched.
            using (StreamReader sr = new StreamReader(csvPath))
            {
                while (sr.EndOfStream == false)
                {
                    string line = sr.ReadLine();
                    Exceldata.Add(Convert.ToString(line));
                    count++;
                    if (count % 100 == 0)
                    {
                        debugForm.Progress_text_Invoke("CSVファイル読み込み中… データ数：" + count.ToString());
                    }
                }
            }
            }
            catch
            {
                // Any read error, such as a missing file, returns false after Exceldata has
                // already been cleared.
                return false;
            }


            if (flag_Wavedata)
            {
                //形状書き込み
                if (debugForm.GetcheckBox())
                {
                    debugForm.changeRadioButton1();
                    debugForm.Progress_text_Invoke("書き込み中… データ総数：" + (count - 1).ToString());
                    debugForm.ProgressInit_Invoke(count - 1);
                    sendExceldata(count - 1);

                    debugForm.changeRadioButton2();
                    debugForm.Progress_text_Invoke("書き込み中… データ総数：" + (count - 1).ToString());
                    debugForm.ProgressInit_Invoke(count - 1);
                    sendExceldata(count - 1);
                }
                else
                {
                    debugForm.Progress_text_Invoke("書き込み中… データ総数：" + (count - 1).ToString());
                    debugForm.ProgressInit_Invoke(count - 1);
                    sendExceldata(count - 1);
                }
            }
            else
            {
                //FPGAVup書き込み
                if (!sendFPGAVupData(count - 1))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads column A of the first sheet, from row 1 down to the first empty cell, into
        /// Exceldata, then sends that data as waveform data. An empty A1 sends zero entries.
        /// </summary>
        public bool InputExcel(string excelPath)
        {
            int count = 1;

            debugForm.Progress_text_Invoke("Excelファイル読み込み中…");
            
            Exceldata.Clear();
            // A new hidden Excel instance is created for every call and is quit on both the
            // success path and the error path.
            ExcelApp = new Microsoft.Office.Interop.Excel.Application();
            ExcelApp.Visible = false;

            try
            {
                //データ総数取得
                Microsoft.Office.Interop.Excel.Workbook book = ExcelApp.Workbooks.Open(excelPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Worksheet sheet = (Worksheet)book.Sheets[1];
                sheet.Select(Type.Missing);

                // Value2 of an empty cell is null, and that ends the list. Numeric cells become
                // their default string form through Convert.ToString.
                while (sheet.Cells[count, 1].Value2 != null)
                {
                    Microsoft.Office.Interop.Excel.Range r = sheet.Cells[count, 1];
                    Object obj = r.Value2;

                    Exceldata.Add(Convert.ToString(obj));
                    
                    count++;
                    if (count % 100 == 0)
                    {
                        debugForm.Progress_text_Invoke("Excelファイル読み込み中… データ数：" + count.ToString());
                    }
                }
            }
            catch
            {
                ExcelApp.Quit();
                return false;
            }
            ExcelApp.Quit();

            debugForm.Progress_text_Invoke("書き込み中… データ総数：" + (count - 1).ToString());
            debugForm.ProgressInit_Invoke(count - 1);
            sendExceldata(count - 1);

            return true;
        }


        /// <summary>
        /// Builds the table shown in the form's grid. Each sheet row from 2 down is combined with
        /// every speed in column B. For speeds "10" and "20", and row 2 holding a, b, c, d in E to
        /// H, it adds [a,b,c,d,10] and [a,b,c,d,20], then moves on to row 3.
        /// </summary>
        public bool InputExcelTable(string excelPath)
        {
           int count = 2;
           int column = 5;

           int number = 2;
           bool flag = false;
            
            Tabledata.Clear();
            Speeddata.Clear();
            ExcelApp = new Microsoft.Office.Interop.Excel.Application();
            ExcelApp.Visible = false;

            try
            {
                //データ総数取得
                Microsoft.Office.Interop.Excel.Workbook book = ExcelApp.Workbooks.Open(excelPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Worksheet sheet = (Worksheet)book.Sheets[1];
                sheet.Select(Type.Missing);

                //設定速度読み込み
                count = 2;
                while (sheet.Cells[count, 2].Value2 != null)
                {
                    Microsoft.Office.Interop.Excel.Range r = sheet.Cells[count, 2];
                    Object obj = r.Value2;

                    Speeddata.Add(Convert.ToString(obj));

                    count++;
                }

                //テーブルデータ設定値読み込み
                column = 5;
                number = 2;
                // With no speeds there is no row to make.
                while (Speeddata.Count > 0)
                {
                    count = 0;
                    // For each speed, the same row number is read again, so every speed gets
                    // identical E to H values.
                    while (count <= Speeddata.Count - 1)
                    {
                        List<string> tmpdata = new List<string>();

                        column = 5;
                        while (column <= 8)
                        {
                            Microsoft.Office.Interop.Excel.Range r2 = sheet.Cells[number, column];
                            // The first empty cell among E to H ends the whole table, and the
                            // partial row in tmpdata is dropped.
                            if (r2.Value2 != null)
                            {
                                Object obj2 = r2.Value2;
                                tmpdata.Add(Convert.ToString(obj2));
                            }
                            else
                            {
                                flag = true;
                                break;
                            }

                            column++;
                        }

                        if (flag)
                        {
                            break;
                        }
                        tmpdata.Add(Speeddata[count]);
                        
                        Tabledata.Add(tmpdata);
                        count++;
                    }

                    if (flag)
                    {
                        break;
                    }
                    // number changes only after all speeds are done, so the table has one group of
                    // rows per filled sheet row.
                    number++;
                }
            }
            catch
            {
                ExcelApp.Quit();
                return false;
            }
            ExcelApp.Quit();
            
            // The grid is refreshed only on success. When an error is caught, the Tabledata built
            // so far is not shown.
            debugForm.Display_dataGridView(Tabledata);            
            return true;
        }

        /// <summary>
        /// Writes count entries of Exceldata as 16-bit words into a 4 KiB memory window and waits
        /// on a status register as it goes. The value it writes to dataadd_norm combines a speed
        /// field with a counter that moves forward each time the window is filled again. Addresses
        /// and that value are sent as decimal text, because uint.ToString gives decimal.
        /// </summary>
        private void sendExceldata(int count)
        {
            uint startflag = 0x01;
            uint dataadd = 0x03000000;
            uint dataadd_norm = 0x03001000;
            uint readadd;
            uint readcmp;
            uint value;
            uint c_address;
            int speed = 1;
            int iCount = 1;
            uint datamod;
            Stopwatch sw = new Stopwatch();
            Stopwatch sw2 = new Stopwatch();

            
            // The form's mode selects between two window pairs. Each pair has a data window, a
            // window for the control word, and a status register in the other pair's range.
            if (debugForm.Modecheck())
            {
                dataadd = 0x03000000;
                dataadd_norm = 0x03001000;
                readadd = 0x0300300A;
            }
            else
            {
                dataadd = 0x03002000;
                dataadd_norm = 0x03003000;
                readadd = 0x0300100A;
            }

            // Startcheck returns a speed code from 0 to 3. Each code sets a field at bit 19 of
            // startflag, and that field ends up at bit 11 after the shift by 8. Any other code
            // leaves the field at zero.
            speed = (debugForm.Startcheck());
            switch (speed)
            {
                case 1:
                    startflag += 0x80000;
                    break;
                case 2:
                    startflag += 0x100000;
                    break;
                case 3:
                    startflag += 0x180000;
                    break;
                case 0:
                    break;
            }
            // Example: with speed 2, startflag is 0x100001, so 0x1000 is written, which is sent as
            // "4096".
            datamod = startflag >> 8;
            Write("16", dataadd_norm.ToString(), datamod.ToString(), false);

            for (iCount = 1; iCount <= count; iCount++)
            {
                Write("16", dataadd.ToString(), Exceldata[iCount - 1], false);

                // startflag goes up by 2 for each word. After the 2048 words of one window it has
                // grown by 0x1000, so the value written after the shift grows by 16 for each
                // window.
                startflag += 0x02;

                value = dataadd & 0x111;
                if (value == 0)
                {
                    while (true)
                    {
                        sw.Restart();
                        // This waits with no timeout until bit 0x80 of the 8-bit status register
                        // is set, reading every 10 ms. An empty reply is not parsed and simply
                        // triggers another read.
                        Read("8", readadd.ToString(), false);
                        if (Program.form_intf.rcvMsg != "")
                        {
                            readcmp = Convert.ToUInt16(Program.form_intf.rcvMsg, 16);
                            readcmp &= 0x80;
                            if (readcmp == 0x80)
                            {
                                sw.Stop();
                                break;
                            }
                        }
                        System.Threading.Thread.Sleep(10);
                    }
                }

                c_address = dataadd & 0xFF;
                // 0x...FFE is the last 16-bit slot of a window. After writing it, the updated
                // control word is sent and writing starts again at the window base. With speed 0,
                // the first time this happens startflag is 0x1001, so 16 is written.
                if ((dataadd == 0x03000FFE) || (dataadd == 0x03002FFE))
                {
                    datamod = startflag >> 8;
                    Write("16", dataadd_norm.ToString(), datamod.ToString(), false);


                    if (debugForm.Modecheck())
                    {
                        dataadd = 0x03000000;
                    }
                    else
                    {
                        dataadd = 0x03002000;
                    }
                }
                else
                {
                    // At the last slot of each 256-byte block, which comes every 128 words,
                    // writing pauses until the status bit 0x80 is set, reading every 1 ms.
                    if (c_address == 0xFE)
                    {
                        sw2.Restart();
                        while (true)
                        {
                            Read("8", readadd.ToString(), false);
                            if (Program.form_intf.rcvMsg != "")
                            {
                                readcmp = Convert.ToUInt16(Program.form_intf.rcvMsg, 16);
                                readcmp &= 0x80;
                                if (readcmp == 0x80)
                                {
                                    sw2.Stop();
                                    break;
                                }
                            }
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    dataadd += 2;
                }
                if (iCount % 100 == 0)
                {
                    debugForm.Progress_Invoke(iCount);
                }
            }
            // The final progress update covers counts that are not a multiple of 100. iCount has
            // gone one past the last entry, so 1 is subtracted.
            debugForm.Progress_Invoke(iCount - 1);

        }

        /// <summary>
        /// Reads one 2048-word window of waveform memory back into a timestamped CSV, writing one
        /// decimal value per line. num selects the window through the same control register that
        /// sendExceldata writes.
        /// </summary>
        public void OutputCSV_FPGA(int num, string path)
        {
            uint readadd = 0;
            uint datareadadd = 0;
            uint data = 0;
            uint readnumdata;
            string sdata = "";

            if (debugForm.Modecheck())
            {
                readadd = 0x03000000;
                datareadadd = 0x03001000;
            }
            else
            {
                readadd = 0x03002000;
                datareadadd = 0x03003000;
            }

            // Equals num × 16. For example, num 3 gives 48, matching the amount the control word
            // advances for each window in sendExceldata.
            readnumdata = (uint)(num * 4096) >> 8;
            Write("16", datareadadd.ToString(), readnumdata.ToString(), false);

            if (OpenFile(path,"time"))
            {
                // 2048 reads of 16 bits, two bytes apart, cover the whole 4 KiB window.
                for (int iCount = 1; iCount <= 2048; iCount++)
                {
                    Read("16", readadd.ToString(), false);
                    data = Convert.ToUInt16(Program.form_intf.rcvMsg, 16);
                    sdata = data.ToString();
                    OutputStreamLine(sdata);
                    readadd += 2;
                }

                CloseStream();
            }
        }

        /// <summary>
        /// Appends the reply to any command to path\filename.txt, using the long timeout. A failed
        /// query closes the file, shows a communication-error box and returns false, after the file
        /// has already been created.
        /// </summary>
        public bool OutputAnyCommand(string path, string filename, string command)
        {
            if (OpenFile_txt(path, filename,true))
            {
                if (Program.form_intf.SendQueryMsg(command, Communication.Communication.LONG_TIMEOUT, false, false))
                {
                    OutputStreamLine(Program.form_intf.rcvMsg);
                    CloseStream();
                }
                else
                {
                    CloseStream();
                    MessageBox.Show("通信エラー");
                    return false;
                } 
            }
            return true;
        }

        /// <summary>
        /// Dumps the paged memory range from 0x04023000 up to and including 0x04101ffc into a text
        /// file, with one 32-bit reply per line. It returns false when the page write fails or a
        /// reply comes back empty.
        /// </summary>
        public bool OutputFPGAVup(string path, string failname)
        { 
            List<string> outdata = new List<string>();
            int count = 0;

            uint addr = 0x04023000;
            bool flag = true;

            if (OpenFile_txt(path, failname, false))
            {
                do
                {
                    UInt16 dataset;
                    // Selects the 4 KiB page holding addr by writing bits 12 to 23 shifted right
                    // by 8. For 0x04023000 this gives 0x230, which is sent as "560".
                    dataset = (UInt16)((addr & 0xFFF000) >> 8);
                    if (!Write("16", "0x04001000", dataset.ToString(), false))
                    {
                        CloseStream();
                        return false;
                    }

                    // i walks the fixed 4 KiB window while addr tracks the real address. Because
                    // the start address is page-aligned, both reach the end of a page together.
                    uint i = 0x04000000;
                    do
                    {
                        //読み込み
                        Read("32", i.ToString(), false);
                        if (Program.form_intf.rcvMsg == "")
                        {
                            flag = false;
                            break;
                        }

                        OutputStreamLine(Program.form_intf.rcvMsg);
                        count++;

                        // The final address is written to the file before the loop stops, so it is
                        // included in the dump.
                        if (addr == 0x04101ffc)
                        {
                            break;
                        }
                        i += 4;
                        addr += 4;
                        if (count % 1000 == 0)
                        {
                            debugForm.disp_Invoke(count);
                        }

                    } while ((i <= 0x04000FFF));
                    debugForm.disp_Invoke(count);

                } while ((addr != 0x04101ffc) && (flag != false));
            }
            // Runs even when the file could not be opened, which OpenFile_txt reports only by
            // throwing.
            CloseStream();

            return flag;
        }
        
        /// <summary>
        /// Writes Exceldata in the same page and window layout that OutputFPGAVup reads. It uses
        /// one line per 32-bit word and needs at least 228351 lines; with fewer, or at the first
        /// failed write, it returns false.
        /// </summary>
        public bool sendFPGAVupData(int count)
        {
            uint addr = 0x04023000;
            UInt16 dataset;
            int iCount = 0;
            bool flag = false;

            // Uses the same page and window walk as OutputFPGAVup, across pages 0x023 to 0x101:
            // 223 pages of 1024 words, or 228352 writes, with the final address included.
            do
            {
                dataset = (UInt16)((addr & 0xFFF000) >> 8);
                if (!Write("16", "0x04001000", dataset.ToString(), false))
                {
                    return false;
                }

                uint i = 0x04000000;
                do
                {
                    // A file shorter than the image cannot be written whole.
                    if (iCount >= count)
                    {
                        return false;
                    }
                    if (!Write("32", i.ToString(), Exceldata[iCount], false))
                    {
                        return false;
                    }

                    iCount++;
                    if (iCount % 1000 == 0)
                    {
                        debugForm.disp_Invoke(iCount);
                    }
                    if (addr == 0x04101ffc)
                    {
                        break;
                    }
                    i += 4;
                    addr += 4;

                } while ((i <= 0x04000FFF));
                debugForm.disp_Invoke(iCount);

            } while (addr != 0x04101ffc);
            
            flag = true;
            return flag;
        }
        
        /// <summary>
        /// Polls the status word at 0x04008008 until its low two bits are clear, reading every 1
        /// ms. It then reads the word again and returns true only if bit 0x10 is set. An empty
        /// reply on either read returns false.
        /// </summary>
        private bool checkErase()
        {
            uint data;
            uint value = 0x03;
            uint DONTBIT = 0x10;

            while (true)
            {
                Read("32", "0x04008008", false);
                if (Program.form_intf.rcvMsg == "")
                {
                    return false;
                }
                data = Convert.ToUInt32(Program.form_intf.rcvMsg, 16);
                data &= value;
                if (data == 0)
                {
                    Read("32", "0x04008008", false);
                    if (Program.form_intf.rcvMsg == "")
                    {
                        return false;
                    }
                    data = Convert.ToUInt32(Program.form_intf.rcvMsg, 16);
                    data &= DONTBIT;
                    if (data == DONTBIT)
                    {
                        break;
                    }
                    else
                    {
                        return false;
                    }
                }
                System.Threading.Thread.Sleep(1);
            }
            
            return true;
        }

        /// <summary>
        /// Polls the status word at 0x04008008 until its low two bits are clear, with no delay
        /// between reads and no limit on how many it makes.
        /// </summary>
        private void checkIdle()
        {
            uint data;
            uint value = 0x03;

            do
            {
                Read("32", "0x04008008", false);
                // This parses the reply with no check for an empty string, so an empty reply
                // throws from Convert.
                data = Convert.ToUInt32(Program.form_intf.rcvMsg, 16);
                data &= value;
            } while (data != 0);
        }
    }
}
