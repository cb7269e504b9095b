using System;
using System.Data;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// One employee's day as the exceptions panel calculates it again once its exceptions were
    /// treated: its movements, whether it is a schedule day or a holiday, and the day saved through
    /// the program's calculation (Core.RecalcData).
    /// </summary>
    public class WorkingDay
    {
        public enum DayClassification
        {
            SCHEDULE_DAY,
            HOLIDAY
        }

        private readonly string idEmployee;
        private readonly DateTime date;
        private DataTable movs;

        public DayClassification specialday;

        public WorkingDay(string idEmployee, DateTime date)
        {
            this.idEmployee = idEmployee;
            this.date = date.Date;
        }

        private static Logic logic
        {
            get { return Parametro.appLogic.Logic; }
        }

        /// <summary>
        /// The employee's movements of the day.
        /// </summary>
        public void LoadMovs()
        {
            movs = logic.DbMethods.GetEmployeeAllMovimentsFrominterval(idEmployee, date, date.AddDays(1).AddSeconds(-1));
        }

        /// <summary>
        /// A day with movements is calculated with them; a day without keeps the classification
        /// given.
        /// </summary>
        public void CheckWorkingDay()
        {
            if (movs == null) LoadMovs();
        }

        /// <summary>
        /// A holiday of the employee's calendar is classified as such.
        /// </summary>
        public void CheckSpecialDay()
        {
            if (logic.Core.VerifyHolidays(date, idEmployee)) specialday = DayClassification.HOLIDAY;
        }

        /// <summary>
        /// The day calculated again and stored (its movements read again when it has any).
        /// </summary>
        public void Save()
        {
            logic.Core.RecalcData(null, idEmployee, date, date, false, movs != null && movs.Rows.Count > 0, null);
        }
    }
}
