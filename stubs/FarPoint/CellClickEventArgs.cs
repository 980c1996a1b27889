// Stand-in for the FarPoint Spread grid control: the arguments of FpSpread.CellClick.
using System;

namespace FarPoint.Win.Spread
{
    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);

    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(int row, int column, bool columnHeader)
        {
            Row = row;
            Column = column;
            ColumnHeader = columnHeader;
        }

        // -1 when a column header was clicked.
        public int Row { get; }

        // -1 when a row header was clicked.
        public int Column { get; }

        public bool ColumnHeader { get; }
    }
}
