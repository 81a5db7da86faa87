// Stand-in for Microsoft.Office.Interop.Excel (Excel is a Windows host program that can't run here): reads the saved workbook with ExcelDataReader.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; private set; }

        /// <summary>
        /// Does nothing here; the real call shuts down the Excel application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename)
        {
            var rows = new List<object[]>();
            using (var stream = File.Open(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (var reader = ExcelReaderFactory.CreateReader(stream))
                {
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                        {
                            row[i] = reader.GetValue(i);
                        }
                        rows.Add(row);
                    }
                }
            }
            while (rows.Count > 0 && rows[rows.Count - 1].All(v => v == null || v is DBNull))
            {
                rows.RemoveAt(rows.Count - 1);
            }
            return new Workbook(new Worksheet(rows));
        }
    }

    public class Workbook
    {
        public Workbook(Worksheet activeSheet)
        {
            ActiveSheet = activeSheet;
        }

        public Worksheet ActiveSheet { get; private set; }
    }

    public class Worksheet
    {
        private readonly List<object[]> _rows;

        public Worksheet(List<object[]> rows)
        {
            _rows = rows;
        }

        public Range UsedRange
        {
            // Always starts at A1, while Excel's UsedRange starts at the first used cell.
            get { return new Range(_rows, 1, 1, _rows.Count, _rows.Count == 0 ? 0 : _rows.Max(r => r.Length)); }
        }
    }

    public class Range
    {
        private readonly List<object[]> _rows;
        private readonly int _firstRow;
        private readonly int _firstColumn;
        private readonly int _rowCount;
        private readonly int _columnCount;

        public Range(List<object[]> rows, int firstRow, int firstColumn, int rowCount, int columnCount)
        {
            _rows = rows;
            _firstRow = firstRow;
            _firstColumn = firstColumn;
            _rowCount = rowCount;
            _columnCount = columnCount;
        }

        public Range Rows
        {
            get { return new Range(_rows, _firstRow, _firstColumn, _rowCount, 1); }
        }

        public Range Cells
        {
            get { return this; }
        }

        public int Count
        {
            get { return _rowCount * _columnCount; }
        }

        public Range this[int RowIndex, int ColumnIndex]
        {
            get { return new Range(_rows, _firstRow + RowIndex - 1, _firstColumn + ColumnIndex - 1, 1, 1); }
        }

        /// <summary>
        /// Gives only the top-left cell; Excel returns a two-dimensional array for a multi-cell
        /// range.
        /// </summary>
        public object Value2
        {
            get
            {
                var row = _firstRow - 1;
                var column = _firstColumn - 1;
                if (row >= _rows.Count || column >= _rows[row].Length || _rows[row][column] is DBNull)
                {
                    return null;
                }
                return _rows[row][column];
            }
        }

        /// <summary>
        /// Formats the raw value with the current culture instead of using the cell's displayed
        /// number format as Excel does.
        /// </summary>
        public string Text
        {
            get { return Convert.ToString(Value2, CultureInfo.CurrentCulture) ?? ""; }
        }
    }
}
