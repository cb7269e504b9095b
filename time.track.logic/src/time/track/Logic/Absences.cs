/*
 * Holds one employee absence together with its reason's display values and flags, and offers
 * helpers that work on lists of such records. GetAbsencesArrayList reads absence rows for an
 * employee and period through the shared Logic reference and turns each row into a new Absences.
 * IsOnAbsenceForDay then scans such a list for the first entry covering a given date and returns
 * that entry's display values. CalculateNumbDays walks a date range through the same Logic
 * reference and counts the days that have a schedule and are not holidays. None of the helpers
 * read the instance's own record fields.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using time.track.utils.Shared;

namespace time.track.logic
{
    /// <summary>
    /// One absence record with its reason display data, plus helpers to load absences and count
    /// absence days.
    /// </summary>
    public class Absences
    {
        private DataTable _dtSchedule;
        private string _idAbsences;
        private DateTime _startDate;
        private DateTime _endDate;
        private int _numberDays;
        private string _idReason;
        private string _comments;
        private bool _approved;
        private int _hours;
        private int _minutes;
        /// <summary>
        /// Derived from days, hours and minutes only in the constructors that take them; changing
        /// NumberDays, Hours or Minutes later through their properties leaves this value as it was.
        /// </summary>
        private TimeSpan _timeAbsence;
        private bool _discountFromExpectedHours;
        private bool _countToEffectiveHours;
        private bool _discountFromCompensatoryBreak;
        private string _textColor;
        private string _backColor;
        private string _reasonName;
        private string _abbreviation;

        /// <summary>
        /// Supplies DbMethods for loading and Core for the schedule and holiday checks; every
        /// Absences built from a database row gets this same reference.
        /// </summary>
        private readonly Logic _logic;

        //Properties
        public bool Approved { get { return _approved; } set { _approved = value; } }
        public string Comments { get { return _comments; } set { _comments = value; } }
        public DataTable DtSchedule { get { return _dtSchedule; } set { _dtSchedule = value; } }
        public int Hours { get { return _hours; } set { _hours = value; } }
        public string IdAbsences { get { return _idAbsences; } set { _idAbsences = value; } }
        public string IdReason { get { return _idReason; } set { _idReason = value; } }
        public int Minutes { get { return _minutes; } set { _minutes = value; } }
        public int NumberDays { get { return _numberDays; } set { _numberDays = value; } }
        public DateTime StartDate { get { return _startDate; } set { _startDate = value; } }
        public DateTime EndDate { get { return _endDate; } set { _endDate = value; } }
        public TimeSpan TimeAbsence { get { return _timeAbsence; } set { _timeAbsence = value; } }
        public bool DiscountFromExpectedHours { get { return _discountFromExpectedHours; } set { _discountFromExpectedHours = value; } }
        public bool CountToEffectiveHours { get { return _countToEffectiveHours; } set { _countToEffectiveHours = value; } }
        public bool DiscountFromCompensatoryBreak { get { return _discountFromCompensatoryBreak; } set { _discountFromCompensatoryBreak = value; } }
        public string TextColor { get { return _textColor; } set { _textColor = value; } }
        public string BackColor { get { return _backColor; } set { _backColor = value; } }
        public string ReasonName { get { return _reasonName; } set { _reasonName = value; } }
        public string Abbreviation { get { return _abbreviation; } set { _abbreviation = value; } }
        /// <summary>
        /// Not reset by InitializeClassVariables, so it stays false unless the full constructor or
        /// the setter gives it a value.
        /// </summary>
        public bool CountAsDayOff { get; set; }
        /// <summary>
        /// construtor for Absences.
        /// </summary>
        /// <param name="logic">Reference to Parent.</param>
        public Absences(Logic logic)
        {
            _logic = logic;
            InitializeClassVariables();
        }

        /// <summary>
        /// construtor for Absences.
        /// </summary>
        /// <param name="logic">Reference to Parent.</param>
        public Absences(Logic logic, DataTable dtSchedule)
        {
            _logic = logic;
            InitializeClassVariables();
            // Set after InitializeClassVariables, which would otherwise replace it with a new
            // empty table.
            _dtSchedule = dtSchedule;
        }

        public Absences(Logic logic, string idAbsences, DateTime start, DateTime end, string idReason, int nrDays, int hours, int minutes, bool discountFromExpectedHours,
                        bool countToEffectiveHours, bool discountFromCompensatoryBreak, string textColor, string backColor, string reasonName, string abbreviation, bool countAsDayOff)
        {
            _logic = logic;
            // Defaults are applied first and then overwritten, so Comments stays empty and
            // Approved stays true for records built here.
            InitializeClassVariables();
            _idAbsences = idAbsences;
            _startDate = start;
            _endDate = end;
            _idReason = idReason;
            _numberDays = nrDays;
            _hours = hours;
            _minutes = minutes;
            // nrDays are whole days; for example 1 day, 2 hours and 30 minutes gives a TimeSpan of
            // 26:30.
            _timeAbsence = new TimeSpan(nrDays, hours, minutes, 0);
            _discountFromExpectedHours = discountFromExpectedHours;
            _countToEffectiveHours = countToEffectiveHours;
            _discountFromCompensatoryBreak = discountFromCompensatoryBreak;
            _textColor = textColor;
            _backColor = backColor;
            _reasonName = reasonName;
            _abbreviation = abbreviation;
            CountAsDayOff = countAsDayOff;

        }
       
        /// <summary>
        /// Leaves IdAbsences at "-1" and sets none of the reason display values or flags, so
        /// TextColor, BackColor, ReasonName and Abbreviation stay null.
        /// </summary>
        public Absences(Logic logic, DateTime start, DateTime end, string idReason, int nrDays, int hours, int minutes)
        {
            _logic = logic;
            InitializeClassVariables();
            _startDate = start;
            _endDate = end;
            _idReason = idReason;
            _numberDays = nrDays;
            _hours = hours;
            _minutes = minutes;
            _timeAbsence = new TimeSpan(nrDays, hours, minutes, 0);
        }

        /// <summary>
        /// Resets only the fields named here; the color, name, abbreviation and flag fields keep
        /// their current values, which for a new object are null or false.
        /// </summary>
        private void InitializeClassVariables()
        {
            _dtSchedule = new DataTable();
            // "-1" marks an absence or reason that has not been saved yet.
            _idAbsences = "-1";
            _startDate = DateTime.MinValue;
            _endDate = DateTime.MinValue;
            _numberDays = 0;
            _idReason = "-1";
            _comments = string.Empty;
            // New absences start as approved.
            _approved = true;
            _hours = 0;
            _minutes = 0;
            _timeAbsence = new TimeSpan(0, 0, 0, 0);
        }

        /// <summary>
        /// Gets ArrayList of Absences 
        /// </summary>
        /// <param name="start">dtatime to start verification</param>
        /// <param name="stop">DateTime to stop</param>
        /// <param name="idEmployee">id from the employee</param>
        /// <returns>returns the ArrayList of Absences</returns>
        public ArrayList GetAbsencesArrayList(DateTime start, DateTime stop, string idEmployee, bool all = false)
        {
            ArrayList absences = new ArrayList();
            DataTable dtAbsences; 
            // all switches to the other period query, whose last argument is fixed at false here.
            if (all)
            {
                dtAbsences = _logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, start, stop, false);
            }
            else
            {
                dtAbsences = _logic.DbMethods.GetEmployeeDatePeriodAbsences(idEmployee, start, stop);
            }
            // A null table gives an empty list rather than an error.
            if (dtAbsences == null)
                return absences;
            foreach (DataRow dr in dtAbsences.Rows)
            {
                string idAbsences = dr["idAbsences"].ToString();
                // Every column is read without a DBNull check, so a null in any of them throws.
                DateTime startDate = Convert.ToDateTime(dr["startDate"]);
                DateTime endDate = Convert.ToDateTime(dr["endDate"]);
                int numberDays = Convert.ToInt32(dr["numberDays"]);
                string idReason = dr["idReason"].ToString();
                int hours = Convert.ToInt32(dr["hours"]);
                int minutes = Convert.ToInt32(dr["minutes"]);
                bool discountFromExpectedHours = Convert.ToBoolean(dr["discountFromExpectedHours"]);
                bool countToEffectiveHours = Convert.ToBoolean(dr["countToEffectiveHours"]);
                bool discountFromCompensatoryBreak = Convert.ToBoolean(dr["discountFromCompensatoryBreak"]);

                // The string columns go through ToString, which gives an empty string for DBNull,
                // and the DataRow indexer throws ArgumentException if a named column is missing
                // from the result. Comments and Approved are not read from the row, so each record
                // gets an empty Comments and Approved true.
                absences.Add(new Absences(_logic, idAbsences, startDate, endDate, idReason, numberDays, hours, minutes, 
                                            discountFromExpectedHours, countToEffectiveHours, discountFromCompensatoryBreak,
                                            dr["textColor"].ToString(), dr["backColor"].ToString(), dr["reasonName"].ToString(), dr["abbreviation"].ToString(),
                                            Convert.ToBoolean(dr["countAsDayOff"])));
            }
            return absences;
        }

        /// <summary>
        /// Verifies if an employee is on Absences
        /// </summary>
        /// <param name="absences">ArrayList of Absences</param>
        /// <param name="day">DateTime to be verified</param>
        /// <returns>returns if the employee is on absences</returns>
        public bool IsOnAbsenceForDay(ArrayList absences, DateTime day, out string name, out string textColor, out string backColor, out string abbreviation, out bool countAsDayOff) 
        {
            // Outputs get empty values first, so a caller still has defined strings and false when
            // no absence matches.
            textColor = "";
            backColor = "";
            name = "";
            abbreviation = "";
            countAsDayOff = false;
            bool hasAbsence = false;
            for (int i = 0; i < absences.Count; i++)
            {
                // The list must hold only Absences; any other element throws InvalidCastException
                // here.
                Absences abs = (Absences)absences[i];
                // A day matches when it falls between the start and end dates; the first match in
                // list order wins.
                if (abs.StartDate.Date == day.Date || (abs.StartDate.Date <= day.Date && day.Date <= abs.EndDate.Date))
                {
                    // Only dates are compared, so an absence from 3 to 5 March, whatever its
                    // times, matches a day of 5 March at 18:00.
                    hasAbsence = true;
                    textColor = abs.TextColor;
                    backColor = abs.BackColor;
                    name = abs.ReasonName;
                    abbreviation = abs.Abbreviation;
                    countAsDayOff = abs.CountAsDayOff;
                    // Stopping at the first match means that, for overlapping absences, only the
                    // one earlier in the list is reported.
                    break;
                }
            }
            return hasAbsence;           
        }

        //Counts the number of Current Absence days
        public int CalculateNumbDays(string idEmployee, DateTime start, DateTime stop)
        {
            int nd = 0;
            // The comparison includes the time of day: with start at 10:00 and stop at 09:00 on
            // the same date, the loop never runs and 0 is returned. Each step adds exactly one day
            // and keeps start's time.
            while (start <= stop)
            {
                DataTable dtSchedule;
                bool isNormal, customSchedule;
                // The schedule outputs are not used here; only whether a schedule exists matters.
                if (!_logic.Core.HasEmployeeSchedule(idEmployee, start, out dtSchedule, out isNormal, out customSchedule))
                {
                    // Advancing before continue is needed, or the loop would test the same day
                    // forever.
                    start = start.AddDays(1);
                    continue;
                }

                // The holiday check is reached only for days that have a schedule.
                if (_logic.Core.VerifyHolidays(start, idEmployee))
                {
                    start = start.AddDays(1);
                    continue;
                }
                // Example: a seven-day range in which five days have a schedule and one of those
                // five is a holiday gives 4.
                nd = nd + 1;
                start = start.AddDays(1);
            }
            return nd;
        }
    }
}
