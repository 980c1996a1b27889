// Stand-in for the FarPoint Spread grid control: the control, which shows the cells of its
// first sheet in a read-only DataGridView and reports clicks on cells and column headers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
    public class FpSpread : Control, ISupportInitialize
    {
        private readonly DataGridView grid;
        private SheetView shown;
        private int initDepth;

        public event CellClickEventHandler CellClick;

        public FpSpread()
        {
            Sheets = new SheetViewCollection(this);
            TextTipAppearance = new TipAppearance();

            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.VirtualMode = true;
            // The grid is read-only, so the user can never edit a cell here, unlike FarPoint
            // Spread, whose cells take typed input by default.
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.AllowUserToOrderColumns = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grid.BackgroundColor = BackColor;
            grid.CellValueNeeded += Grid_CellValueNeeded;
            grid.CellFormatting += Grid_CellFormatting;
            grid.CellClick += Grid_CellClick;
            grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            Controls.Add(grid);
        }

        public SheetViewCollection Sheets { get; }

        public string About { get; set; }

        public TipAppearance TextTipAppearance { get; set; }

        public void BeginInit()
        {
            initDepth++;
        }

        public void EndInit()
        {
            if (initDepth > 0 && --initDepth == 0)
            {
                RefreshGrid();
            }
        }

        // Scrolls the shown sheet so that the row (and column) comes into view.
        public void SetActiveViewport(int row, int column)
        {
            if (grid.RowCount == 0 || grid.ColumnCount == 0)
            {
                return;
            }
            grid.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(row, grid.RowCount - 1));
            grid.FirstDisplayedScrollingColumnIndex = Math.Max(0, Math.Min(column, grid.ColumnCount - 1));
        }

        // As above for the sheet at sheetIndex; only the first sheet is ever shown.
        public void SetActiveViewport(int sheetIndex, int row, int column)
        {
            if (sheetIndex == 0)
            {
                SetActiveViewport(row, column);
            }
        }

        internal void ShowSheet(SheetView sheet)
        {
            if (sheet != shown)
            {
                if (shown != null)
                {
                    shown.Changed -= Sheet_Changed;
                }
                shown = sheet;
                if (shown != null)
                {
                    shown.Changed += Sheet_Changed;
                }
            }
            RefreshGrid();
        }

        protected virtual void OnCellClick(CellClickEventArgs e)
        {
            CellClick?.Invoke(this, e);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            grid.BackgroundColor = BackColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && shown != null)
            {
                shown.Changed -= Sheet_Changed;
                shown = null;
            }
            base.Dispose(disposing);
        }

        private void Sheet_Changed(SheetChange change, int row, int column)
        {
            if (initDepth > 0)
            {
                return;
            }
            switch (change)
            {
                case SheetChange.Columns:
                    RefreshGrid();
                    break;
                case SheetChange.RowCount:
                    SyncRowCount();
                    break;
                case SheetChange.Row:
                    if (row < grid.RowCount)
                    {
                        grid.InvalidateRow(row);
                    }
                    break;
                case SheetChange.Cell:
                    if (row < grid.RowCount && column < grid.ColumnCount)
                    {
                        grid.InvalidateCell(column, row);
                    }
                    break;
            }
        }

        // Rebuilds the grid's columns and rows from the shown sheet.
        private void RefreshGrid()
        {
            if (initDepth > 0)
            {
                return;
            }
            grid.Rows.Clear();
            grid.Columns.Clear();
            if (shown != null)
            {
                for (int i = 0; i < shown.ColumnCount; i++)
                {
                    DataGridViewColumn gridColumn = shown.IsCheckBoxColumn(i)
                        ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                        : new DataGridViewTextBoxColumn();
                    gridColumn.HeaderText = shown.HeaderText(i);
                    gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    gridColumn.Width = Math.Max(gridColumn.MinimumWidth, (int)Math.Round(shown.ColumnAt(i).Width));
                    grid.Columns.Add(gridColumn);
                }
                grid.RowHeadersWidthSizeMode = shown.RowHeaderResizable
                    ? DataGridViewRowHeadersWidthSizeMode.EnableResizing
                    : DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            }
            SyncRowCount();
        }

        private void SyncRowCount()
        {
            // A grid without columns can hold no rows.
            int count = shown != null && grid.ColumnCount > 0 ? shown.RowCount : 0;
            if (grid.RowCount != count)
            {
                grid.RowCount = count;
            }
        }

        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (shown == null)
            {
                return;
            }
            object value = shown.GetValue(false, e.RowIndex, e.ColumnIndex);
            if (shown.IsCheckBoxColumn(e.ColumnIndex))
            {
                e.Value = ToBoolean(value);
            }
            else
            {
                e.Value = value == null ? "" : value.ToString();
            }
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (shown == null || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            RowData row = shown.RowAt(e.RowIndex);
            if (row != null && !row.BackColor.IsEmpty)
            {
                e.CellStyle.BackColor = row.BackColor;
            }
            // The sheet's owner marks the selected row itself, by its colour.
            e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            // Selected cells therefore look the same as unselected ones, unlike FarPoint Spread,
            // which draws its own highlight over the selection.
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            e.CellStyle.Alignment = Alignment(e.ColumnIndex);
        }

        private DataGridViewContentAlignment Alignment(int column)
        {
            ColumnData data = shown.ColumnAt(column);
            switch (data != null ? data.HorizontalAlignment : CellHorizontalAlignment.General)
            {
                case CellHorizontalAlignment.Left:
                    return DataGridViewContentAlignment.MiddleLeft;
                case CellHorizontalAlignment.Center:
                    return DataGridViewContentAlignment.MiddleCenter;
                case CellHorizontalAlignment.Right:
                    return DataGridViewContentAlignment.MiddleRight;
            }
            return shown.IsCheckBoxColumn(column) ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
        }

        private static bool ToBoolean(object value)
        {
            if (value is string text)
            {
                return bool.TryParse(text, out bool parsed) && parsed;
            }
            try
            {
                return Convert.ToBoolean(value);
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }

        // A click on a cell or a row header (Column -1).
        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                OnCellClick(new CellClickEventArgs(e.RowIndex, e.ColumnIndex, false));
            }
        }

        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // In this stub only left-button clicks on a column header raise CellClick, while
            // FarPoint Spread also raises it for other buttons and reports which button in its
            // event arguments.
            if (e.Button == MouseButtons.Left && e.ColumnIndex >= 0)
            {
                OnCellClick(new CellClickEventArgs(-1, e.ColumnIndex, true));
            }
        }
    }
}
