// Stand-in for the FarPoint Spread grid control: how unlabelled column headers are named.
namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle
    {
        // Columns named A, B, ..., Z, AA, ...
        A1,
        // Columns numbered 1, 2, 3, ...
        R1C1
    }
}
