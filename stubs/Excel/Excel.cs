// Stand-in for Microsoft Excel's automation interface (Microsoft.Office.Interop.Excel), a host
// program that this machine lacks. It has only the members Debug.cs calls, and reads the first
// sheet of a real .xlsx or .xls workbook through ExcelDataReader; cells are 1-based as in Excel.
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            List<Worksheet> sheets = new List<Worksheet>();
            using (FileStream stream = File.Open(Filename, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++) row[i] = reader.GetValue(i);
                        rows.Add(row);
                    }
                    sheets.Add(new Worksheet(rows));
                } while (reader.NextResult());
            }
            return new Workbook(sheets);
        }
    }

    public class Workbook
    {
        public readonly Sheets Sheets;
        internal Workbook(List<Worksheet> sheets) { Sheets = new Sheets(sheets); }
    }

    public class Sheets
    {
        private readonly List<Worksheet> sheets;
        internal Sheets(List<Worksheet> sheets) { this.sheets = sheets; }
        public object this[object index] { get { return sheets[(int)index - 1]; } }
    }

    public class Worksheet
    {
        public readonly Range Cells;
        internal Worksheet(List<object[]> rows) { Cells = new Range(rows, 0, 0); }
        public void Select(object Replace) { }
    }

    public class Range
    {
        private readonly List<object[]> rows;
        private readonly int row, column;
        internal Range(List<object[]> rows, int row, int column) { this.rows = rows; this.row = row; this.column = column; }

        public Range this[int RowIndex, int ColumnIndex] { get { return new Range(rows, RowIndex, ColumnIndex); } }

        /// <summary>The cell's value; null for an empty cell or one outside the sheet.</summary>
        public object Value2
        {
            get
            {
                if (row < 1 || row > rows.Count || column < 1 || column > rows[row - 1].Length) return null;
                object v = rows[row - 1][column - 1];
                return v is System.DBNull ? null : v;
            }
        }
    }
}
