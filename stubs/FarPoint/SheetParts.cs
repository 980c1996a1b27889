// Stand-in for the FarPoint Spread grid control: the cells, rows, columns and headers of a
// sheet. Each is a view on the sheet; one outside the sheet is detached and ignores settings.
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
    public class Cell
    {
        private readonly SheetView sheet;
        private readonly bool header;
        private readonly int row;
        private readonly int column;

        internal Cell(SheetView sheet, bool header, int row, int column)
        {
            this.sheet = sheet;
            this.header = header;
            this.row = row;
            this.column = column;
        }

        public object Value
        {
            get { return sheet.GetValue(header, row, column); }
            set { sheet.SetValue(header, row, column, value); }
        }
    }

    public class CellCollection
    {
        private readonly SheetView sheet;
        private readonly bool header;

        internal CellCollection(SheetView sheet, bool header)
        {
            this.sheet = sheet;
            this.header = header;
        }

        public Cell this[int row, int column]
        {
            get { return new Cell(sheet, header, row, column); }
        }

        public Cell Get(int row, int column)
        {
            return this[row, column];
        }
    }

    public class Row
    {
        private readonly SheetView sheet;
        private readonly int index;

        internal Row(SheetView sheet, int index)
        {
            this.sheet = sheet;
            this.index = index;
        }

        public object Tag
        {
            get
            {
                return sheet.RowAt(index)?.Tag;
            }
            set
            {
                RowData data = sheet.RowAt(index);
                if (data != null)
                {
                    data.Tag = value;
                }
            }
        }

        public Color BackColor
        {
            get
            {
                RowData data = sheet.RowAt(index);
                return data != null ? data.BackColor : Color.Empty;
            }
            set
            {
                RowData data = sheet.RowAt(index);
                if (data != null)
                {
                    data.BackColor = value;
                    sheet.Raise(SheetChange.Row, index, -1);
                }
            }
        }
    }

    public class RowCollection
    {
        private readonly SheetView sheet;

        internal RowCollection(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public Row this[int row]
        {
            get { return new Row(sheet, row); }
        }
    }

    public class Column
    {
        private readonly SheetView sheet;
        private readonly int index;

        internal Column(SheetView sheet, int index)
        {
            this.sheet = sheet;
            this.index = index;
        }

        // The text of the column's header cell.
        public string Label
        {
            get { return sheet.ColumnAt(index) != null ? sheet.HeaderText(index) : ""; }
            set { sheet.SetValue(true, 0, index, value); }
        }

        public float Width
        {
            get
            {
                ColumnData data = sheet.ColumnAt(index);
                return data != null ? data.Width : 0F;
            }
            set
            {
                ColumnData data = sheet.ColumnAt(index);
                if (data != null)
                {
                    data.Width = value;
                    sheet.Raise(SheetChange.Columns, -1, index);
                }
            }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get
            {
                ColumnData data = sheet.ColumnAt(index);
                return data != null ? data.HorizontalAlignment : CellHorizontalAlignment.General;
            }
            set
            {
                ColumnData data = sheet.ColumnAt(index);
                if (data != null)
                {
                    data.HorizontalAlignment = value;
                    sheet.Raise(SheetChange.Columns, -1, index);
                }
            }
        }

        public ICellType CellType
        {
            get
            {
                return sheet.ColumnAt(index)?.CellType;
            }
            set
            {
                ColumnData data = sheet.ColumnAt(index);
                if (data != null)
                {
                    data.CellType = value;
                    sheet.Raise(SheetChange.Columns, -1, index);
                }
            }
        }
    }

    public class ColumnCollection
    {
        private readonly SheetView sheet;

        internal ColumnCollection(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public Column Get(int column)
        {
            return new Column(sheet, column);
        }
    }

    // The header above the columns: one row of cells holding the column labels.
    public class SheetColumnHeader
    {
        internal SheetColumnHeader(SheetView sheet)
        {
            Cells = new CellCollection(sheet, true);
        }

        public CellCollection Cells { get; }
    }

    // The header left of the rows.
    public class SheetRowHeader
    {
        internal SheetRowHeader(SheetView sheet)
        {
            Columns = new RowHeaderColumnCollection(sheet);
        }

        public RowHeaderColumnCollection Columns { get; }
    }

    public class RowHeaderColumnCollection
    {
        internal RowHeaderColumnCollection(SheetView sheet)
        {
            Default = new RowHeaderColumn(sheet);
        }

        public RowHeaderColumn Default { get; }
    }

    public class RowHeaderColumn
    {
        private readonly SheetView sheet;

        internal RowHeaderColumn(SheetView sheet)
        {
            this.sheet = sheet;
        }

        // Whether the user may drag the row header wider or narrower.
        public bool Resizable
        {
            get { return sheet.RowHeaderResizable; }
            set { sheet.SetRowHeaderResizable(value); }
        }
    }
}
