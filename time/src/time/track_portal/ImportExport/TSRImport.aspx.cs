/*
 * Imports daily plans and monthly work plans from two uploaded XML exports into the time-tracking
 * database, each in two steps: preview, then commit. Each upload handler saves its file into a
 * temporary folder created on the first page load and scans it with a forward-only XmlTextReader.
 * The results fill dtExcel5 (daily plans) or dtExcel6 (work-plan days), which are bound to the two
 * grids and rebound on postbacks whenever they are set. The delete buttons drop the focused
 * preview row and audit it. ButtonImport_Click turns each dtExcel5 row into a schedule through
 * AddSchedule. ASPxButton2_Click groups dtExcel6 by employee, makes sure each employee has a
 * profile, and writes one month of daily-plan ids per employee; each import stops with an alert
 * while its table is empty.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Web;
using System.Xml;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track_portal.ImportExport
{
	public partial class TSRImport : BasePage
	{
		/// <summary>
		/// Guards run in order: a new or expired session redirects to login, then the licence check
		/// runs, then either first-load setup or, on postbacks and callbacks, rebinding of the
		/// preview grids. Each failed guard returns at once, so nothing after it runs for that
		/// request.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            //Events
            FileUploadDocument.Attributes.Add("onchange", "UploadFile(this)");
            // Choosing a file in either input at once calls a client-side function: UploadFile for
            // the daily-plan input and UploadFile2 for the work-plan input, matching the names of
            // the server handlers below.
            FileUpload1.Attributes.Add("onchange", "UploadFile2(this)");

            // Captions and grid texts are reapplied on every request, postbacks included, and this
            // happens before the licence check that can show an alert.
            loadLanguageResources();

			// Cloud deployments skip the licence check. On-premises installs need the
			// ModuleExportation flag; without it the user gets a warning pointing to HomeUrl and
			// the page does no further setup.
			if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
			{
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
				return;
			}

			// First full load only: builds the empty preview tables, records a page-view audit and
			// creates the temporary upload folder. Grid callbacks are excluded as well, so paging
			// or deleting rows does not reset the tables.
			if (!IsCallback && !IsPostBack)
			{
                LoadInitialData();

                // The same audit text is built in Portuguese, English, French and Spanish from the
                // ViewPage format string, with the page-title resource as its argument.
                string s_PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("TsrSoftwareIpssMisericórdias", "PT"));
                string s_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("TsrSoftwareIpssMisericórdias", "EN"));
                string s_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("TsrSoftwareIpssMisericórdias", "FR"));
                string s_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("TsrSoftwareIpssMisericórdias", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, s_PT, s_EN, s_FR, s_ES, loggedIdUser, "Portal");

                // Builds a folder path under the application root. For example, a root of C:\site
                // becomes C:\site\temp\ followed by eight random characters. A backslash is added
                // only when MapPath did not already end with one.
                string tempPathT = Server.MapPath("~");
                if (!tempPathT.EndsWith("\\")) tempPathT += "\\";
                tempPath = tempPathT + "temp\\" + Utils.RandomString(8);
                // A failure here is only logged and the page still loads. GetUploadTempFile builds
                // every upload path inside this folder, so uploads depend on it existing.
                try { Directory.CreateDirectory(tempPath); }
                catch (Exception exc) { time.track.utils.Shared.Log.Error("", exc); }
            }
            else
            {
                // Postbacks and callbacks rebind both grids from dtExcel5 and dtExcel6 whenever
                // those are set, so the preview is shown again after each round trip.
                if (dtExcel5 != null)
                {
                    ASPxGridView1.Visible = true;
                    ASPxGridView1.DataSource = dtExcel5;
                    ASPxGridView1.DataBind();
                }
                if (dtExcel6 != null)
                {
                    ASPxGridView2.Visible = true;
                    ASPxGridView2.DataSource = dtExcel6;
                    ASPxGridView2.DataBind();
                }
            }
		}

        /// <summary>
        /// Fills labels, buttons and both grids' pager, loading and empty-data texts from Resx,
        /// then captions each grid column by matching its Name.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = Resx.TsrSoftwareIpssMisericórdias;

            Label1.Text = Resx.ImportPlansDaily;
            Label3.Text = Resx.ImportWorkPlans;
            ASPxButton9.Text = Resx.Delete;
            ASPxButton3.Text = Resx.Delete;
            ASPxButton2.Text = Resx.Import;
            ASPxButton1.Text = Resx.Import;

            ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

            ButtonUploadDocument.Text = Resx.Load;
            Button1.Text = Resx.Load;

            //Localization for GridDaily
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                // Every column of ASPxGridView1 is cast to GridViewDataTextColumn, so a column of
                // another type in the markup would throw here. Captions are chosen by the column's
                // Name, not its field name; columns with other names keep their markup caption.
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name")) ASPxGridView1.Columns[i].Caption = Resx.DailyPlanName;
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("h1")) ASPxGridView1.Columns[i].Caption = Resx.TimeEntry1;
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("h2")) ASPxGridView1.Columns[i].Caption = Resx.TimeOut1;
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("h3")) ASPxGridView1.Columns[i].Caption = Resx.TimeEntry2;
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("h4")) ASPxGridView1.Columns[i].Caption = Resx.TimeOut2;
            }

            //Localization for GridWork
            ASPxGridView2.SettingsPager.Summary.Text = Resx.NoDataForPages;
            ASPxGridView2.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView2.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView2.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridView2.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView2.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridView2.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView2.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView2.SettingsPager.PrevPageButton.Text = Resx.Previous;
            // Uses the same pattern for the work-plan grid. Every column must be a
            // GridViewDataTextColumn, and any column whose Name is not listed below keeps its
            // markup caption.
            for (int i = 0; i < ASPxGridView2.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView2.Columns[i]).Name.Equals("day")) ASPxGridView2.Columns[i].Caption = Resx.Day;
                if (((GridViewDataTextColumn)ASPxGridView2.Columns[i]).Name.Equals("month")) ASPxGridView2.Columns[i].Caption = Resx.Month;
                if (((GridViewDataTextColumn)ASPxGridView2.Columns[i]).Name.Equals("year")) ASPxGridView2.Columns[i].Caption = Resx.Year;
                if (((GridViewDataTextColumn)ASPxGridView2.Columns[i]).Name.Equals("employee")) ASPxGridView2.Columns[i].Caption = Resx.NEmployee;
                if (((GridViewDataTextColumn)ASPxGridView2.Columns[i]).Name.Equals("emplName")) ASPxGridView2.Columns[i].Caption = Resx.EmployeeName;
                if (((GridViewDataTextColumn)ASPxGridView2.Columns[i]).Name.Equals("schedule")) ASPxGridView2.Columns[i].Caption = Resx.DailyPlan;
            }
        }

        /// <summary>
        /// Defines the two preview schemas. Column order must match the object arrays added in
        /// UploadFile (id, name, h1 to h4) and UploadFile2 (id, year, month, day, employee,
        /// emplName, schedule, idSchedule), because rows are added by position.
        /// </summary>
        private void LoadInitialData()
        {
            dtExcel5 = new DataTable();
            dtExcel5.Columns.Add("id", typeof(int));
            dtExcel5.Columns.Add("name", typeof(string));
            dtExcel5.Columns.Add("h1", typeof(DateTime));
            dtExcel5.Columns.Add("h2", typeof(DateTime));
            dtExcel5.Columns.Add("h3", typeof(DateTime));
            dtExcel5.Columns.Add("h4", typeof(DateTime));
            dtExcel6 = new DataTable();
            dtExcel6.Columns.Add("id", typeof(int));
            dtExcel6.Columns.Add("year", typeof(int));
            dtExcel6.Columns.Add("month", typeof(int));
            dtExcel6.Columns.Add("day", typeof(int));
            // employee is a text column. UploadFile2 adds an int, which the DataTable stores as
            // text (10 becomes "10"). ASPxButton2_Click converts it back with Convert.ToInt32 and
            // filters on it with a quoted value.
            dtExcel6.Columns.Add("employee", typeof(string));
            dtExcel6.Columns.Add("emplName", typeof(string));
            dtExcel6.Columns.Add("schedule", typeof(string));
            // Holds the schedule id found at upload time, or "0" when no schedule had that name.
            // ASPxButton2_Click refuses any row carrying "0".
            dtExcel6.Columns.Add("idSchedule", typeof(string));
        }

        /// <summary>
        /// Writes every previewed daily plan as a schedule. h1 and h4 become entry and exit, h2 to
        /// h3 is the break, and the work time is the sum of the worked spans, stored as a time of
        /// day on 1 January 1800.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Stops with an alert when nothing is previewed, including after an upload that
            // cleared the table and found no plans.
            if(dtExcel5.Rows.Count == 0)
            {
                ShowAlertBox(Resx.ThereAreNoPlansToImportDiariesPleaseViewTheFirst, "Error", ""); return;
            }

            bool i = false;
            for (int count = 0; count < dtExcel5.Rows.Count; count++)
            {
                DataTable dtSchedulesN = TimeTrackLogic.Logic.DbMethods.GetScheduleByName((dtExcel5.Rows[count]["name"]).ToString());
                if (dtSchedulesN != null && dtSchedulesN.Rows.Count > 0) { i = true; break; }
            }

            // Rows are handled one at a time. Each calls AddSchedule, which updates the schedule
            // with the same name or creates one; UploadFile keeps only the first row for each
            // name.
            for (int count = 0; count < dtExcel5.Rows.Count; count++)
            {
                string scheduleName = (dtExcel5.Rows[count]["name"]).ToString();
                DateTime DEFAULTDATE;
                // The default DateTime (midnight, 1 January of year 1) fills every time argument
                // this import does not set.
                DEFAULTDATE = new DateTime();
                DateTime h1 = Convert.ToDateTime(dtExcel5.Rows[count]["h1"]);
                DateTime h2 = Convert.ToDateTime(dtExcel5.Rows[count]["h2"]);
                DateTime h3 = Convert.ToDateTime(dtExcel5.Rows[count]["h3"]);
                DateTime h4 = Convert.ToDateTime(dtExcel5.Rows[count]["h4"]);
                DateTime aux;
                // aux is midnight of h1's date. A row is written only if at least one of its times
                // differs from aux; for example, 2020-08-30 with all four times at 00:00 is
                // skipped.
                aux = new DateTime(h1.Year, h1.Month, h1.Day, 0, 0, 0);
                if (h1 != aux || h2 != aux || h3 != aux || h4 != aux)
                {
                    // There is no second session when both h3 and h4 sit at that midnight. An
                    // entry later than the exit is read as crossing midnight: h1 22:00 and h2
                    // 06:00 shift h1 to 22:00 on the day before. That gives 8:00 of work, stored
                    // as 1800-01-01 08:00:00 and saved with entry h1 and exit h2.
                    if (h3 == aux && h4 == aux)  // without breaks session
                    {
                        if (h1 > h2) h1 = h1.AddDays(-1);
                        // Only the Hours, Minutes and Seconds parts of the span are kept, so a
                        // span of one day or more loses its Days part.
                        TimeSpan delta = h2 - h1;
                        AddSchedule(scheduleName, new DateTime(1800, 1, 1, delta.Hours, delta.Minutes, delta.Seconds),
                            h1, h2, DEFAULTDATE, DEFAULTDATE, DEFAULTDATE, DEFAULTDATE, false);
                    }
                    else // with breaks session
                    {
                        // With a break, each session is measured separately, and a session that
                        // crosses midnight gets the same previous-day shift. For h1 09:30, h2
                        // 12:00, h3 13:45 and h4 19:45, 2:30 plus 6:00 gives 8:30 of work. The
                        // schedule runs from h1 to h4.
                        if (h1 > h2) h1 = h1.AddDays(-1);
                        TimeSpan dE1 = h2 - h1;

                        if (h3 > h4) h3 = h3.AddDays(-1);
                        TimeSpan dE2 = h4 - h3;

                        TimeSpan dTrabalho = dE1 + dE2;
                        // AddSchedule returns the schedule id, which the break calls below need
                        // whether the schedule was updated or newly inserted.
                        string id = AddSchedule(scheduleName, new DateTime(1800, 1, 1, dTrabalho.Hours, dTrabalho.Minutes, dTrabalho.Seconds),
                            h1, h4, DEFAULTDATE, DEFAULTDATE, DEFAULTDATE, DEFAULTDATE, false);

                        // Existing break rows are read before the link rows are deleted, so their
                        // idBreaks values are still available for removing each break record. A
                        // re-import therefore replaces the old breaks instead of adding to them.
                        DataTable breaks = TimeTrackLogic.Logic.DbMethods.getSchedulesBreaks(id);
                        if (breaks != null && breaks.Rows.Count > 0)
                        {
                            TimeTrackLogic.Logic.DbMethods.DelSchedulesBreaks(id);
                            for (int j = 0; j < breaks.Rows.Count; j++)
                            {
                                string idB = (breaks.Rows[j]["idBreaks"]).ToString();
                                TimeTrackLogic.Logic.DbMethods.DelBreak(idB);
                            }
                        }
                        // início do breaks (h2) e final do breaks (h3)
                        TimeTrackLogic.Logic.DbMethods.addSchedulesBreaks(id, Oids.oidBreakType, DEFAULTDATE, h2, h3,
                            DEFAULTDATE, DEFAULTDATE, DEFAULTDATE, DEFAULTDATE, true, false);
                    }
                }
            }

            // The audit text lists every previewed name followed by " ; ", for example "TS010101 ;
            // TS010102 ; ", including rows skipped above. The same list is used for all four
            // languages.
            string all_PT = "";
            for (int count = 0; count < dtExcel5.Rows.Count; count++)
            {
                all_PT = all_PT + (dtExcel5.Rows[count]["name"]).ToString() + " ; ";
            }
            string s_PT = string.Format(Shared.Rm_GetString("ImportDailyPlans", "PT"), all_PT);
            string s_EN = string.Format(Shared.Rm_GetString("ImportDailyPlans", "EN"), all_PT);
            string s_FR = string.Format(Shared.Rm_GetString("ImportDailyPlans", "FR"), all_PT);
            string s_ES = string.Format(Shared.Rm_GetString("ImportDailyPlans", "ES"), all_PT);

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, s_PT, s_EN, s_FR, s_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            ShowAlertBox(Resx.DataAddedSuccessfully, 
                "Success", ""); return;
        }

        /// <summary>
        /// Looks the name up. When exactly one schedule matches, it updates that schedule and
        /// returns its id; when none match, or more than one, it inserts a new schedule and returns
        /// the id from addSchedules. Each branch records its own audit entry, Update or Create,
        /// before the write. Both calls get the same literal arguments after isIsento, with the
        /// date arguments built from today's date at midnight.
        /// </summary>
        private string AddSchedule(string scheduleName, DateTime workHours, DateTime entryHour, DateTime exitHour, DateTime startEntryHour, DateTime stopEntryHour, DateTime startExitHour, DateTime stopExitHour, bool isIsento)
        {
            DataTable dtSchedulesN = TimeTrackLogic.Logic.DbMethods.GetScheduleByName(scheduleName);
            if (dtSchedulesN != null && dtSchedulesN.Rows.Count == 1)
            {
                //--------------------------------- Update --------------------------------------
                string id = (dtSchedulesN.Rows[0]["idSchedules"]).ToString();

                string s_PT = string.Format(Shared.Rm_GetString("ScheduleIntegration", "PT"), "TSR", scheduleName);
                string s_EN = string.Format(Shared.Rm_GetString("ScheduleIntegration", "EN"), "TSR", scheduleName);
                string s_FR = string.Format(Shared.Rm_GetString("ScheduleIntegration", "FR"), "TSR", scheduleName);
                string s_ES = string.Format(Shared.Rm_GetString("ScheduleIntegration", "ES"), "TSR", scheduleName);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, s_PT, s_EN, s_FR, s_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                TimeTrackLogic.Logic.DbMethods.UpdateSchedules(id, scheduleName, workHours, entryHour,
                    exitHour, startEntryHour, stopEntryHour, startExitHour, stopExitHour, isIsento, "White",
                    1, 1, "", "Black", false, false, new DateTime(), new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0), false,
                    "", new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0), false, DateTime.Now.Date, DateTime.Now.Date, false, DateTime.Now.Date, DateTime.Now.Date, DateTime.Now.Date, 
                    true, true, false, false, DateTime.Now.Date, false, DateTime.Now.Date, DateTime.Now.Date, false);
                return id;
            }
            else
            {
                //--------------------------------- Insert --------------------------------------
                string s_PT = string.Format(Shared.Rm_GetString("ScheduleIntegration", "PT"), "TSR", scheduleName);
                string s_EN = string.Format(Shared.Rm_GetString("ScheduleIntegration", "EN"), "TSR", scheduleName);
                string s_FR = string.Format(Shared.Rm_GetString("ScheduleIntegration", "FR"), "TSR", scheduleName);
                string s_ES = string.Format(Shared.Rm_GetString("ScheduleIntegration", "ES"), "TSR", scheduleName);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, s_PT, s_EN, s_FR, s_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                return TimeTrackLogic.Logic.DbMethods.addSchedules(scheduleName, workHours, entryHour, exitHour,
                    startEntryHour, stopEntryHour, startExitHour, stopExitHour, isIsento, "White", 1, 1, "", "Black", false, false, new DateTime(), 
                    new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0), false, "", new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0), 
                    false, DateTime.Now.Date, DateTime.Now.Date, false, DateTime.Now.Date, DateTime.Now.Date, DateTime.Now.Date, true, true, false, 
                    false, DateTime.Now.Date, false, DateTime.Now.Date, DateTime.Now.Date, false);
            }
        }

        /// <summary>
        /// Handles the daily-plan upload. It saves the file under tempPath, walks it node by node
        /// looking for Chorários records, and fills dtExcel5 with one row for each distinct
        /// CódigoSectTurno. It then shows the grid and enables the import. A file the reader cannot
        /// open returns before the table is cleared, so the earlier preview stays.
        /// </summary>
        protected void UploadFile(object sender, EventArgs e)
        {
            string tempFile = GetUploadTempFile();
            FileUploadDocument.SaveAs(tempFile);
            Label1.Visible = true;

            XmlTextReader textReader;

            // Names already added. The first record for a name wins, and later records with the
            // same name are ignored.
            ArrayList schedulesNames = new ArrayList();

            try
            {
                textReader = new XmlTextReader(tempFile);
            }
            catch (ArgumentNullException)
            {
                ShowAlertBox(Resx.TheSelectedFileIsInvalidPleaseSelectAnother, "Error", ""); return;
            }
            catch (ArgumentException)
            {
                ShowAlertBox(Resx.TheSelectedFileIsInvalidPleaseSelectAnother, "Error", ""); return;
            }
            // With no resolver, external references in the uploaded document, such as DTDs or
            // external entities, are not fetched.
            textReader.XmlResolver = null;

            // id numbers each complete record and is counted before the all-midnight and duplicate
            // checks, so grid ids can have gaps: if the second record is skipped, the rows carry
            // ids 1 and 3.
            int id = 0;
            dtExcel5.Rows.Clear();
            try
            {
            while (textReader.Read())
            {
                if (textReader.NodeType == XmlNodeType.Element)
                {
                    // A fault inside one record, such as a value that is not a valid date, is
                    // logged and the scan continues with the next node. An XmlException from the
                    // loop's own Read goes to the outer handler and ends the upload with an alert.
                    try
                    {
                        //----------------------------------------------------------------------------
                        if (textReader.Name == "Chorários")
                        {
                            // The two Read calls step over the whitespace node after the start tag
                            // to reach the first child. This and every later Read between fields
                            // assume exactly one whitespace node between sibling elements; with
                            // any other layout a Name check fails and that record is left out.
                            textReader.Read();
                            textReader.Read();
                            if (textReader.Name == "CódigoSectTurno")
                            {
                                //<CódigoSectTurno>TS010101</CódigoSectTurno>
                                //<Expr1>2020-07-30T09:30:00</Expr1>
                                //<Expr2>2020-07-30T12:00:00</Expr2>
                                //<Expr3>2020-07-30T13:45:00</Expr3>
                                //<Expr4>2020-07-30T19:45:00</Expr4>

                                string templateName = textReader.ReadElementContentAsString();
                                // Each time is read with ReadElementContentAsDateTime, which also
                                // moves the reader past the element's end tag. The Read that
                                // follows then lands on the next sibling.
                                DateTime h1 = new DateTime();
                                DateTime h2 = new DateTime();
                                DateTime h3 = new DateTime();
                                DateTime h4 = new DateTime();
                                textReader.Read();
                                if (textReader.Name == "Expr1")
                                {
                                    h1 = textReader.ReadElementContentAsDateTime();
                                    textReader.Read();
                                    if (textReader.Name == "Expr2")
                                    {
                                        h2 = textReader.ReadElementContentAsDateTime();
                                        textReader.Read();
                                        if (textReader.Name == "Expr3")
                                        {
                                            h3 = textReader.ReadElementContentAsDateTime();
                                            textReader.Read();
                                            if (textReader.Name == "Expr4")
                                            {
                                                h4 = textReader.ReadElementContentAsDateTime();
                                                id++;
                                                DateTime aux;

                                                // aux is midnight of h4's date. A record whose four
                                                // times all equal it carries no hours and is not
                                                // previewed.
                                                aux = new DateTime(h4.Year, h4.Month, h4.Day);
                                                if (h1 != aux || h2 != aux || h3 != aux || h4 != aux)
                                                {
                                                    if (!schedulesNames.Contains(templateName))
                                                    {
                                                        schedulesNames.Add(templateName);
                                                        dtExcel5.Rows.Add(new object[] { id, templateName, h1, h2, h3, h4 });
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        time.track.utils.Shared.Log.Error("Integration_TSR - Error parsing XML.", exc);
                    }
                }
            }
            }
            catch (XmlException)
            {
                ShowAlertBox(Resx.TheSelectedFileIsInvalidPleaseSelectAnother, "Error", ""); return;
            }
            finally
            {
                // Once the reader exists it is closed on every path, including the return from the
                // XmlException handler.
                textReader.Close();
            }
            if (dtExcel5.Rows.Count == 0)
            {
                // With no usable record, the alert is shown, the daily-plan import button is
                // disabled and the grid is not rebound.
                ShowAlertBox(Resx.TheXmlFileContainsNoInformationAboutWorkPlans, "Error", ""); ASPxButton1.Enabled = false; return;
            }

            ASPxButton1.Enabled = true;
            ASPxGridView1.Visible = true;
            ASPxGridView1.DataSource = dtExcel5;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Handles the work-plan upload. Each Consulta2 record becomes one dtExcel6 row holding the
        /// date, employee number and name, and the daily-plan code with its schedule id. Records
        /// are not deduplicated, so several rows can share an employee and day; in the import,
        /// later rows overwrite earlier ones for the same day.
        /// </summary>
        protected void UploadFile2(object sender, EventArgs e)
        {
            string tempFile = GetUploadTempFile();
            FileUpload1.SaveAs(tempFile);
            Label4.Visible = true;

            XmlTextReader textReader;

            try
            {
                textReader = new XmlTextReader(tempFile);
            }
            catch (ArgumentNullException)
            {
                ShowAlertBox(Resx.TheSelectedFileIsInvalidPleaseSelectAnother, "Error", ""); return;
            }
            catch (ArgumentException)
            {
                ShowAlertBox(Resx.TheSelectedFileIsInvalidPleaseSelectAnother, "Error", ""); return;
            }
            textReader.XmlResolver = null;

            int id = 0;
            dtExcel6.Rows.Clear();
            try
            {
            while (textReader.Read())
            {
                if (textReader.NodeType == XmlNodeType.Element)
                {
                    try
                    {
                        //----------------------------------------------------------------------------
                        if (textReader.Name == "Consulta2")
                        {
                            // As in UploadFile, the two Read calls skip the whitespace after the
                            // Consulta2 start tag so that the reader stands on Ano.
                            textReader.Read();
                            textReader.Read();
                            //<Consulta2>
                            //      <Ano>2020</Ano>
                            //      <Mês>8</Mês>
                            //      <Dia>30</Dia>
                            //      <QtHrs_T>0,000</QtHrs_T>
                            //      <FERIADO>0</FERIADO>
                            //      <CódigoFunc>10</CódigoFunc>
                            //      <CódigoSectTurno>SI010224</CódigoSectTurno>
                            //      <Expr1>2020-08-30T13:50:00</Expr1>
                            //      <Expr2>2020-08-30T14:00:00</Expr2>
                            //      <Expr3>2020-08-30T00:00:00</Expr3>
                            //      <Expr4>2020-08-30T00:00:00</Expr4>
                            //</Consulta2>

                            if (textReader.Name == "Ano")
                            {
                                // Year, month and day are read as integers. A non-numeric value
                                // throws, and the inner handler logs it and drops the record.
                                int year = textReader.ReadElementContentAsInt();
                                int month = 0;
                                int day = 0;
                                int employeeNumber = 0;
                                string templateCode = string.Empty;
                                textReader.Read();
                                if (textReader.Name == "Mês")
                                {
                                    month = textReader.ReadElementContentAsInt();
                                    textReader.Read();
                                    if (textReader.Name == "Dia")
                                    {
                                        day = textReader.ReadElementContentAsInt();
                                        // Five Read calls step over the QtHrs_T and FERIADO
                                        // elements, whose values are not used. The record
                                        // continues only if the reader then stands on CódigoFunc.
                                        textReader.Read();
                                        //QtHrs_T
                                        //FERIADO
                                        textReader.Read();
                                        textReader.Read();
                                        textReader.Read();
                                        textReader.Read();
                                        if (textReader.Name == "CódigoFunc")
                                        {
                                            employeeNumber = textReader.ReadElementContentAsInt();
                                            textReader.Read();
                                            if (textReader.Name == "CódigoSectTurno")
                                            {
                                                templateCode = textReader.ReadElementContentAsString();
                                                DateTime h1 = new DateTime();
                                                DateTime h2 = new DateTime();
                                                DateTime h3 = new DateTime();
                                                DateTime h4 = new DateTime();
                                                DateTime aux;
                                                textReader.Read();
                                                if (textReader.Name == "Expr1")
                                                {
                                                    h1 = textReader.ReadElementContentAsDateTime();
                                                    textReader.Read();
                                                    if (textReader.Name == "Expr2")
                                                    {
                                                        h2 = textReader.ReadElementContentAsDateTime();
                                                        textReader.Read();
                                                        if (textReader.Name == "Expr3")
                                                        {
                                                            h3 = textReader.ReadElementContentAsDateTime();
                                                            textReader.Read();
                                                            if (textReader.Name == "Expr4")
                                                            {
                                                                h4 = textReader.ReadElementContentAsDateTime();
                                                                id++;
                                                                // This placeholder name is shown in the grid when no
                                                                // employee has this number. The import looks the
                                                                // employee up again and stops when it is missing.
                                                                string employeeName = "Não encontrado!";
                                                                string idSchedule = "0";
                                                                // Both lookups run for each record at upload time.
                                                                // The schedule is matched by name against the
                                                                // CódigoSectTurno code; with no match idSchedule
                                                                // stays "0", which ASPxButton2_Click rejects, so the
                                                                // daily plans must exist before this file is loaded.
                                                                DataTable employees = TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNumber(employeeNumber, false, false);
                                                                if (employees != null && employees.Rows.Count > 0)
                                                                { employeeName = employees.Rows[0]["name"].ToString(); }
                                                                
                                                                DataTable schedules = TimeTrackLogic.Logic.DbMethods.GetScheduleByName(templateCode.ToString());
                                                                if (schedules != null && schedules.Rows.Count > 0)
                                                                { idSchedule = (schedules.Rows[0]["idSchedules"]).ToString(); }

                                                                // Applies the same all-midnight filter as
                                                                // UploadFile, tested against midnight of h4's date.
                                                                // The sample above, with Expr1 at 13:50, passes.
                                                                aux = new DateTime(h4.Year, h4.Month, h4.Day);
                                                                if (h1 != aux || h2 != aux || h3 != aux || h4 != aux)
                                                                {
                                                                    dtExcel6.Rows.Add(new object[] { id, year, month,
                                                                        day, employeeNumber, employeeName, templateCode, idSchedule});
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        time.track.utils.Shared.Log.Error("Integration_TSR - MonthSchedule Error parsing XML.", exc);
                    }
                }
            }
            }
            catch (XmlException)
            {
                ShowAlertBox(Resx.TheSelectedFileIsInvalidPleaseSelectAnother, "Error", ""); return;
            }
            finally
            {
                textReader.Close();
            }
            if (dtExcel6.Rows.Count == 0)
            {
                // With no usable record, the alert is shown and the method returns without binding
                // the grid.
                ShowAlertBox(Resx.TheXmlFileContainsNoInformationAboutWorkPlans, "Error", ""); return;
            }

            ASPxButton2.Enabled = true;
            ASPxGridView2.Visible = true;
            ASPxGridView2.DataSource = dtExcel6;
            ASPxGridView2.DataBind();
        }

        /// <summary>
        /// Removes the focused row from the daily-plan grid and audits it as a delete of that plan
        /// name. FocusedRowIndex is -1 when no row has focus, and then nothing happens. Any
        /// exception is swallowed, so a failed delete shows no message.
        /// </summary>
        protected void ASPxButton9_Click(object sender, EventArgs e)
        {
            try
            {
                int rindex = ASPxGridView1.FocusedRowIndex;
                if (rindex != -1)
                {
                    string id = ASPxGridView1.GetRowValues(rindex, new string[] { "id" }).ToString();
                    string dp = ASPxGridView1.GetRowValues(rindex, new string[] { "name" }).ToString();
                    ASPxGridView1.DeleteRow(rindex);

                    string s_PT = string.Format(Shared.Rm_GetString("DailyPlan", "PT") + " {0}", dp);
                    string s_EN = string.Format(Shared.Rm_GetString("DailyPlan", "EN") + " {0}", dp);
                    string s_FR = string.Format(Shared.Rm_GetString("DailyPlan", "FR") + " {0}", dp);
                    string s_ES = string.Format(Shared.Rm_GetString("DailyPlan", "ES") + " {0}", dp);

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, s_PT, s_EN, s_FR, s_ES, loggedIdUser, "Portal");

                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Works like ASPxButton9_Click, for the work-plan grid. The audit text uses the DailyPlan
        /// label followed by the row's schedule code.
        /// </summary>
        protected void ASPxButton3_Click(object sender, EventArgs e)
        {
            try
            {
                int rindex = ASPxGridView2.FocusedRowIndex;
                if (rindex != -1)
                {
                    string id = ASPxGridView2.GetRowValues(rindex, new string[] { "id" }).ToString();
                    string sc = ASPxGridView2.GetRowValues(rindex, new string[] { "schedule" }).ToString();
                    ASPxGridView2.DeleteRow(rindex);

                    string s_PT = string.Format(Shared.Rm_GetString("DailyPlan", "PT") + " {0}", sc);
                    string s_EN = string.Format(Shared.Rm_GetString("DailyPlan", "EN") + " {0}", sc);
                    string s_FR = string.Format(Shared.Rm_GetString("DailyPlan", "FR") + " {0}", sc);
                    string s_ES = string.Format(Shared.Rm_GetString("DailyPlan", "ES") + " {0}", sc);

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, s_PT, s_EN, s_FR, s_ES, loggedIdUser, "Portal");
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Commits the work-plan preview in two passes. The first pass checks that each employee
        /// exists and has a current profile, creating a profile when needed. The second builds a
        /// 31-day table for each employee and writes it as that profile's month schedule. Any
        /// failure shows an alert and returns; writes already made for earlier employees remain.
        /// </summary>
        protected void ASPxButton2_Click(object sender, EventArgs e)
        {
            if (dtExcel6.Rows.Count == 0)
            {
                ShowAlertBox(Resx.ThereAreNoPlansToImportWorkPleaseViewTheFirst, "Error", ""); return;
            }

            //--------------------
            // Group Employee + Month + Year
            Hashtable employeesHashtable = new Hashtable();
            // Keys are employee numbers as ints; values are that employee's dtExcel6 rows,
            // filtered with a quoted string such as employee = '10' because the column holds text.
            // Each number is looked up only at its first row.
            for (int i = 0; i < dtExcel6.Rows.Count; i++)
            {
                string idEmployee = "0";
                // Starts at Oids.oidProfile, which the comparison below reads as "no profile
                // found"; it keeps that value when the employee is missing.
                string idProfile = Oids.oidProfile; // not found
                int employeeNumber = Convert.ToInt32(dtExcel6.Rows[i]["employee"]);
                if (!employeesHashtable.Contains(employeeNumber))
                {
                    employeesHashtable.Add(employeeNumber, Utils.FilterTable(dtExcel6, "employee = '" + employeeNumber.ToString() + "'"));
                    DataTable employees = TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNumber(employeeNumber, false, false);
                    if (employees != null && employees.Rows.Count > 0)
                    {
                        idEmployee = employees.Rows[0]["idEmployees"].ToString();
                        idProfile = TimeTrackLogic.Logic.DbMethods.GetEmployeeProfile(idEmployee, DateTime.Now);
                    }

                    // An employee number that matches no employee stops the import with an alert.
                    // The user has to add the employee or delete that row from the preview first.
                    if (idEmployee == "0") { ShowAlertBox(Resx.ThereAreNotAddedToTheEmployeeApplicationAddThemOrElemineThemFromTheList, 
                        "Error", ""); return; }

                    // Without a profile, a new one is created with the employee number as its name
                    // and fixed literal settings.
                    if (idProfile == Oids.oidProfile)  // add a new profile to the employee with default values
                    {
                        idProfile = TimeTrackLogic.Logic.DbMethods.addProfile(employeeNumber + "",
                            "TSR Import", "Full-Time", "", true, true);  // Profile not found for the employee

                        // addProfile results "1", "0" and "-1" count as failures; any other value
                        // is taken as the new profile id. The cached profile list in
                        // Parameters.AllAuxTab is then reloaded so that it includes the new
                        // profile.
                        if (idProfile != "1" && idProfile != "0"
                            && idProfile != "-1") // verifies if the returns add profile 
                        {
                            // Update the status of all profiles
                            TimeTrackLogic.Logic.Parameters.AllAuxTab.Profiles = TimeTrackLogic.Logic.DbMethods.getAllProfiles(TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments);

                            //Update Employee in Profile
                            int res = TimeTrackLogic.Logic.DbMethods.ChangeEmployeeProfile(idEmployee, idProfile);
                            // The employee is switched to the new profile and given an assignment
                            // from 1900-01-01 to 2100-01-01. Only a -1 from ChangeEmployeeProfile
                            // stops the import.
                            TimeTrackLogic.Logic.DbMethods.addEmployeeProfile(idEmployee, idProfile, 
                                new DateTime(1900, 01, 01), new DateTime(2100, 01, 01));
                            if (res == -1) { ShowAlertBox(Resx.ErrorFoundPleaseContactTheAdministrator, "Error", ""); return; }
                        }
                        else
                        {
                            ShowAlertBox(Resx.ErrorFoundPleaseContactTheAdministrator, "Error", ""); return;
                        }
                    }
                }
            }

            // Processes one employee number at a time. The first pass returned on any number
            // without an employee, so Rows[0] here refers to an existing employee.
            foreach (int IdOfEmployee in employeesHashtable.Keys)
            {
                string idEmployee = TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNumber(IdOfEmployee, false, false)
                    .Rows[0]["idEmployees"].ToString();
                DataTable dt = (DataTable)employeesHashtable[IdOfEmployee];
                int lastmonth = 0;
                int lastyear = 0;
                // hashMonthDays maps days 1 to 31 to a schedule id. Every day starts at 1, so a
                // day with no row in the file is written as "1".
                Hashtable hashMonthDays = BuildMonthHashTable();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int employeeNumber = Convert.ToInt32(dt.Rows[i]["employee"]);
                    int year = Convert.ToInt32(dt.Rows[i]["year"]);
                    int month = Convert.ToInt32(dt.Rows[i]["month"]);
                    int day = Convert.ToInt32(dt.Rows[i]["day"]);
                    string idSchedule = (dt.Rows[i]["idSchedule"]).ToString();
                    // A row whose daily plan had no match at upload time stops the import. This
                    // check runs before the month filter, so even a row that would be skipped
                    // stops it, and employees already written in this loop keep their changes.
                    if (idSchedule == "0") { ShowAlertBox(Resx.TheDailyPlanWithTheName + " " + 
                        (dt.Rows[i]["schedule"])?.ToString() + " " + Resx.OtFoundPleaseAddIt, 
                        "Error", ""); return; }
                    if (IdOfEmployee == employeeNumber)
                    {
                        // Only the first row's month is written for each employee. With rows for
                        // 2020-08-01, 2020-08-02 and 2020-09-01, only the two August days reach
                        // hashMonthDays. A later row for a day already set overwrites it.
                        if (lastyear == 0) lastyear = year;
                        else if (lastyear != year) continue;
                        if (lastmonth == 0) lastmonth = month;
                        else if (lastmonth != month) continue;
                        hashMonthDays[day] = idSchedule;
                    }
                }

                // The profile is taken as of the first day of that month, for example 1 August
                // 2020 in the example above, so the profile valid on that date receives the
                // schedule.
                string idProfile = TimeTrackLogic.Logic.DbMethods.GetEmployeeProfile(idEmployee, new DateTime(lastyear, lastmonth, 1));
                string idMonthSchedule = "0";
                // If the profile already has a month schedule for that month and year, the first
                // one found is updated in place with all 31 days. Otherwise idMonthSchedule stays
                // "0", and a new one is created and linked below.
                DataTable mscheds = TimeTrackLogic.Logic.DbMethods.getProfileMonthSchedules(idProfile, lastmonth, lastyear);
                if (mscheds != null && mscheds.Rows.Count > 0)
                {
                    idMonthSchedule = mscheds.Rows[0]["idMonthSchedules"].ToString();
                    TimeTrackLogic.Logic.DbMethods.updateMonthSchedules(idMonthSchedule,
                       hashMonthDays[1].ToString(), hashMonthDays[2].ToString(), hashMonthDays[3].ToString(),
                       hashMonthDays[4].ToString(), hashMonthDays[5].ToString(), hashMonthDays[6].ToString(),
                       hashMonthDays[7].ToString(), hashMonthDays[8].ToString(), hashMonthDays[9].ToString(),
                       hashMonthDays[10].ToString(), hashMonthDays[11].ToString(), hashMonthDays[12].ToString(),
                       hashMonthDays[13].ToString(), hashMonthDays[14].ToString(), hashMonthDays[15].ToString(),
                       hashMonthDays[16].ToString(), hashMonthDays[17].ToString(), hashMonthDays[18].ToString(),
                       hashMonthDays[19].ToString(), hashMonthDays[20].ToString(), hashMonthDays[21].ToString(),
                       hashMonthDays[22].ToString(), hashMonthDays[23].ToString(), hashMonthDays[24].ToString(),
                       hashMonthDays[25].ToString(), hashMonthDays[26].ToString(), hashMonthDays[27].ToString(),
                       hashMonthDays[28].ToString(), hashMonthDays[29].ToString(), hashMonthDays[30].ToString(),
                       hashMonthDays[31].ToString()
                       );
                }

                if (idMonthSchedule == "0")
                {
                    // All 31 values are passed, including days beyond the month's length; for
                    // example, day 31 in September keeps its initial "1".
                    idMonthSchedule = TimeTrackLogic.Logic.DbMethods.addMonthSchedules(
                        hashMonthDays[1].ToString(), hashMonthDays[2].ToString(), hashMonthDays[3].ToString(),
                        hashMonthDays[4].ToString(), hashMonthDays[5].ToString(), hashMonthDays[6].ToString(),
                        hashMonthDays[7].ToString(), hashMonthDays[8].ToString(), hashMonthDays[9].ToString(),
                        hashMonthDays[10].ToString(), hashMonthDays[11].ToString(), hashMonthDays[12].ToString(),
                        hashMonthDays[13].ToString(), hashMonthDays[14].ToString(), hashMonthDays[15].ToString(),
                        hashMonthDays[16].ToString(), hashMonthDays[17].ToString(), hashMonthDays[18].ToString(),
                        hashMonthDays[19].ToString(), hashMonthDays[20].ToString(), hashMonthDays[21].ToString(),
                        hashMonthDays[22].ToString(), hashMonthDays[23].ToString(), hashMonthDays[24].ToString(),
                        hashMonthDays[25].ToString(), hashMonthDays[26].ToString(), hashMonthDays[27].ToString(),
                        hashMonthDays[28].ToString(), hashMonthDays[29].ToString(), hashMonthDays[30].ToString(),
                        hashMonthDays[31].ToString()
                        );
                    // "0" or "-1" from addMonthSchedules means the insert failed. A nonzero result
                    // from addProfileMonthSchedule is also treated as a failure.
                    if (idMonthSchedule == "0" || idMonthSchedule == "-1") { ShowAlertBox(Resx.ErrorInsertingDataInTheDatabasePleaseContactTheAdministrator, 
                        "Error", ""); return; }
                    if (TimeTrackLogic.Logic.DbMethods.addProfileMonthSchedule(
                        lastyear, lastmonth, idProfile, idMonthSchedule)
                        != 0) { ShowAlertBox(Resx.ErrorInsertingDataInTheDatabasePleaseContactTheAdministrator, "Error", ""); return; }

                }
            }

            // The audit list repeats an employee number once per row, for example "10 ; 10 ; 12 ;
            // " for two rows of employee 10 and one of employee 12, including rows skipped by the
            // month filter.
            string all_PT = "";
            for (int count = 0; count < dtExcel6.Rows.Count; count++)
            {
                all_PT = all_PT + (dtExcel6.Rows[count]["employee"]).ToString() + " ; ";
            }
            string s_PT = string.Format(Shared.Rm_GetString("ImportDailyWorks", "PT"), all_PT);
            string s_EN = string.Format(Shared.Rm_GetString("ImportDailyWorks", "EN"), all_PT);
            string s_FR = string.Format(Shared.Rm_GetString("ImportDailyWorks", "FR"), all_PT);
            string s_ES = string.Format(Shared.Rm_GetString("ImportDailyWorks", "ES"), all_PT);

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, s_PT, s_EN, s_FR, s_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            ShowAlertBox(Resx.DataAddedSuccessfully, "Success",""); return;
        }

        /// <summary>
        /// Builds a unique XML path inside the folder that Page_Load's first-load branch assigned
        /// to tempPath. GetRandomFileName already returns a name with an extension, such as
        /// abcdefgh.ijk, so the file becomes abcdefgh.ijk.xml.
        /// </summary>
        private string GetUploadTempFile()
        {
            return tempPath + "\\" + Path.GetRandomFileName() + ".xml";
        }

        /// <summary>
        /// Returns keys 1 to 31, each mapped to the int 1. Every day key therefore exists, and
        /// ToString on any of them yields "1" until a row replaces it with a schedule id.
        /// </summary>
        private Hashtable BuildMonthHashTable()
        {
            Hashtable hashMonthDays = new Hashtable();
            for (int i = 1; i < 32; i++)
            {
                hashMonthDays.Add(i, 1);
            }
            return hashMonthDays;
        }

    }
}
