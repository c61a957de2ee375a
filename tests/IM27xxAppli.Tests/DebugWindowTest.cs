using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static IM27xxAppli.Tests.MeterFixture;

namespace IM27xxAppli.Tests
{
    public class DebugWindowTest
    {
        /// <summary>Opens the debug window from the menu, runs body on it and closes it.</summary>
        static void OnDebugWindow(Form_Main m, System.Action<Form_Debug> body)
        {
            // Files go to a folder chosen before; the default, the program's folder, is not the tests'.
            Properties.Settings.Default.outputPath = Path.GetTempPath();
            // The menu item must be disabled while the window is open and enabled again after it
            // closes; both are checked around body.
            ToolStripMenuItem item = Field<ToolStripMenuItem>(m, "debugWindowToolStripMenuItem");
            item.PerformClick();
            // Single fails if the click opened no window or more than one.
            Form_Debug debug = Application.OpenForms.OfType<Form_Debug>().Single();
            try
            {
                Assert.False(item.Enabled);
                body(debug);
            }
            finally
            {
                // Closed in finally so a failed assertion does not leave the window open.
                debug.Close();
            }
            Assert.True(item.Enabled);
        }

        [Fact]
        public void RegisterWriteAndReadRoundTrip()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.OnMainScreen(m => OnDebugWindow(m, d =>
                {
                    Tab(d, "tabPageDebug2");
                    Field<ComboBox>(d, "comboBox2").Text = "16";
                    // The write goes to address 0x02000024 with data 0x1234; the read then uses
                    // the separate read combos for the same address.
                    Field<ComboBox>(d, "comboBox4").Text = "0x02000024";
                    Field<ComboBox>(d, "comboBox6").Text = "0x1234";
                    Field<Button>(d, "buttonDebug2Write").PerformClick();
                    Field<ComboBox>(d, "comboBox3").Text = "16";
                    Field<ComboBox>(d, "comboBox5").Text = "0x02000024";
                    Field<Button>(d, "buttonDebug2Read").PerformClick();
                    // The log must end with the value read back after "<<".
                    Assert.EndsWith("<<0x1234\r\n", Field<TextBox>(d, "textBoxDebug2Log").Text);
                }));
                Assert.Equal(0x1234u, fx.Meter.Registers[0x02000024]);
            }
        }

        [Fact]
        public void TheWaveViewerReadsAndDrawsTheWave()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.OnMainScreen(m => OnDebugWindow(m, d =>
                {
                    Tab(d, "tabPageWaveViewer");
                    Field<NumericUpDown>(d, "Nud_waveviewer_mem_length").Value = 64;
                    Field<NumericUpDown>(d, "Nud_waveviewer_times").Value = 1;
                    Field<NumericUpDown>(d, "Nud_waveviewer_interval").Value = 100;
                    Field<RadioButton>(d, "Rb_waveviewer_ch1").Checked = true;
                    Field<RadioButton>(d, "Rb_waveviewer_adc1").Checked = true;
                    Field<Button>(d, "button_waveviewer_start").PerformClick();
                    // The start button turning enabled again marks the end of the run.
                    Assert.True(Pump(() => Field<Button>(d, "button_waveviewer_start").Enabled));
                    Assert.Empty(fx.Boxes);
                    var points = Field<System.Windows.Forms.DataVisualization.Charting.Chart>(d, "chart_waveADC").Series["graph"].Points;
                    // One point per sample: the memory length set to 64 above.
                    Assert.Equal(64, points.Count);
                    // The stand-in's wave: 5 periods of 2000 counts, read back as four times the sample.
                    Assert.Equal(8000, points.Max(p => p.YValues[0]), 0);
                }));
                Assert.Empty(fx.Boxes);
            }
        }

        [Fact]
        public void TheVariationTableIsReadFromAnXlsxDroppedOnTheTab()
        {
            // The workbook is written before the fixture starts and deleted after it is disposed.
            string path = VariationTable();
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.OnMainScreen(m => OnDebugWindow(m, d =>
                {
                    // The tab must accept drops for the handler to be reachable by a user.
                    Assert.True(Field<TabPage>(d, "tabPageDebug5").AllowDrop);
                    DropFile(d, path);
                    Assert.True(Pump(() => fx.Boxes.Count == 0, 300));
                    DataGridView grid = Field<DataGridView>(d, "dataGridView2");
                    // Two speeds times two table rows give four grid rows: 1000 with FAST, 1000
                    // with SLOW, then 1000000 with FAST and with SLOW.
                    Assert.Equal("1000", grid.Rows[0].Cells[1].Value);
                    // Each table row (columns E to H) is taken once for every speed in column B.
                    Assert.Equal("FAST", grid.Rows[0].Cells[4].Value);
                    Assert.Equal("SLOW", grid.Rows[1].Cells[4].Value);
                    Assert.Equal("1000000", grid.Rows[2].Cells[1].Value);

                    // A table with no speed in column B makes no row.
                    WriteXlsx(path, new[] { new[] { "No", "Speed", "", "", "Freq", "Range", "Range2", "Level" },
                                            new[] { "1", "", "", "", "1000", "3", "4", "1.0" } });
                    // The drop runs on the thread pool so this thread can keep pumping while the
                    // handler works.
                    System.Threading.Tasks.Task drop = System.Threading.Tasks.Task.Run(() => DropFile(d, path));
                    Assert.True(Pump(() => drop.IsCompleted));
                    // Counts only real rows, not the grid's placeholder row for new entries.
                    Assert.Equal(0, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                }));
                // An empty result shows no message box.
                Assert.Empty(fx.Boxes);
            }
            File.Delete(path);
        }

        [Fact]
        public void AnIntervalReadGoesOnPastAReplyThatDoesNotCome()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.OnMainScreen(m => OnDebugWindow(m, d =>
                {
                    Tab(d, "tabPage_intervalRead");
                    Field<NumericUpDown>(d, "Nud_intervalReadIntervalTimes").Value = 2;
                    Field<NumericUpDown>(d, "Nud_intervalReadIntervalMilli").Value = 10;
                    Field<CheckBox>(d, "checkBox_redraw").Checked = true;
                    // The first reading waits for an external trigger that does not come, and times out.
                    fx.Meter.Set("TRIG:SOUR", "EXTERNAL");
                    Field<Button>(d, "button_intervalreadStart").PerformClick();
                    Assert.True(Pump(() => Field<Label>(d, "label_progress").Text == "2/2" && Field<GroupBox>(d, "Gbx_intervalRead_ch").Enabled));
                }));
            }
        }

        [Fact]
        public void AFirmwareFileShorterThanTheImageIsAWriteError()
        {
            string path = Path.Combine(Path.GetTempPath(), "fpga.csv");
            // Ten zero words, which is too short for the image the handler expects.
            File.WriteAllLines(path, Enumerable.Repeat("0x00000000", 10));
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.OnMainScreen(m => OnDebugWindow(m, d =>
                {
                    // The FPGA tab has its own page and handler, unlike DropFile's defaults.
                    DropFile(Tab(d, "tabPageFPGA_VUP"), path, "tabPageFPGA_VUP", "tabPageFPGA_VUP_DragDrop_1");
                    // Waits for the write-error box and for the settings tabs to be enabled again.
                    Assert.True(Pump(() => fx.Boxes.Contains("書き込みエラー") && Field<TabControl>(d, "tabControlSetting").Enabled));
                }));
            }
            File.Delete(path);
        }

        [Fact]
        public void TheVariationTestSetsEachRowsRange()
        {
            string path = VariationTable();
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.OnMainScreen(m => OnDebugWindow(m, d =>
                {
                    DropFile(Tab(d, "tabPageDebug5"), path);
                    Field<NumericUpDown>(d, "numericUpDownDebug5Num").Value = 1;
                    Field<TextBox>(d, "textBoxDebug5Command").Text = "FREQ?";
                    Field<Button>(d, "buttonDebug5Start").PerformClick();
                }));
                // The last box must be the text that marks the end of the test run.
                Assert.Equal("試験終了しました", fx.Boxes.Last());
                // Rows are processed in table order. The Range2 values 4 and 6, not the Range
                // values 3 and 5, are sent, each four times.
                Assert.Equal(new[] { "RANG 4", "RANG 4", "RANG 4", "RANG 4", "RANG 6", "RANG 6", "RANG 6", "RANG 6" }, fx.Meter.Log.Where(l => l.StartsWith("RANG ")));
            }
            File.Delete(path);
        }

        /// <summary>Two speeds and two rows of frequency, range, range 2 and level (the DUT).</summary>
        static string VariationTable()
        {
            // The file name is fixed, so each call overwrites it; WriteXlsx deletes the file
            // first.
            string path = Path.Combine(Path.GetTempPath(), "variation.xlsx");
            // Columns A to H. The empty C and D entries produce no cells.
            WriteXlsx(path, new[] { new[] { "No", "Speed", "", "", "Freq", "Range", "Range2", "Level" },
                                    new[] { "1", "FAST", "", "", "1000", "3", "4", "1.0" },
                                    new[] { "2", "SLOW", "", "", "1000000", "5", "6", "0.5" } });
            return path;
        }

        [Fact]
        public void EachReadingOfTheMainScreenFeedsTheFactTrace()
        {
            using (MeterFixture fx = new MeterFixture("IM2706"))
            {
                fx.OnMainScreen(m => OnDebugWindow(m, d =>
                {
                    Field<CheckBox>(d, "ChkBx_DrawDataGrid").Checked = true;
                    // Each trigger press takes one reading, and the reading must appear in the
                    // open debug window's fact trace.
                    m.buttonTrigger.PerformClick();
                    Assert.True(Pump(() => Field<Label>(d, "label113").Text == "データ数：1"));
                    Assert.Equal("0", Field<TextBox>(d, "Txbx_factTrace_status_ch1").Text);
                    m.buttonTrigger.PerformClick();
                    Assert.True(Pump(() => Field<Label>(d, "label113").Text == "データ数：2"));
                    // Two readings give two rows in the trace grid.
                    Assert.Equal(2, Field<DataGridView>(d, "Dgv_factTrace").Rows.Count);
                }));
            }
        }

        static void DropFile(Form_Debug d, string path, string page = "tabPageDebug5", string handler = "tabPageDebug5_DragDrop")
        {
            // The file path goes in a string array under the FileDrop format, which is how a
            // dropped file arrives.
            DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move);
            // The handler is private, so it is found by name and called with the tab page as
            // sender.
            typeof(Form_Debug).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(d, new object[] { Field<TabPage>(d, page), drop });
        }

        /// <summary>A one-sheet workbook of inline strings, as Excel stores it.</summary>
        static void WriteXlsx(string path, string[][] rows)
        {
            // ZipArchiveMode.Create refuses an existing file, so any earlier copy is removed
            // first.
            File.Delete(path);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                void Part(string name, string xml)
                {
                    // Each part is written as UTF-8 without a byte-order mark.
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false))) w.Write(xml);
                }
                const string ns = "http://schemas.openxmlformats.org/";
                // Content types, package and workbook relationships, the workbook and one sheet:
                // the parts a reader follows to reach sheet1.xml.
                Part("[Content_Types].xml", "<?xml version=\"1.0\"?><Types xmlns=\"" + ns + "package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Part("_rels/.rels", "<?xml version=\"1.0\"?><Relationships xmlns=\"" + ns + "package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + ns + "officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Part("xl/workbook.xml", "<?xml version=\"1.0\"?><workbook xmlns=\"" + ns + "spreadsheetml/2006/main\" xmlns:r=\"" + ns + "officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Part("xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\"?><Relationships xmlns=\"" + ns + "package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + ns + "officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                StringBuilder sheet = new StringBuilder("<?xml version=\"1.0\"?><worksheet xmlns=\"" + ns + "spreadsheetml/2006/main\"><sheetData>");
                for (int r = 0; r < rows.Length; r++)
                {
                    // Spreadsheet rows are numbered from 1.
                    sheet.Append("<row r=\"" + (r + 1) + "\">");
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        // An empty value produces no cell at all. This is how the speedless table
                        // leaves column B blank.
                        if (rows[r][c] == "") continue;
                        // The column letter is 'A' plus the index, which covers A to Z only. For
                        // example, c = 4 in row index 1 gives cell E2.
                        sheet.Append("<c r=\"" + (char)('A' + c) + (r + 1) + "\" t=\"inlineStr\"><is><t>" + rows[r][c] + "</t></is></c>");
                    }
                    sheet.Append("</row>");
                }
                // The sheet is closed off and written as the last part.
                Part("xl/worksheets/sheet1.xml", sheet.Append("</sheetData></worksheet>").ToString());
            }
        }
    }
}
