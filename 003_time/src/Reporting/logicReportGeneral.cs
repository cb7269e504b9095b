using System;
using System.Linq;
using System.Data;
using time.track.logic;
using time.track.utils;
using time.track.utils.Shared;

namespace Reporting
{
    public partial class logicReportGeneral
    {
        /// <summary>
        /// Returns a one-letter tag for how the movement at the given instant was recorded, or an
        /// empty string when the table is null or has no row at exactly that time.
        /// </summary>
        public static string GetMovementLocation(DataTable dtMovements, DateTime movement)
        {

            string location = "";
            if (dtMovements != null)
            {
                // The match is on the full timestamp to the millisecond, so a movement whose
                // seconds were trimmed elsewhere will not be found here.
                DataRow[] drs = dtMovements.Select(string.Format("date = '{0:yyyy-MM-dd HH:mm:ss.fff}'", movement));
                if (drs != null && drs.Length > 0)
                {
                    string device = drs[0]["device"].ToString();
                    string justification = drs[0]["justification"].ToString();
                    // Any device other than this one yields "(T)"; only for this device does the
                    // justification text choose between "(A)" and "(M)".
                    if (device != "1b427d1e-48e0-43b4-b960-30020af78eaa")
                        location = "(T)";
                    else
                        if (justification == "Marcação Automática")
                            location = "(A)";
                        else
                            location = "(M)";
                }
            }
            return location;
        }
    }
}
