using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace time.track
{
    /// <summary>
    /// What the supervisor's screens read of the program: its texts and culture, the employee
    /// (by number) of the user logged in, the hour-bank records to justify, and their messages.
    /// </summary>
    public static class Main
    {
        public static ResourceManager rm
        {
            get { return FormMain.resources; }
        }

        public static CultureInfo strCulture
        {
            get { return FormMain.Instance != null ? FormMain.Instance.culture : CultureInfo.CurrentUICulture; }
        }

        /// <summary>
        /// The number of the employee of the user logged in (0: a user who is no employee sees
        /// everyone).
        /// </summary>
        public static long user_employee_id
        {
            get
            {
                time.track.logic.AutUser user = Parametro.appLogic.Logic.Parameters.UserAutentication;
                if (user == null || string.IsNullOrEmpty(user.IdEmployee)) return 0;
                DataTable employee = Parametro.appLogic.Logic.DbMethods.getEmployee(user.IdEmployee);
                return employee != null && employee.Rows.Count > 0 && employee.Rows[0]["number"] != DBNull.Value ? Convert.ToInt64(employee.Rows[0]["number"]) : 0;
            }
        }

        public static long CurrentSupervisorOrEmployeeId
        {
            get { return user_employee_id; }
        }

        public static readonly HoursPackageToJustification dbHoursPackage = new HoursPackageToJustification();

        /// <summary>
        /// A message that closes by itself after the time given (milliseconds) or when closed.
        /// </summary>
        public static void XtraShowMessageBoxWithTimer(string text, string caption, int milliseconds)
        {
            using (XtraForm box = new XtraForm())
            using (Timer timer = new Timer { Interval = milliseconds })
            {
                box.Text = caption;
                box.StartPosition = FormStartPosition.CenterScreen;
                box.Size = new System.Drawing.Size(360, 140);
                box.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
                timer.Tick += (s, e) => box.Close();
                timer.Start();
                box.ShowDialog();
            }
        }

        /// <summary>
        /// The search needs a company, department or employee chosen: says so.
        /// </summary>
        public static void GridPromptAndMessageSelectCompanyDepartmentEmployee(GridView view, GridColumn column, DateEdit start, DateEdit stop)
        {
            XtraMessageBox.Show(FormMain.Instance.GetLanguageMessage("YouMustSelectAtLeastOneEmployee"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// The hour-bank days the employees are to justify (not justified nor locked), numbered in the
    /// order listed (the screens' ids) beside their keys; approved (justified) or removed by that
    /// number.
    /// </summary>
    public class HoursPackageToJustification
    {
        private readonly Dictionary<long, DataRow> listed = new Dictionary<long, DataRow>();

        public DataTable GetAllRecordsByEmployeeIdWhereDateIsBetween(string start, string end, ArrayList employees)
        {
            DataTable records = new DataTable("HoursPackage");
            records.Columns.Add("Id", typeof(long));
            records.Columns.Add("idHoursPackageResume", typeof(string));
            records.Columns.Add("idEmployee", typeof(string));
            records.Columns.Add("date", typeof(DateTime));
            records.Columns.Add("number", typeof(string));
            records.Columns.Add("name", typeof(string));
            records.Columns.Add("total", typeof(int));
            records.Columns.Add("totalHours", typeof(string));
            records.Columns.Add("notesByEmployee", typeof(string));
            listed.Clear();
            DateTime startDate = DateTime.ParseExact(start, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            DateTime endDate = DateTime.ParseExact(end, "yyyy-MM-dd", CultureInfo.InvariantCulture).AddDays(1).AddSeconds(-1);
            foreach (object number in employees)
            {
                string idEmployee = Parametro.appLogic.Logic.DbMethods.getIdEmployeeByNumber(Convert.ToInt32(number));
                if (string.IsNullOrEmpty(idEmployee)) continue;
                DataTable rows = Parametro.appLogic.Logic.DbMethods.GetHoursPackageToJustificationByEmployee(idEmployee, startDate, endDate);
                if (rows == null) continue;
                foreach (DataRow row in rows.Rows)
                {
                    int total = row["total"] == DBNull.Value ? 0 : Convert.ToInt32(row["total"]);
                    DataRow record = records.Rows.Add(records.Rows.Count + 1, row["idHoursPackageResume"].ToString(), idEmployee, Convert.ToDateTime(row["date"]), row["number"].ToString(), row["name"].ToString(),
                        total, (total < 0 ? "-" : "") + (Math.Abs(total) / 60).ToString("00") + ":" + (Math.Abs(total) % 60).ToString("00"), row["notesByEmployee"].ToString());
                    listed[(long)record["Id"]] = record;
                }
            }
            return records;
        }

        /// <summary>
        /// Justifies the record (with its notes); a record of a locked day is not.
        /// </summary>
        public bool ApproveHoursPackageToJustificationByEmployee(long id)
        {
            DataRow record;
            if (!listed.TryGetValue(id, out record)) return false;
            if (Parametro.appLogic.Logic.DbMethods.CheckIfDayIsLocked(record["idEmployee"].ToString(), (DateTime)record["date"])) return false;
            return Parametro.appLogic.Logic.DbMethods.UpdateHoursPackageResumeJustificationAndNotesByEmployee(record["idHoursPackageResume"].ToString(), true, record["notesByEmployee"].ToString()) >= 0;
        }

        public bool DeleteRecordFromHourPackageTableById(long id)
        {
            DataRow record;
            if (!listed.TryGetValue(id, out record)) return false;
            return Parametro.appLogic.Logic.DbMethods.DeleteHoursPackageResumeById(record["idHoursPackageResume"].ToString()) >= 0;
        }
    }
}
