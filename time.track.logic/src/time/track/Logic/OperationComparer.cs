/*
 * Orders CoreOperations by OperationTime for IComparer-based sorts, with the direction fixed when
 * the comparer is built.
 */
using System;
using System.Collections;

namespace time.track.logic
{
    /// <summary>
    /// Orders CoreOperations by their operation time, ascending or descending.
    /// </summary>
    public class OperationComparer : IComparer
    {
        private readonly SortDirection direction;

        public OperationComparer(SortDirection direction)
        {
            this.direction = direction;
        }

        public int Compare(object x, object y)
        {
            // Both arguments must be CoreOperations; anything else, including null, throws.
            int result = DateTime.Compare(((CoreOperations)x).OperationTime, ((CoreOperations)y).OperationTime);
            // Any direction other than Asc sorts descending, because the sign is flipped; equal
            // times still give zero.
            return direction == SortDirection.Asc ? result : -result;
        }
    }
}
