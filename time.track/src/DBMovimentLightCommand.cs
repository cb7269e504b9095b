using System;
using System.Data;

namespace time.track
{
    /// <summary>
    /// The movements of an employee as the exceptions panel lists them: numbered from 1 in the
    /// order of their time (the panel's ID), with the database's key beside.
    /// </summary>
    public static class DBMovimentLightCommand
    {
        public static DataTable GetMovimentsbyIntervalv2(string idEmployee, DateTime start, DateTime end)
        {
            DataTable stored = Parametro.appLogic.Logic.DbMethods.GetEmployeeAllMovimentsFrominterval(idEmployee, start, end);
            if (stored == null) return null;
            DataTable moviments = new DataTable("Moviments");
            moviments.Columns.Add("ID", typeof(int));
            moviments.Columns.Add("Date", typeof(DateTime));
            moviments.Columns.Add("Time", typeof(DateTime));
            moviments.Columns.Add("Type", typeof(string));
            moviments.Columns.Add("Device", typeof(string));
            moviments.Columns.Add("IDException", typeof(string));
            moviments.Columns.Add("IgnoreToBreakTime", typeof(bool));
            moviments.Columns.Add("idMoviments", typeof(string));
            int id = 1;
            foreach (DataRow row in stored.Rows)
            {
                DateTime date = Convert.ToDateTime(row["date"]);
                moviments.Rows.Add(id++, date.Date, date, row["mtName"].ToString(), row["deviceName"].ToString(), "", false, row["idMoviments"].ToString());
            }
            moviments.AcceptChanges();
            return moviments;
        }
    }
}
