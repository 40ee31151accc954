// Stand-in for Microsoft.Office.Interop.Excel: Excel is a host program that is not here. It holds
// only what DataFlowAnalyse calls. A workbook keeps its cell values; Save and SaveCopyAs write the
// used cells as tab-separated text, one row a line (a cell holding a tab, a line break or a quote
// is quoted as Excel's own tab-separated text does), and Workbooks.Open reads such a file back.
// Formatting calls are accepted and change nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
    public enum XlHAlign { xlHAlignCenter = -4108 }
    public enum XlVAlign { xlVAlignBottom = -4107 }
    public enum XlLineStyle { xlContinuous = 1, xlDash = -4115 }
    public enum XlBorderWeight { xlThin = 2 }
    public enum XlColorIndex { xlColorIndexAutomatic = -4105 }
    public enum XlBordersIndex { xlInsideVertical = 11, xlInsideHorizontal = 12 }

    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public bool Visible
        {
            set { }
        }

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add(object Template)
        {
            return new Workbook(null);
        }

        /// <summary>
        /// Opens a file written by Save or SaveCopyAs; the other arguments are ignored.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format,
            object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin,
            object Delimiter, object Editable, object Notify, object Converter, object AddToMru,
            object Local, object CorruptLoad)
        {
            Workbook book = new Workbook(Path.GetFullPath(Filename));
            ((Worksheet)book.Worksheets[1]).ReadFrom(Filename);
            return book;
        }
    }

    public class Sheets
    {
        private readonly Worksheet sheet = new Worksheet();

        /// <summary>
        /// A workbook here has one sheet, number 1.
        /// </summary>
        public object this[object Index]
        {
            get { return sheet; }
        }
    }

    public class Workbook
    {
        private readonly string fullName;
        private readonly Sheets worksheets = new Sheets();

        internal Workbook(string fullName)
        {
            this.fullName = fullName;
        }

        public Sheets Worksheets
        {
            get { return worksheets; }
        }

        public bool Saved
        {
            set { }
        }

        /// <summary>
        /// Writes the workbook back to the file it was opened from.
        /// </summary>
        public void Save()
        {
            SaveCopyAs(fullName);
        }

        public void SaveCopyAs(object Filename)
        {
            ((Worksheet)worksheets[1]).WriteTo((string)Filename);
        }
    }

    public class Worksheet
    {
        private readonly Dictionary<long, object> values = new Dictionary<long, object>();
        private int lastRow;
        private int lastColumn;

        public Range Cells
        {
            get { return new Range(this, 1, 1, 1048576, 16384); }
        }

        /// <summary>
        /// From A1 to the last row and column that hold a value; one cell in an empty sheet.
        /// </summary>
        public Range UsedRange
        {
            get { return new Range(this, 1, 1, Math.Max(lastRow, 1), Math.Max(lastColumn, 1)); }
        }

        /// <summary>
        /// Cell1 and Cell2 are cells (Range) or names such as "A2"; Cell2 may be missing.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            Range first = ToRange(Cell1);
            Range last = (Cell2 is Range || Cell2 is string) ? ToRange(Cell2) : first;
            return new Range(this, first.Row, first.Column, last.LastRow, last.LastColumn);
        }

        private Range ToRange(object cell)
        {
            Range range = cell as Range;
            if (range != null)
            {
                return range;
            }
            string name = ((string)cell).ToUpperInvariant();
            int column = 0;
            int i = 0;
            for (; i < name.Length && name[i] >= 'A' && name[i] <= 'Z'; i++)
            {
                column = column * 26 + (name[i] - 'A' + 1);
            }
            int row = int.Parse(name.Substring(i));
            return new Range(this, row, column, row, column);
        }

        // A sheet has at most 16384 columns.
        private static long Key(int row, int column)
        {
            return (long)row * 100000 + column;
        }

        internal void SetValue(int row, int column, object value)
        {
            values[Key(row, column)] = value;
            lastRow = Math.Max(lastRow, row);
            lastColumn = Math.Max(lastColumn, column);
        }

        internal void WriteTo(string filename)
        {
            StringBuilder text = new StringBuilder();
            for (int r = 1; r <= lastRow; r++)
            {
                for (int c = 1; c <= lastColumn; c++)
                {
                    object value;
                    values.TryGetValue(Key(r, c), out value);
                    string cell = Convert.ToString(value);
                    if (cell.IndexOfAny(new char[] { '\t', '\r', '\n', '"' }) >= 0)
                    {
                        cell = "\"" + cell.Replace("\"", "\"\"") + "\"";
                    }
                    text.Append(c > 1 ? "\t" : "").Append(cell);
                }
                text.Append("\r\n");
            }
            File.WriteAllText(filename, text.ToString(), Encoding.UTF8);
        }

        internal void ReadFrom(string filename)
        {
            string text = File.ReadAllText(filename, Encoding.UTF8);
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            int row = 1;
            int column = 1;
            for (int i = 0; i <= text.Length; i++)
            {
                char ch = i < text.Length ? text[i] : '\n';
                if (quoted && ch == '"' && i + 1 < text.Length && text[i + 1] == '"')
                {
                    cell.Append('"');
                    i++;
                }
                else if (ch == '"' && (quoted || cell.Length == 0))
                {
                    quoted = !quoted;
                }
                else if (!quoted && (ch == '\t' || ch == '\n'))
                {
                    if (cell.Length > 0)
                    {
                        SetValue(row, column, cell.ToString());
                    }
                    cell.Length = 0;
                    column = ch == '\t' ? column + 1 : 1;
                    row = ch == '\t' ? row : row + 1;
                }
                else if (quoted || ch != '\r')
                {
                    cell.Append(ch);
                }
            }
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        internal readonly int Row;
        internal readonly int Column;
        internal readonly int LastRow;
        internal readonly int LastColumn;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
        }

        /// <summary>
        /// The cell at RowIndex, ColumnIndex counted from this range's first cell; setting it sets
        /// that cell's value.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = Row + Convert.ToInt32(RowIndex) - 1;
                int column = Column + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(sheet, row, column, row, column);
            }
            set { sheet.SetValue(Row + Convert.ToInt32(RowIndex) - 1, Column + Convert.ToInt32(ColumnIndex) - 1, value); }
        }

        public int Count
        {
            get { return (LastRow - Row + 1) * (LastColumn - Column + 1); }
        }

        public Range Rows
        {
            get { return new Range(sheet, Row, Column, LastRow, Column); }
        }

        /// <summary>
        /// Set with an object[,], fills the range from its first cell with the part of the array
        /// that fits.
        /// </summary>
        public object Value2
        {
            set
            {
                object[,] array = (object[,])value;
                for (int r = 0; r < array.GetLength(0) && Row + r <= LastRow; r++)
                {
                    for (int c = 0; c < array.GetLength(1) && Column + c <= LastColumn; c++)
                    {
                        sheet.SetValue(Row + r, Column + c, array[r, c]);
                    }
                }
            }
        }

        public Font Font
        {
            get { return new Font(); }
        }

        public object HorizontalAlignment
        {
            set { }
        }

        public object VerticalAlignment
        {
            set { }
        }

        public Borders Borders
        {
            get { return new Borders(); }
        }

        public object BorderAround(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color)
        {
            return true;
        }
    }

    public class Font
    {
        public object ColorIndex
        {
            set { }
        }

        public object Bold
        {
            set { }
        }
    }

    public class Borders
    {
        public Border this[XlBordersIndex Index]
        {
            get { return new Border(); }
        }
    }

    public class Border
    {
        public object ColorIndex
        {
            set { }
        }

        public object LineStyle
        {
            set { }
        }

        public object Weight
        {
            set { }
        }
    }
}
