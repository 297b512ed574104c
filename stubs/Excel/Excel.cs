// Stand-in for the Office Excel interop assembly (Microsoft.Office.Interop.Excel): only the
// members that Form2's Excel import (button38/button39) calls. It reads the workbook's files
// with ExcelDataReader (xlsx and xls); Excel itself is not needed. Read only.
using System;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Reads every sheet of the workbook into memory when it is opened and answers the cell, range
    /// and count queries from those rows. Quit and Close do nothing in this stub, unlike Excel,
    /// which ends the application or closes the workbook.
    /// </summary>
    public enum XlPlatform
    {
        xlMacintosh = 1,
        xlWindows = 2,
        xlMSDOS = 3
    }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        // The arguments after Filename are Excel's open options; a read-only reader needs none of them.
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            var sheets = new List<Worksheet>();
            using (var stream = File.Open(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                        {
                            object v = reader.GetValue(i);
                            // Excel gives every number as a double.
                            if (v != null && !(v is double) && !(v is string) && !(v is bool) && !(v is DateTime) && !(v is TimeSpan))
                                v = Convert.ToDouble(v);
                            row[i] = v;
                        }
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
        public Sheets Sheets { get; }

        internal Workbook(List<Worksheet> sheets)
        {
            Sheets = new Sheets(sheets);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> list;

        internal Sheets(List<Worksheet> list)
        {
            this.list = list;
        }

        // 1-based, as in Excel.
        public object this[object Index]
        {
            // The index is converted to an int, so a sheet name throws in this stub, unlike Excel,
            // which also accepts a sheet's name.
            get { return list[Convert.ToInt32(Index) - 1]; }
        }
    }

    public class Worksheet
    {
        internal readonly List<object[]> rows;

        internal Worksheet(List<object[]> rows)
        {
            this.rows = rows;
        }

        // Value of the cell at 1-based row and column; null when empty.
        internal object Value(int row, int column)
        {
            if (row < 1 || row > rows.Count || column < 1 || column > rows[row - 1].Length)
                return null;
            return rows[row - 1][column - 1];
        }

        public Range Cells
        {
            get { return new Range(this, 1, 1, 1048576, 16384); }
        }

        // From the first to the last cell that holds a value.
        public Range UsedRange
        {
            get
            {
                int r1 = 0, c1 = 0, r2 = 0, c2 = 0;
                for (int r = 1; r <= rows.Count; r++)
                    for (int c = 1; c <= rows[r - 1].Length; c++)
                        if (Value(r, c) != null)
                        {
                            if (r1 == 0) r1 = r;
                            r2 = r;
                            if (c1 == 0 || c < c1) c1 = c;
                            if (c > c2) c2 = c;
                        }
                if (r1 == 0)
                    return new Range(this, 1, 1, 1, 1);
                return new Range(this, r1, c1, r2 - r1 + 1, c2 - c1 + 1);
            }
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row, column, rowCount, columnCount, count;

        internal Range(Worksheet sheet, int row, int column, int rowCount, int columnCount, int count = -1)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
            this.rowCount = rowCount;
            this.columnCount = columnCount;
            this.count = count;
        }

        public int Count
        {
            get { return count < 0 ? rowCount * columnCount : count; }
        }

        public Range Rows
        {
            get { return new Range(sheet, row, column, rowCount, columnCount, rowCount); }
        }

        public Range Columns
        {
            get { return new Range(sheet, row, column, rowCount, columnCount, columnCount); }
        }

        // One cell, 1-based and relative to the range's upper-left cell.
        public Range this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1, 1, 1); }
        }

        // The value of the range's upper-left cell (the callers read single cells).
        public object get_Value(object RangeValueDataType = null)
        {
            return sheet.Value(row, column);
        }
    }
}
