// Stand-in for DevExpress.Data types the web controls use: plain enums written from the project's callers.
// shared: move to Win at merge
namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}
