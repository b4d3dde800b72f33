// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel), used where Excel cannot be had.
// It declares only the members that CheReAd calls: a workbook is made from an existing template file,
// the cells written are kept, and when the visible sheet is auto-fitted it is printed to standard
// output as tab-separated rows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlReferenceStyle { xlA1 = 1 }

    public class ApplicationClass
    {
        public ApplicationClass() { Workbooks = new Workbooks(this); }
        public XlReferenceStyle ReferenceStyle { get; set; } = XlReferenceStyle.xlA1;
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; }
        /// <summary>
        /// Excel's Quit ends the Excel application, but here it only clears Visible, so a later
        /// AutoFit prints nothing.
        /// </summary>
        public void Quit() { Visible = false; }
    }

    public class Workbooks
    {
        private readonly ApplicationClass app;
        internal Workbooks(ApplicationClass app) { this.app = app; }

        public Workbook Add(object Template)
        {
            string path = Template.ToString().Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
                throw new COMException("Sorry, we couldn't find " + Template + ". Is it possible it was moved, renamed or deleted?", unchecked((int)0x800A03EC));
            return new Workbook(app);
        }
    }

    public class Workbook
    {
        private readonly Worksheet[] sheets;
        internal Workbook(ApplicationClass app) { sheets = new[] { new Worksheet(app) }; }
        public Sheets Worksheets { get { return new Sheets(sheets); } }
    }

    public class Sheets
    {
        private readonly Worksheet[] sheets;
        internal Sheets(Worksheet[] sheets) { this.sheets = sheets; }
        /// <summary>
        /// Only an integer index works here, and a sheet name throws InvalidCastException, whereas
        /// Excel also accepts a worksheet's name.
        /// </summary>
        public object this[object Index] { get { return sheets[(int)Index - 1]; } }
    }

    public class Worksheet
    {
        internal readonly ApplicationClass App;
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> Values = new SortedDictionary<int, SortedDictionary<int, object>>();
        internal Worksheet(ApplicationClass app) { App = app; Cells = new Range(this, 0, 0); Columns = new Range(this, 0, 0); }
        public Range Cells { get; }
        public Range Columns { get; }

        internal void Print()
        {
            int lastColumn = 0, lastRow = 0;
            foreach (var row in Values)
            {
                lastRow = row.Key;
                foreach (int column in row.Value.Keys) lastColumn = Math.Max(lastColumn, column);
            }
            for (int r = 1; r <= lastRow; r++)
            {
                var line = new StringBuilder();
                for (int c = 1; c <= lastColumn; c++)
                {
                    object value = null;
                    if (c > 1) line.Append('\t');
                    if (Values.ContainsKey(r) && Values[r].TryGetValue(c, out value)) line.Append(value);
                }
                Console.WriteLine(line);
            }
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row, column;
        internal Range(Worksheet sheet, int row, int column) { this.sheet = sheet; this.row = row; this.column = column; }

        public object this[object RowIndex, object ColumnIndex] { get { return new Range(sheet, (int)RowIndex, (int)ColumnIndex); } }
        /// <summary>
        /// Excel gives the whole column that holds the range, but here the same range comes back,
        /// so EntireColumn.AutoFit acts like AutoFit on the range itself.
        /// </summary>
        public Range EntireColumn { get { return this; } }

        public object Value2
        {
            set
            {
                if (!sheet.Values.ContainsKey(row)) sheet.Values[row] = new SortedDictionary<int, object>();
                sheet.Values[row][column] = value;
            }
        }

        public object AutoFit()
        {
            if (sheet.App.Visible) sheet.Print();
            return true;
        }
    }
}
