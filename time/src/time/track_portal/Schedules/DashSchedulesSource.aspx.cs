/*
 * Holds one break of a schedule in the Break class: its type code and display text, its duration,
 * the expected exit and entry times, and four bounds around those times. print turns it into a
 * readable one-line summary.
 */
using System;
using System.Collections.Concurrent;
using System.Web;
using System.Web.UI.WebControls;
using QRCoder;
using System.Drawing.Imaging;
using time.track.logic;
using System.Net.NetworkInformation;

namespace time.track_portal.Schedules
{
    /// <summary>
    /// Times and the duration are kept as DateTime values. print reads only their time-of-day
    /// parts.
    /// </summary>
    internal class Break
    {
        private string id;
        private string breakType;
        private string breakTypeString;
        private DateTime duration;
        private DateTime exitHour;
        private DateTime entryHour;
        private DateTime startExitHour;
        private DateTime stopExitHour;
        private DateTime startEntryHour;
        private DateTime stopEntryHour;

        /// <summary>
        /// Short form for when no bounds are known. It sets the four window fields to
        /// DateTime.MinValue, which marks them as not set.
        /// </summary>
        public Break(string id, string breakType, string breakTypeString, DateTime duration, DateTime exitHour, DateTime entryHour)
        {
            this.id = id;
            this.breakType = breakType;
            this.breakTypeString = breakTypeString;
            this.duration = duration;
            this.exitHour = exitHour;
            this.entryHour = entryHour;
            startExitHour = DateTime.MinValue;
            stopExitHour = DateTime.MinValue;
            startEntryHour = DateTime.MinValue;
            stopEntryHour = DateTime.MinValue;
        }
        /// <summary>
        /// Full form. It stores all ten values as given and does not check that each start comes
        /// before its stop.
        /// </summary>
        public Break(string id, string breakType, string breakTypeString, DateTime duration, DateTime exitHour, DateTime entryHour, DateTime startExitHour, DateTime stopExitHour, DateTime startEntryHour, DateTime stopEntryHour)
        {
            this.id = id;
            this.breakType = breakType;
            this.breakTypeString = breakTypeString;
            this.duration = duration;
            this.exitHour = exitHour;
            this.entryHour = entryHour;
            this.startExitHour = startExitHour;
            this.stopExitHour = stopExitHour;
            this.startEntryHour = startEntryHour;
            this.stopEntryHour = stopEntryHour;
        }

        public string Id { get => id; set => id = value; }
        public string BreakType { get => breakType; set => breakType = value; }
        public string BreakTypeString { get => breakTypeString; set => breakTypeString = value; }
        public DateTime Duration { get => duration; set => duration = value; }
        public DateTime ExitHour { get => exitHour; set => exitHour = value; }
        public DateTime EntryHour { get => entryHour; set => entryHour = value; }
        public DateTime StartExitHour { get => startExitHour; set => startExitHour = value; }
        public DateTime StopExitHour { get => stopExitHour; set => stopExitHour = value; }
        public DateTime StartEntryHour { get => startEntryHour; set => startEntryHour = value; }
        public DateTime StopEntryHour { get => stopEntryHour; set => stopEntryHour = value; }

        /// <summary>
        /// Builds a Portuguese one-line summary. Duration is read as hour and minute without zero
        /// padding, so a duration of 01:05 prints "1:5min" and 00:30 prints "0:30min". Exit and
        /// entry times use the current culture's short time format.
        /// </summary>
        public string print()
        {
            return "Tipo de Paragem: " + breakTypeString + " || Duração: " + duration.Hour.ToString() + ":" + duration.Minute.ToString() + "min || Hora de Saída: " +
                exitHour.ToShortTimeString() + "min || Hora de Entrada: " + entryHour.ToShortTimeString() + "min";
        }

    }
}
