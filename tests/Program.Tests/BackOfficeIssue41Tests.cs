using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Issue 41: the back office's employee screens as FormMain opens them.
    /// </summary>
    public partial class BackOfficeTreatmentTests
    {
        /// <summary>Rui checked in the monthly work resume: his day listed (Recalc), Refresh calculates the tree's employees again and keeps it.</summary>
        [Fact]
        public void WorkResumeRefreshListsACheckedEmployeesDays()
        {
            Parametro p = Start("workrefresh");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string[] employees = TwoEmployeesWithTheirDays(db.ConnectionString);
            DateTime day = new DateTime(2026, 12, 1);
            OnADaySchedule(db, employees, day);

            DataTable listed = null;
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.EmployeesWorkResume);
                ((DateEdit)screen.Controls.Find("dateEditStart", true).Single()).DateTime = day;
                ((DateEdit)screen.Controls.Find("dateEditEnd", true).Single()).DateTime = day;
                foreach (TreeListNode node in ((TreeList)screen.Controls.Find("treeList1", true).Single()).GetNodeList())
                {
                    node.Checked = Convert.ToString(node.GetValue("iid")) == "42";
                }
                Answer(DialogResult.Yes, new List<string>());
                Click(screen, "simpleButtonRecalcAllData");
                Click(screen, "simpleButtonRefresh");
                listed = ((DataTable)((GridControl)screen.Controls.Find("gridControl1", true).Single()).DataSource).Copy();
            });

            Assert.Equal(new[] { "42 09:00" }, listed.Rows.Cast<DataRow>().Select(r => r["number"] + " " + Convert.ToDateTime(r["efectiveWorkHours"]).ToString("HH:mm")));
        }
    }
}
