/*
 * Two sort orders with fixed numbers: ascending 0, descending 1.
 */
namespace time.track
{
    public enum SortDirection
    {
        Asc = 0,
        Desc = 1
    }
}
