/*
 * Holds the bounds of a week and a display text such as "3 <month name> <To text> 9 <month name>",
 * built from the month names in Parameters.Months.
 */
using System;

namespace time.track.logic
{
    public class Week
    {
        private  DateTime _startWeek;
        private  DateTime _stopWeek;
        private  string _weekText;

        public DateTime StartWeek
        {
            get { return _startWeek; }
            set { _startWeek = value; }
        }

        public DateTime StopWeek
        {
            get { return _stopWeek; }
            set { _stopWeek = value; }
        }

        public string WeekIntervalText
        {
            get { return _weekText; }
            set { _weekText = value; }
        }

        public Week(Logic logic, DateTime startWeek, DateTime stopWeek)
        {
            _startWeek = startWeek.Date;
            // Moves the end to the last second of its day, so 9 March 10:00 becomes 9 March
            // 23:59:59 and inclusive comparisons cover the whole last day.
            _stopWeek = stopWeek.Date.AddDays(1).AddSeconds(-1);
            // Months is read zero-based, so January uses element 0.
            string start = logic.Parameters.Months[_startWeek.Month - 1].ToString();
            string stop = logic.Parameters.Months[_stopWeek.Month - 1].ToString();
            _weekText = _startWeek.Day.ToString() + " " + start + " " + Resources.Localization.Resx.To.ToLower() + " " + _stopWeek.Day.ToString() + " " + stop;
        }
    }
}
