/*
 * Drives the absence dialog from an employee panel's Add button in two tests, one for absences and
 * one for vacations, then checks both the panel's grid and the database. Each test seeds two
 * employees with a scheduled day and opens the panel inside RunFormMain. It then starts a 100 ms
 * Timer before clicking Add, because the dialog is modal and the click returns only after it
 * closes. The timer's tick fires from the dialog's message loop, fills in its fields, checks the
 * two employees in its tree and saves. The grid's table is copied inside the callback so the
 * asserts after RunFormMain can read it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The absence dialog (OutsPopUpData) as the treatment's absences panel opens it.
    /// </summary>
    public partial class BackOfficeTreatmentTests
    {
        /// <summary>
        /// From Ana's absences panel, Add: the dialog adds an absence from 9:00 to 13:00 to Ana and
        /// Rui, checked in its tree; saved without a reason first, it is refused.
        /// </summary>
        [Fact]
        public void AbsenceDialogAddsAnAbsenceToTwoEmployees()
        {
            Parametro p = Start("outs");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // A user logged in (the absences are his doing).
            Parametro.appLogic.Logic.Parameters.UserAutentication = new time.track.logic.AutUser("", "boss", null, null, null, false, true, true, "", false, true, true, true, true, true, true, false);
            string[] employees = TwoEmployeesWithTheirDays(db.ConnectionString);
            DateTime day = new DateTime(2026, 12, 1);
            OnADaySchedule(db, employees, day);
            // Kept as a string for the reasons lookup's EditValue at the second save, and parsed
            // back to a Guid for the SQL parameter.
            string doctor = Guid.NewGuid().ToString();
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(db.ConnectionString))
            {
                connection.Open();
                // Inserted straight into Reasons with that id, so the dialog's reasons lookup
                // offers it and can be set to it below.
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand("INSERT INTO Reasons (idReasons, name, code, description, workDays, justifiedAbsences) VALUES (@id, 'Doctor', 'DOC', 'Doctor', 1, 1)", connection);
                command.Parameters.AddWithValue("@id", new Guid(doctor));
                command.ExecuteNonQuery();
            }

            // Set inside the tick and read only after RunFormMain returns.
            bool refused = false;
            DataTable listed = null;
            RunFormMain(p, form =>
            {
                Control panel = OpenPanel(form, "gridColumnAbsences", out _);
                // Polls every 100 ms because Click below blocks while the modal dialog is open,
                // and the tick still fires from the dialog's message loop.
                Timer dialog = new Timer { Interval = 100 };
                dialog.Tick += (s, e) =>
                {
                    FormDefault window = Application.OpenForms.OfType<FormDefault>().FirstOrDefault();
                    // The dialog may not be open yet on the first ticks, so returning leaves the
                    // timer running to try again.
                    if (window == null) return;
                    // Stopped before any field is touched, so the message pumping inside the saves
                    // can't run this handler a second time.
                    dialog.Stop();
                    Control outs = window.Controls.Find("OutsPopUpData", true).Single();
                    ((DateEdit)outs.Controls.Find("dateEditStart", true).Single()).DateTime = day;
                    ((DateEdit)outs.Controls.Find("dateEditEnd", true).Single()).DateTime = day;
                    ((TimeEdit)outs.Controls.Find("timeEditStart", true).Single()).EditValue = day.AddHours(9);
                    ((TimeEdit)outs.Controls.Find("timeEditEnd", true).Single()).EditValue = day.AddHours(13);
                    ((RadioGroup)outs.Controls.Find("radioGroup1", true).Single()).SelectedIndex = 1;
                    foreach (TreeListNode node in ((TreeList)outs.Controls.Find("treeList1", true).Single()).GetNodeList())
                    {
                        // Every node is set, not only the two wanted ones: nodes whose iid is 41
                        // or 42 become checked and all others unchecked, so nothing that was
                        // checked beforehand gets saved too.
                        node.Checked = new[] { "41", "42" }.Contains(Convert.ToString(node.GetValue("iid")));
                    }
                    ((SimpleButton)outs.Controls.Find("simpleButtonSave", true).Single()).PerformClick();
                    // The first save has no reason set, so if the dialog is still visible
                    // afterwards, that save was refused.
                    refused = window.Visible;
                    ((SearchLookUpEdit)outs.Controls.Find("searchLookUpEditReasons", true).Single()).EditValue = doctor;
                    ((SimpleButton)outs.Controls.Find("simpleButtonSave", true).Single()).PerformClick();
                };
                dialog.Start();
                Click(panel, "simpleButtonAdd");
                // Copied so the rows stay readable outside the callback after the form is gone.
                listed = ((DataTable)((DevExpress.XtraGrid.GridControl)panel.Controls.Find("gridControlAbsences", true).Single()).DataSource).Copy();
            });

            Assert.True(refused);
            // Each grid row is formatted as start-end in HH:mm, so an absence from hour 9 to hour
            // 13 on the day gives exactly one entry, 09:00-13:00.
            Assert.Equal(new[] { "09:00-13:00" }, listed.Rows.Cast<DataRow>().Select(r => ((DateTime)r["gridColumnStartDate"]).ToString("HH:mm") + "-" + ((DateTime)r["gridColumnEndDate"]).ToString("HH:mm")));
            foreach (string employee in employees)
            {
                // Both checked employees must hold the same single absence in the database, not
                // only the employee whose panel was used.
                Assert.Equal(new[] { "09:00-13:00" }, db.GetEmployeeDatePeriodAbsencesAll(employee, day, day, false).Rows.Cast<DataRow>().Select(r => Convert.ToDateTime(r["startDate"]).ToString("HH:mm") + "-" + Convert.ToDateTime(r["endDate"]).ToString("HH:mm")));
            }
        }

        /// <summary>
        /// From Ana's vacations panel, Add: the dialog gives Ana and Rui, checked in its tree, a
        /// vacation on the day.
        /// </summary>
        [Fact]
        public void VacationDialogAddsAVacationToTwoEmployees()
        {
            Parametro p = Start("vacs");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // The same logged-in user as in the absence test.
            Parametro.appLogic.Logic.Parameters.UserAutentication = new time.track.logic.AutUser("", "boss", null, null, null, false, true, true, "", false, true, true, true, true, true, true, false);
            string[] employees = TwoEmployeesWithTheirDays(db.ConnectionString);
            DateTime day = new DateTime(2026, 12, 1);
            OnADaySchedule(db, employees, day);

            DataTable listed = null;
            RunFormMain(p, form =>
            {
                Control panel = OpenPanel(form, "gridColumnVacations", out _);
                // Same polling as in the absence test, since the modal dialog blocks Click.
                Timer dialog = new Timer { Interval = 100 };
                dialog.Tick += (s, e) =>
                {
                    FormDefault window = Application.OpenForms.OfType<FormDefault>().FirstOrDefault();
                    if (window == null) return;
                    dialog.Stop();
                    Control outs = window.Controls.Find("OutsPopUpData", true).Single();
                    ((DateEdit)outs.Controls.Find("dateEditStart", true).Single()).DateTime = day;
                    ((RadioGroup)outs.Controls.Find("radioGroup1", true).Single()).SelectedIndex = 1;
                    foreach (TreeListNode node in ((TreeList)outs.Controls.Find("treeList1", true).Single()).GetNodeList())
                    {
                        node.Checked = new[] { "41", "42" }.Contains(Convert.ToString(node.GetValue("iid")));
                    }
                    ((SimpleButton)outs.Controls.Find("simpleButtonSave", true).Single()).PerformClick();
                };
                dialog.Start();
                Click(panel, "simpleButtonAdd");
                // Copied for the asserts outside the callback.
                listed = ((DataTable)((DevExpress.XtraGrid.GridControl)panel.Controls.Find("gridControlVacations", true).Single()).DataSource).Copy();
            });

            Assert.Single(listed.Rows);
            // The period runs from 00:00:00 to 23:59:59 of the day (the next midnight less one
            // second), so exactly one vacation row per employee must fall inside it.
            foreach (string employee in employees)
            {
                // A whole day (numberDays 1), not a half one (0).
                Assert.Equal(1d, Convert.ToDouble(db.getEmployeeVacationsByPeriod(employee, day, day.AddDays(1).AddSeconds(-1)).Rows.Cast<DataRow>().Single()["numberDays"]));
            }
        }
    }
}
