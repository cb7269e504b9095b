/*
 * Holds state shared across Core's partial parts: a Logic reference and a counter.
 */
using Newtonsoft.Json;
using time.track.utils;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Readonly, so it can be set only in a constructor or initializer.
        /// </summary>
        private readonly Logic _logic;
        private int idCoreSchedulesCount;
    }
}
