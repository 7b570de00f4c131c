// Stand-in for the DevExpress WinForms suite: the pivot grid's names this project uses.
namespace DevExpress.XtraPivotGrid
{
    // Where a pivot field shows its values: as row or column headers, as a filter, or aggregated.
    public enum PivotArea
    {
        RowArea,
        ColumnArea,
        FilterArea,
        DataArea
    }
}
