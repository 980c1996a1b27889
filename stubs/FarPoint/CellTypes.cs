// Stand-in for the FarPoint Spread grid control: the kinds of cell a column can hold.
namespace FarPoint.Win.Spread.CellType
{
    public interface ICellType
    {
    }

    // A column of this type shows its values as check boxes.
    public class CheckBoxCellType : ICellType
    {
    }
}
