// Stand-in for the FarPoint Spread grid control: one sheet of cells that an FpSpread shows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    // What changed in a sheet, for the spreads showing it.
    internal enum SheetChange
    {
        Columns,
        RowCount,
        Row,
        Cell
    }

    public class SheetView : ISupportInitialize
    {
        private readonly List<RowData> rows = new List<RowData>();
        private readonly List<ColumnData> columns = new List<ColumnData>();
        private ReferenceStyle referenceStyle;
        private int initDepth;

        // Raised with the kind of change, the row and the column (-1 where not relevant).
        internal event Action<SheetChange, int, int> Changed;

        public SheetView()
        {
            Cells = new CellCollection(this, false);
            Rows = new RowCollection(this);
            Columns = new ColumnCollection(this);
            ColumnHeader = new SheetColumnHeader(this);
            RowHeader = new SheetRowHeader(this);
            Reset();
        }

        public string SheetName { get; set; }

        public CellCollection Cells { get; }

        public RowCollection Rows { get; }

        public ColumnCollection Columns { get; }

        public SheetColumnHeader ColumnHeader { get; }

        public SheetRowHeader RowHeader { get; }

        public int RowCount
        {
            get
            {
                return rows.Count;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }
                if (value == rows.Count)
                {
                    return;
                }
                if (value < rows.Count)
                {
                    rows.RemoveRange(value, rows.Count - value);
                }
                while (rows.Count < value)
                {
                    rows.Add(new RowData(columns.Count));
                }
                Raise(SheetChange.RowCount, -1, -1);
            }
        }

        public int ColumnCount
        {
            get
            {
                return columns.Count;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }
                if (value == columns.Count)
                {
                    return;
                }
                if (value < columns.Count)
                {
                    columns.RemoveRange(value, columns.Count - value);
                }
                while (columns.Count < value)
                {
                    columns.Add(new ColumnData());
                }
                foreach (RowData row in rows)
                {
                    row.Resize(value);
                }
                Raise(SheetChange.Columns, -1, -1);
            }
        }

        public ReferenceStyle ReferenceStyle
        {
            get
            {
                return referenceStyle;
            }
            set
            {
                referenceStyle = value;
                Raise(SheetChange.Columns, -1, -1);
            }
        }

        // Empties the sheet and puts every setting back to that of a new sheet.
        public void Reset()
        {
            rows.Clear();
            columns.Clear();
            SheetName = "";
            referenceStyle = ReferenceStyle.A1;
            RowHeaderResizable = true;
            Raise(SheetChange.Columns, -1, -1);
        }

        public void BeginInit()
        {
            initDepth++;
        }

        public void EndInit()
        {
            if (initDepth > 0 && --initDepth == 0)
            {
                Raise(SheetChange.Columns, -1, -1);
            }
        }

        internal bool RowHeaderResizable { get; private set; }

        internal void SetRowHeaderResizable(bool value)
        {
            RowHeaderResizable = value;
            Raise(SheetChange.Columns, -1, -1);
        }

        // Null for a row outside the sheet.
        internal RowData RowAt(int row)
        {
            return row >= 0 && row < rows.Count ? rows[row] : null;
        }

        // Null for a column outside the sheet.
        internal ColumnData ColumnAt(int column)
        {
            return column >= 0 && column < columns.Count ? columns[column] : null;
        }

        internal object GetValue(bool header, int row, int column)
        {
            if (header)
            {
                // Only header row 0 exists in this stub, so any other header row reads as null and
                // values set on it are dropped, unlike FarPoint Spread, whose column header can
                // hold several rows.
                ColumnData data = row == 0 ? ColumnAt(column) : null;
                return data?.HeaderValue;
            }
            RowData rowData = RowAt(row);
            return rowData != null && ColumnAt(column) != null ? rowData.Values[column] : null;
        }

        internal void SetValue(bool header, int row, int column, object value)
        {
            if (header)
            {
                ColumnData data = row == 0 ? ColumnAt(column) : null;
                if (data != null)
                {
                    data.HeaderValue = value;
                    Raise(SheetChange.Columns, -1, column);
                }
                return;
            }
            RowData rowData = RowAt(row);
            if (rowData != null && ColumnAt(column) != null)
            {
                rowData.Values[column] = value;
                Raise(SheetChange.Cell, row, column);
            }
        }

        // The text a column's header shows: its label, else its name in the reference style.
        internal string HeaderText(int column)
        {
            string label = Convert.ToString(GetValue(true, 0, column));
            if (!string.IsNullOrEmpty(label))
            {
                return label;
            }
            if (referenceStyle == ReferenceStyle.R1C1)
            {
                return (column + 1).ToString();
            }
            StringBuilder name = new StringBuilder();
            for (int n = column + 1; n > 0; n = (n - 1) / 26)
            {
                name.Insert(0, (char)('A' + (n - 1) % 26));
            }
            return name.ToString();
        }

        internal bool IsCheckBoxColumn(int column)
        {
            return ColumnAt(column)?.CellType is CheckBoxCellType;
        }

        internal void Raise(SheetChange change, int row, int column)
        {
            if (initDepth == 0)
            {
                Changed?.Invoke(change, row, column);
            }
        }
    }

    internal class RowData
    {
        public RowData(int columnCount)
        {
            Values = new List<object>(new object[columnCount]);
        }

        public List<object> Values { get; }

        public object Tag { get; set; }

        public Color BackColor { get; set; } = Color.Empty;

        public void Resize(int columnCount)
        {
            if (columnCount < Values.Count)
            {
                Values.RemoveRange(columnCount, Values.Count - columnCount);
            }
            while (Values.Count < columnCount)
            {
                Values.Add(null);
            }
        }
    }

    internal class ColumnData
    {
        public object HeaderValue { get; set; }

        public float Width { get; set; } = 60F;

        public CellHorizontalAlignment HorizontalAlignment { get; set; }

        public ICellType CellType { get; set; }
    }
}
