using System;
using System.Data;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// An employee's absences as the treatment panels remove them, through the program's logic.
    /// </summary>
    public class Employee
    {
        private readonly Logic logic = FormMain.Instance.logicLayer;

        /// <summary>
        /// The employees whose work the sector reports sum, those still in service on the date
        /// given (an exit date of 1900-01-01 is none), as the query of their id, number and name under the old names (SOURCE_ID,
        /// SOURCE_NUMBER, SOURCE_DESCRIPTION); its last clause is a WHERE, so a screen can narrow it.
        /// </summary>
        public static string ReportSummaryWork(DateTime date)
        {
            return "SELECT idEmployees AS SOURCE_ID, number AS SOURCE_NUMBER, name AS SOURCE_DESCRIPTION FROM Employees " +
                "WHERE deletedAt IS NULL AND (exitDate IS NULL OR exitDate <= '1900-01-01' OR exitDate >= " + ReportUtils.CheckQuotes(date.ToString("yyyy-MM-dd")) + ")";
        }

        /// <summary>
        /// Removes the absence whose id is given (its employee's link and the absence itself);
        /// with recalc "True" the absence's days are calculated again.
        /// </summary>
        public int RemoveAbsence(string idAbsences, string recalc)
        {
            DataTable absence = this.logic.DbMethods.GetAbsence(idAbsences);
            if (absence == null || absence.Rows.Count == 0) return 0;
            string idEmployee = absence.Rows[0]["idEmployees"].ToString();
            DateTime start = Convert.ToDateTime(absence.Rows[0]["startDate"]);
            DateTime end = Convert.ToDateTime(absence.Rows[0]["endDate"]);
            int removed = this.logic.DbMethods.delEmployeeAbsences(idEmployee, idAbsences);
            if (Convert.ToBoolean(recalc))
            {
                this.logic.Core.RecalcData(null, idEmployee, start.Date, end.Date, false, true, null);
            }
            return removed;
        }

        /// <summary>
        /// Writes again the absence information of the work resume days an absence (removed or
        /// not) covered.
        /// </summary>
        public void RemoveReasonWorkResumeByIdAbsences(string idAbsences)
        {
            DataTable absence = FormMain.LongQuery("SELECT ea.idEmployees, a.startDate, a.endDate FROM Absences AS a INNER JOIN EmployeeAbsences AS ea ON ea.idAbsences = a.idAbsences WHERE a.idAbsences = @idAbsences",
                "Absences", 0, new[] { new System.Data.SqlClient.SqlParameter("@idAbsences", new Guid(idAbsences)) }, false);
            foreach (DataRow row in absence.Rows)
            {
                for (DateTime day = Convert.ToDateTime(row["startDate"]).Date; day <= Convert.ToDateTime(row["endDate"]).Date; day = day.AddDays(1))
                {
                    this.logic.Core.UpdateAbsencesInfo(row["idEmployees"].ToString(), day);
                }
            }
        }
    }
}
