using System;
using System.Data;

namespace time.track.framework
{
    /// <summary>
    /// Time as the database server counts it.
    /// </summary>
    public static class END_Time
    {
        public static DatetimeServer DatetimeOfServer { get; } = new DatetimeServer();
    }

    /// <summary>
    /// The database server's clock.
    /// </summary>
    public class DatetimeServer
    {
        /// <summary>
        /// The server's current date and time (GETDATE()); this machine's when the server can't be
        /// read.
        /// </summary>
        public DateTime Now
        {
            get
            {
                DataTable table = DataHelperClient.GetInformationFromDatabase("SELECT GETDATE()", "SERVERDATE");
                if (table != null && table.Rows.Count > 0 && table.Rows[0][0] is DateTime)
                {
                    return (DateTime)table.Rows[0][0];
                }
                return DateTime.Now;
            }
        }
    }
}
