using System;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// The calculation of an employee's time and attendance over a period (his days calculated
    /// again from his movements by the program's logic, whatever his regime) and the closing of
    /// days.
    /// </summary>
    public class AuxiliarCalcs
    {
        private static Logic logic
        {
            get { return Parametro.appLogic.Logic; }
        }

        private static string calculate(Employees employee, DateTime dateStart, DateTime dateStop, bool closeDays)
        {
            try
            {
                logic.Core.RecalcData(null, employee.idEmployees, dateStart.Date, dateStop.Date, closeDays, true, null);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public string calculateRTimeAndAssiduityFlexible(Employees employee, DateTime dateStart, DateTime dateStop, bool closeDays)
        {
            return calculate(employee, dateStart, dateStop, closeDays);
        }

        public string calculateRTimeAndAssiduityIrregular(Employees employee, DateTime dateStart, DateTime dateStop, bool closeDays)
        {
            return calculate(employee, dateStart, dateStop, closeDays);
        }

        public string calculateRTimeAndAssiduityMylticlock(Employees employee, DateTime dateStart, DateTime dateStop, bool closeDays)
        {
            return calculate(employee, dateStart, dateStop, closeDays);
        }

        /// <summary>
        /// Closes the days of the range of the employee of the number given; false when he is
        /// unknown or the days could not be closed.
        /// </summary>
        public static bool fechaRangoDias(DateTime dateStart, DateTime dateStop, int number, Employees employee)
        {
            employee.fillEmployeeData(number);
            if (employee.iid == "") return false;
            return logic.DbMethods.UpdateWorkResumeClosedStateByDate(employee.idEmployees, true, dateStart.Date, dateStop.Date.AddDays(1).AddSeconds(-1)) == 0;
        }
    }
}
