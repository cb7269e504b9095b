/*
 * Builds the data behind a dashboard page. On each request it checks the session, reads an
 * optional selectedDate and applies the language, then updateGraphs fills one string field per
 * panel with comma-separated JSON object literals for the page to emit. Each builder queries the
 * logic layer's DbMethods, flattens the text, picks images and appends one object per row, and an
 * exception escaping one builder blanks only that panel. Demo mode (PortalUseDemo) swaps several
 * panels for fixed sample rows. The attendance chart comes from a stored statistics row for today
 * or, when there is none, is computed from today's schedules, operations and per-employee lists,
 * which are pruned by a fixed precedence and then stored. Employee photos are decoded and saved
 * under the pictures location, and warning attachments are written under the site's Downloads
 * folder, each path checked with IsInsideFolder first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Web;
using time.track.utils.Shared;
using time.track.logic;
using logic = time.track.logic;

namespace time.track_portal.Common
{
    public partial class DashboardSource : BasePage
    {
        protected string _result;

        /// <summary>
        /// Each dataSource* string is the body of a JSON array: object literals joined by ", " with
        /// no enclosing brackets, built by string concatenation, so "" means an empty list. They
        /// are protected, which lets the page class generated from the markup read them while
        /// rendering. dataSourceStatistics, dataSourceOccupationDevice and
        /// dataSourceOccupationZones hold chart slices with language, percent and color keys; the
        /// others hold one object per listed row.
        /// </summary>
        protected string dataSourceBirthday;
        protected string dataSourceMoviments;
        protected string dataSourceWarnings;
        protected string dataSourceStatistics;
        protected string dataSourceContingents;
        protected string dataSourceDevices;
        protected string dataSourceMail;
        protected string dataSourceAudit;
        protected string dataSourceComms;
        protected string dataSourceOccupationDevice;
        protected string dataSourceExceptions;
        protected string dataSourceOccupationZones;
        protected string dataSourceOcupation;
        /// <summary>
        /// Gauge band limits as decimal strings: red runs from RedMin to RedMax, yellow from
        /// YellowMin to YellowMax and green from GreenMin to GreenMax. buildDataSourceOcupation
        /// derives them from the team size, the demo branch in updateGraphs sets 0/40/80/100, and
        /// OnlyIsData users get all "0". If none of these runs, they stay null.
        /// </summary>
        protected string dataSourceRedMin;
        protected string dataSourceRedMax;
        protected string dataSourceYellowMin;
        protected string dataSourceYellowMax;
        protected string dataSourceGreenMin;
        protected string dataSourceGreenMax;
        /// <summary>
        /// Gauge scale as integers. In the live path dataSourceMax equals the number of employees
        /// under the logged employee, so the gauge value, which is the count at work, is read
        /// against the team size rather than against 100.
        /// </summary>
        protected int dataSourceMin;
        protected int dataSourceMax;
        /// <summary>
        /// Written only by buildDataSourceTime. The date parts are today's, and the selected range
        /// covers today from 00:00:00 up to the moment the page was built.
        /// </summary>
        protected string dataSourceTime;
        protected int dataSourceTimeValueYear;
        protected int dataSourceTimeValueMonth;
        protected int dataSourceTimeValueDay;
        protected int dataSourceTimeSelectedValueStartHour;
        protected int dataSourceTimeSelectedValueStartMin;
        protected int dataSourceTimeSelectedValueStartSec;
        protected int dataSourceTimeSelectedValueEndHour;
        protected int dataSourceTimeSelectedValueEndMin;
        protected int dataSourceTimeSelectedValueEndSec;

        /// <summary>
        /// Set once per movement row inside buildDataSourceMoviments and copied into that row's
        /// JSON object. After the loop it holds the class of the last row, or null if no row was
        /// built.
        /// </summary>
        protected string classDivMovimentType;

        /// <summary>
        /// Row limit handed to GetTable for movements, to GetMailBox and to GetSystemAuditByDate,
        /// so those three panels share one setting.
        /// </summary>
        private const int maxMovs = 40;

        /// <summary>
        /// Reference moment for the computed attendance statistics. Page_Load sets it to now or to
        /// the parsed selectedDate, and only RefreshChartData's computing path reads it. Every
        /// other panel, and the stored-statistics lookup, use DateTime.Now directly, so a selected
        /// date only affects a freshly computed chart.
        /// </summary>
        private DateTime dateToday;
        /// <summary>
        /// Day information that RefreshChartData loads for dateToday. Its CoreSchedules supply the
        /// operations, the vacation and absence lists and the schedules to evaluate.
        /// </summary>
        private logic.DaysInformation dayToday;
        /// <summary>
        /// Every CoreOperations object of the day's schedules, appended by AddNewOperations and
        /// consumed from the front by RefreshChartData. It must be a new list before
        /// AddNewOperations runs; RefreshChartData makes sure of this by recreating it on each
        /// computing call.
        /// </summary>
        private System.Collections.ArrayList operations;

        /**** Estatisticas Atuais *****/
        private System.Collections.ArrayList employeesIN;
        /// <summary>
        /// Together with employeesIN, these are lists of employee id strings, one per attendance
        /// state. RefreshChartData recreates them, seeds vacations and absences from the day
        /// information, passes them by ref to LoadEmployeesInfoBasedOnTheLastMovs, then prunes them
        /// by precedence before counting and storing them.
        /// </summary>
        private System.Collections.ArrayList employeesLATE;
        private System.Collections.ArrayList employeesLATEOUT;
        private System.Collections.ArrayList employeesFAULTS;
        private System.Collections.ArrayList employeesONBREAK;
        private System.Collections.ArrayList employeesEXTRAHOURS;
        private System.Collections.ArrayList employeesVACANCIES;
        private System.Collections.ArrayList employeesABCENSES;
        /// <summary>
        /// Employees that fit none of the charted states. Every pruning pass removes ids already
        /// placed elsewhere, so only leftovers remain here. The list is stored with the others but
        /// has no chart slice.
        /// </summary>
        private System.Collections.ArrayList employeesOthers;

        /// <summary>
        /// Runs on each request. If the session holds no logic object it redirects to the login
        /// page and stops; otherwise it fixes the reference date, applies the language and builds
        /// every panel. Exceptions from any of these steps are logged and swallowed, so the page
        /// still renders with whatever fields were already filled.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // A null TimeTrackLogic means the session no longer holds the logged user's
                // context. RedirectToLoginN receives the reason key and the current local path,
                // and the return keeps the rest of the method from using the null object.
                if (TimeTrackLogic == null)
                {
                    RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                    return;
                }

                dateToday = DateTime.Now;

                try
                {
                    // An absent or empty selectedDate keeps the current moment. Otherwise
                    // DateTime.Parse reads the value with the current culture. Text it cannot
                    // parse throws, the inner catch logs it and dateToday stays at now, so a bad
                    // parameter never stops the dashboard from loading.
                    if ((Request["selectedDate"] ?? "") != "")
                    {
                        dateToday = DateTime.Parse(Request["selectedDate"] ?? "");
                    }
                }
                catch(Exception ex)
                {
                    Log.Error("PageLoad error: " + ex.Message, ex);
                }

                // Called before updateGraphs, whose builders read localized texts from
                // logic.Resources.Localization.Resx while concatenating their strings.
                loadLanguageResources();

                updateGraphs();
            }
            catch (Exception ex)
            {
                Log.Error("PageLoad error: " + ex.Message, ex);
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();
        }

        /// <summary>
        /// Runs every panel builder in turn, each inside its own try, so an exception blanks only
        /// that panel's field and is logged. The list panels do not depend on one another. In the
        /// chart block, RefreshChartData fills both the statistics and, through
        /// buildDataSourceOcupation, the occupation gauge, while buildDataSourceTime only sets the
        /// time range.
        /// </summary>
        public void updateGraphs() 
        {
            // Copy of OnlyIsData. The same flag also narrows movements, audit and exceptions to
            // the logged employee inside their builders. Here it decides whether the company-wide
            // chart and gauge are built at all or replaced by no-data values.
            bool onlyIsLogic = false;
            if (OnlyIsData)
            {
                onlyIsLogic = true;
            }

            /**** Aniversários ****/
            try
            {
                // Each catch resets its field to "" because a builder may have appended part of
                // its list before failing, and a half-built string can end in a dangling
                // separator. An empty string renders as an empty list.
                buildDataSourceBirthday();
            }
            catch (Exception ex)
            {
                dataSourceBirthday = "";
                Log.Error("buildDataSourceBirthday error: " + ex.Message, ex);
            }

            /**** Últimos movimentos *****/
            try
            {
                // The movements builder queues zone updates and runs them after its loop, so if it
                // throws midway no zone ids are written back for this request.
                buildDataSourceMoviments();
            }
            catch (Exception ex)
            {
                dataSourceMoviments = "";
                Log.Error("buildDataSourceMoviments error: " + ex.Message, ex);
            }

            /**** Avisos *****/
            try
            {
                // Building warnings writes attachment files to disk as it goes. A failure partway
                // leaves the files already written in place while the field is reset.
                buildDataSourceWarnings();
            }
            catch (Exception ex)
            {
                dataSourceWarnings = "";
                Log.Error("buildDataSourceWarnings error: " + ex.Message, ex);
            }

            /**** Minhas Contingências *****/
            try
            {
                // Contingent balances are read for loggedIdEmployees only, so this panel always
                // shows the logged employee's own values.
                buildDataSourceContingents();
            }
            catch (Exception ex)
            {
                dataSourceContingents = "";
                Log.Error("buildDataSourceContingents error: " + ex.Message, ex);
            }

            /**** Terminais *****/
            try
            {
                // Only devices returned for loggedIdUser appear, and of those only the enabled
                // ones.
                buildDataSourceDevices();
            }
            catch (Exception ex)
            {
                dataSourceDevices = "";
                Log.Error("buildDataSourceDevices error: " + ex.Message, ex);
            }

            /**** Caixa de correio *****/
            try
            {
                buildDataSourceMail();
            }
            catch (Exception ex)
            {
                dataSourceMail = "";
                Log.Error("buildDataSourceMail error: " + ex.Message, ex);
            }

            /**** Auditoria *****/
            try
            {
                // The builder scopes audit rows by OnlyIsData and IsAdmin. The exceptions panel
                // uses the same scoping.
                buildDataSourceAudit();
            }
            catch (Exception ex)
            {
                dataSourceAudit = "";
                Log.Error("buildDataSourceAudit error: " + ex.Message, ex);
            }

            /**** Comunicações *****/
            try
            {
                // In demo mode this panel shows three fixed commands; otherwise it shows today's
                // commands for the user's enabled devices.
                buildDataSourceComms();
            }
            catch (Exception ex)
            {
                dataSourceComms = "";
                Log.Error("buildDataSourceComms error: " + ex.Message, ex);
            }

            /**** Ocupação de terminais *****/
            try
            {
                // Device and zone occupation both count today's distinct entries and share the
                // same eleven-colour palette.
                buildDataSourceOccupationDevice();
            }
            catch (Exception ex)
            {
                dataSourceOccupationDevice = "";
                Log.Error("buildDataSourceOccupationDevice error: " + ex.Message, ex);
            }

            /**** Exceptions *****/
            try
            {
                buildDataSourceExceptions();
            }
            catch (Exception ex)
            {
                dataSourceExceptions = "";
                Log.Error("buildDataSourceExceptions error: " + ex.Message, ex);
            }

            /**** Ocupação de Zonas *****/
            try
            {
                buildDataSourceOccupationZones();
            }
            catch (Exception ex)
            {
                dataSourceOccupationZones = "";
                Log.Error("buildDataSourceOccupationZones error: " + ex.Message, ex);
            }

            if (!onlyIsLogic)
            {
                /**** Gráficos *****/
                try
                {
                    // The demo counts 6, 3, 9, 12, 43, 4 and 1 use the same slice order, keys and
                    // colours as buildDataSourceStatistics, which also holds an identical demo
                    // string. A change to the slice layout has to be made in all three strings.
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
                    {
                        dataSourceStatistics = " { \"language\": \"" + logic.Resources.Localization.Resx.IsPaused + "\", \"percent\": " + 6.ToString() + ", \"color\": \"#E57797\" }, { \"language\": \"" + logic.Resources.Localization.Resx.AbsentToWork + "\", \"percent\": " + 3.ToString() + ", \"color\": \"#E74E34\" }, { \"language\": \"" + logic.Resources.Localization.Resx.Vacations + "\", \"percent\": " + 9.ToString() + ", \"color\": \"#EAD84F\" }, { \"language\": \"" + logic.Resources.Localization.Resx.Delayed + "\", \"percent\": " + 12.ToString() + ", \"color\": \"#EA843E\" }, { \"language\": \"" + logic.Resources.Localization.Resx.AtWork + "\", \"percent\": " + 43.ToString() + ", \"color\": \"#93C949\" }, { \"language\": \"" + logic.Resources.Localization.Resx.Absences + "\", \"percent\": " + 4.ToString() + ", \"color\": \"#7C92CA\" }, { \"language\": \"" + logic.Resources.Localization.Resx.ExtraHours + "\", \"percent\": " + 1.ToString() + ", \"color\": \"#B063A8\" }";
                    }
                    else
                    {
                        // Sets dataSourceStatistics and, through buildDataSourceOcupation, the
                        // gauge value and bands. If it throws before reaching them, the catch
                        // below replaces only the chart.
                        RefreshChartData();
                    }
                }
                catch(Exception ex)
                {
                    // This is the same single-slice shape that buildDataSourceStatistics produces
                    // when every count is zero, so the page treats a failure like an empty day.
                    dataSourceStatistics = " { \"language\": \"" + logic.Resources.Localization.Resx.NoData + "\", \"percent\": 100 }";
                    Log.Error("RefreshChartData error: " + ex.Message, ex);
                }

                /***** Ocupação diária *******/
                try
                {
                    // Demo gauge: value 85 on a 0 to 100 scale, with red 0 to 40, yellow 40 to 80
                    // and green 80 to 100. In the live branch RefreshChartData has already set the
                    // gauge, and this block only fills the time range.
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
                    {
                        dataSourceOcupation = "85";
                        dataSourceRedMin = "0";
                        dataSourceRedMax = "40";
                        dataSourceYellowMin = "40";
                        dataSourceYellowMax = "80";
                        dataSourceGreenMin = "80";
                        dataSourceGreenMax = "100";
                        dataSourceMin = 0;
                        dataSourceMax = 100;
                    }
                    else
                    {
                        // If RefreshChartData threw, the gauge fields were never set and keep
                        // their field defaults: null strings and zero integers.
                        buildDataSourceTime();
                    }
                }
                catch (Exception ex)
                {
                    // The failure is only logged. The time fields keep whatever they held, which
                    // on a new page instance is zero.
                    Log.Error("buildDataSourceTime error: " + ex.Message, ex);
                }
            }
            else
            {
                // OnlyIsData users get a single NoData slice and a gauge whose value, bands and
                // scale are all zero, so no company-wide figures are computed or shown.
                dataSourceStatistics = " { \"language\": \"" + logic.Resources.Localization.Resx.NoData + "\", \"percent\": 100 }";
                dataSourceOcupation = "0";
                dataSourceRedMin = "0";
                dataSourceRedMax = "0";
                dataSourceYellowMin = "0";
                dataSourceYellowMax = "0";
                dataSourceGreenMin = "0";
                dataSourceGreenMax = "0";
                dataSourceMin = 0;
                dataSourceMax = 0;
            }
        }

        /// <summary>
        /// Fills dataSourceBirthday with one object per employee that GetEmployeesListOfBirthday
        /// returns for today, when PortalShowBirthdays is on; demo mode emits four fixed entries
        /// instead. A row whose auxiliar is "-1" is first passed to UpdateEmployeeAuxiliar and kept
        /// only if its stored birth date falls on today's day and month; any other row is kept as
        /// returned. Each object carries a shortened name, the department, date, hour, age and a
        /// photo URL.
        /// </summary>
        public void buildDataSourceBirthday()
        {
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                // The demo entries are fixed: four people sharing ID "1", today's date, an empty
                // hour and bundled demo images, with no separator after the last one.
                dataSourceBirthday = "{\"ID\": \"1\", \"Name\": \"João Antunes\", \"Department\": \"Desenvolvimento\", \"MovimentDate\": \"" + logic.Utils.DateTimeToStringOnlyDate(DateTime.Now) + "\", \"MovimentHour\": \"\", \"Age\": \"30\", \"EmployeePhoto\": \"../images/demo1.jpg\"},";
                dataSourceBirthday += "{\"ID\": \"1\", \"Name\": \"Celeste Maria\", \"Department\": \"Comercial\", \"MovimentDate\": \"" + logic.Utils.DateTimeToStringOnlyDate(DateTime.Now) + "\", \"MovimentHour\": \"\", \"Age\": \"37\", \"EmployeePhoto\": \"../images/demo2.jpg\"},";
                dataSourceBirthday += "{\"ID\": \"1\", \"Name\": \"Íris Martins\", \"Department\": \"Recursos humanos\", \"MovimentDate\": \"" + logic.Utils.DateTimeToStringOnlyDate(DateTime.Now) + "\", \"MovimentHour\": \"\", \"Age\": \"25\", \"EmployeePhoto\": \"../images/demo3.jpg\"},";
                dataSourceBirthday += "{\"ID\": \"1\", \"Name\": \"André Monteiro\", \"Department\": \"Administrativo\", \"MovimentDate\": \"" + logic.Utils.DateTimeToStringOnlyDate(DateTime.Now) + "\", \"MovimentHour\": \"\", \"Age\": \"51\", \"EmployeePhoto\": \"../images/demo4.jpg\"}";
            }
            else
            {
                // Starts empty so that the ", " separator is prefixed only when something was
                // already appended. Rows can be skipped, so the loop index cannot decide the
                // separator.
                dataSourceBirthday = string.Empty;

                try
                {
                    // With PortalShowBirthdays off, or a null table, the field stays "" and the
                    // panel shows no entries.
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalShowBirthdays)
                    {
                        DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeesListOfBirthday(DateTime.Now);
                        if (dt != null)
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // ask decides whether the row is emitted. A row whose auxiliar is
                                // "-1" starts hidden, is passed to UpdateEmployeeAuxiliar, and is
                                // shown again only when its stored birth date has today's day and
                                // month. For example, a birth date on the 3rd of a month is shown
                                // only when today is the 3rd of that same month. Any other
                                // auxiliar value keeps the row as the query returned it.
                                bool ask = true;
                                DateTime birthDay = Convert.ToDateTime(dt.Rows[i]["dateBirth"]);
                                string idEmployees = dt.Rows[i]["idEmployees"].ToString();

                                if (dt.Rows[i]["auxiliar"].ToString() == "-1")
                                {
                                    ask = false;
                                    // Runs for every "-1" row before the day-and-month test, so it
                                    // happens whether or not the row ends up in the list.
                                    TimeTrackLogic.Logic.DbMethods.UpdateEmployeeAuxiliar(birthDay, idEmployees);
                                    if (birthDay.Day == DateTime.Now.Day)
                                    {
                                        if (birthDay.Month == DateTime.Now.Month)
                                        {
                                            ask = true;
                                        }
                                    }
                                }

                                if (ask)
                                {
                                    if (dataSourceBirthday != "")
                                    {
                                        dataSourceBirthday += ", ";
                                    }

                                    // Line feeds, tabs and carriage returns are removed so the
                                    // name stays on one line inside its JSON string.
                                    string name = dt.Rows[i]["name"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");
                                    // Splitting on single spaces, "W X Y Z" has four parts: with
                                    // PortalShow3NamesBirthday it becomes "W Y Z" (first name plus
                                    // the last two), otherwise "W Z". Names of one or two parts
                                    // pass unchanged, and so do three-part names under the
                                    // three-name setting. Two consecutive spaces produce an empty
                                    // part that still counts toward the length.
                                    string[] names = name.Split(' ');
                                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalShow3NamesBirthday && names.Length >= 3)
                                    {
                                        name = names[0] + " " + names[names.Length - 2] + " " + names[names.Length - 1];
                                    }
                                    else if (names.Length > 2)
                                    {
                                        name = names[0] + " " + names[names.Length - 1];
                                    }

                                    // The department text is flattened the same way as the name
                                    // but not shortened.
                                    string depName = dt.Rows[i]["depName"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");

                                    // The date is written as yyyy-MM-dd and the time as 24-hour
                                    // HH:mm, both taken from the stored birth date. Date and age
                                    // may be blanked further down.
                                    string movimentDate = birthDay.ToString("yyyy-MM-dd");
                                    string movimentHour = birthDay.ToString("HH:mm");
                                    // Only calendar years are subtracted, so someone whose birth
                                    // year is 30 before the current one gets "30" for the whole
                                    // year. Because the rows shown are today's birthdays, this
                                    // matches the completed age on the day itself.
                                    string age = (DateTime.Now.Year - birthDay.Year).ToString();

                                    // The default stays whenever the photo cannot be resolved,
                                    // because the lookup below reassigns PhotoUrl only after the
                                    // image bytes have decoded.
                                    string PhotoUrl = @"../images/defaultMen.gif";

                                    try
                                    {
                                        // The names defaultWomen.gif and defaultMen.gif, and an
                                        // empty photo value, map to bundled images without
                                        // touching the database. Any other value is treated as a
                                        // file name whose stored bytes are fetched, decoded and
                                        // saved to disk.
                                        if (dt.Rows[i]["photo"].ToString() == "defaultWomen.gif")
                                        {
                                            PhotoUrl = @"../images/defaultWomen.gif";
                                        }
                                        else if (dt.Rows[i]["photo"].ToString() == "defaultMen.gif" || dt.Rows[i]["photo"].ToString() == "")
                                        {
                                            PhotoUrl = @"../images/defaultMen.gif";
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // Bytes2Bitmap throws when the stored bytes are null
                                                // or are not an image; the inner catch logs it and
                                                // PhotoUrl keeps its default. The using block
                                                // disposes the bitmap once it has been saved.
                                                using (Bitmap bmp = Bytes2Bitmap(TimeTrackLogic.Logic.DbMethods.getEmployeeProfilePicture(dt.Rows[i]["photo"].ToString(), idEmployees, false)))
                                                {
                                                // The file goes under PicturesLocation and the URL
                                                // under ../images/. In cloud mode both gain the
                                                // client id from Session["ClientID"], and the folder
                                                // is created on first use. For example, photo
                                                // "p1.jpg" for client "c7" is saved as
                                                // PicturesLocation + "c7\p1.jpg" and linked as
                                                // "../images/c7/p1.jpg".
                                                string dir = TimeTrackLogic.Logic.Parameters.PicturesLocation;
                                                PhotoUrl = @"../images/" + dt.Rows[i]["photo"].ToString();

                                                if (TimeTrackLogic.IsCloud())
                                                {
                                                    dir = dir + Session["ClientID"].ToString() + "\\"; 
                                                    if (!Directory.Exists(dir))
                                                    {
                                                        //if Directory does'nt exist create it.
                                                        Directory.CreateDirectory(dir);
                                                    }
                                                    PhotoUrl = @"../images/" + Session["ClientID"].ToString() + "/" + dt.Rows[i]["photo"].ToString();
                                                }
                                                dir += dt.Rows[i]["photo"].ToString();
                                                // The full file path must resolve inside
                                                // PicturesLocation. A photo name such as
                                                // "..\..\x.jpg" that climbs out is refused: PhotoUrl
                                                // goes back to the default, and the thrown
                                                // IOException is logged by the inner catch before
                                                // anything is written.
                                                if (!IsInsideFolder(TimeTrackLogic.Logic.Parameters.PicturesLocation, dir))
                                                {
                                                    PhotoUrl = @"../images/defaultMen.gif";
                                                    throw new IOException("Picture path is outside the pictures location: " + dt.Rows[i]["photo"].ToString());
                                                }
                                                // Writes the decoded picture to disk every time the
                                                // panel is built, so the file behind PhotoUrl
                                                // follows the stored copy. If saving fails, PhotoUrl
                                                // already points at the new location.
                                                bmp.Save(dir);
                                                }
                                            }
                                            catch (Exception exdir)
                                            {
                                                Log.Error("Error creating pictures directory or save file!", exdir);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.Error("buildDataSourceBirthday error: " + ex.Message, ex);
                                    }

                                    // With ShowBirthdayInformation off, date and age are sent as
                                    // empty strings; name, department, hour and photo are still
                                    // sent.
                                    if (!TimeTrackLogic.Logic.Parameters.ParametersDto.ShowBirthdayInformation)
                                    {
                                        movimentDate = "";
                                        age = "";
                                    }

                                    // The keys match the demo entries, so the page renders live
                                    // and demo rows alike.
                                    dataSourceBirthday += "{\"ID\": \"" + idEmployees + "\", \"Name\": \"" + name + "\", \"Department\": \"" + depName + "\", \"MovimentDate\": \"" + movimentDate + "\", \"MovimentHour\": \"" + movimentHour + "\", \"Age\": \"" + age + "\", \"EmployeePhoto\": \"" + PhotoUrl + "\"}";
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure in the query or the loop is logged with an empty message and keeps
                    // the entries appended before it. updateGraphs blanks the field only when an
                    // exception escapes, and this catch stops that from happening.
                    Log.Error("", ex);
                }
            }
        }

        /// <summary>
        /// Builds the latest-movements list from GetTable(maxMovs). Each row gets a localized type,
        /// a green or red style, a device or manual-adjustment label, coordinates, a photo and a
        /// zone. Zone names come from the stored idZones or, for rows without one but with
        /// coordinates, from CheckActualEmployeeZone, and the resolved zone ids are batched into
        /// UPDATE statements that run once after the loop. Users and zones are read once up front
        /// and searched per row.
        /// </summary>
        public void buildDataSourceMoviments()
        { 
            dataSourceMoviments = string.Empty;

            // GetTable returns null when there is no logic object; the field then stays "" and no
            // zone updates are attempted.
            DataTable dt = GetTable(maxMovs);

            if (dt != null)
            {
                // Collects UPDATE statements, each ending in "; ", so every zone written during
                // the loop reaches the database in one ExecuteQueries call afterwards.
                string sql = "";

                // Users and zones are loaded once for the whole loop and searched per row with
                // DataTable.Select, instead of running one query per movement.
                DataTable dtUsers = TimeTrackLogic.Logic.DbMethods.getAllUsers(Oids.oidUsers);
                DataTable dtZones = TimeTrackLogic.Logic.DbMethods.GetZones("", false);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // No movement row is skipped here, so the index alone decides when to prefix a
                    // separator.
                    if (i != 0)
                    {
                        dataSourceMoviments += ", ";
                    }

                    string id = dt.Rows[i]["idMoviments"].ToString();
                    // The name is trimmed and flattened, then shortened to first and last name
                    // when it has three or more parts: "W X Y Z" becomes "W Z". Unlike the
                    // birthday list, there is no three-name option.
                    string name = dt.Rows[i]["name"].ToString().Trim().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");
                    string[] names = name.Split(' ');
                    if (names.Length > 2)
                    {
                        name = names[0] + " " + names[names.Length - 1];
                    }

                    // The row's profile column is sent as Schedule, flattened the same way.
                    string schedule = dt.Rows[i]["profile"].ToString().Trim().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");

                    // The type id drives both the label here and the colour chosen further down.
                    // The row's mtName text is kept when the id matches none of the cases.
                    string movimentTypeId = dt.Rows[i]["movimentType"].ToString();
                    string movimentType = dt.Rows[i]["mtName"].ToString();

                    // Known type ids are replaced by localized Resx texts. C# case labels must be
                    // constants, so the Oids members used here are compile-time string constants.
                    switch (movimentTypeId)
                    {
                        case Oids.oidMovimentsTypeEntryAfterBreak:
                            movimentType = logic.Resources.Localization.Resx.EntryBreak;
                            break;
                        case Oids.oidMovimentsTypeEntryAfterExteriorWork:
                            movimentType = logic.Resources.Localization.Resx.EntryAfterWorkingAbroad;
                            break;
                        case Oids.oidMovimentsTypeExitToExteriorWork:
                            movimentType = logic.Resources.Localization.Resx.ExitExteriorWork;
                            break;
                        case Oids.oidMovimentsTypeEntryExtraHours:
                            movimentType = logic.Resources.Localization.Resx.EntryExtraHours;
                            break;
                        case Oids.oidMovimentsTypeExitExtraHours:
                            movimentType = logic.Resources.Localization.Resx.OutExtraHours;
                            break;
                        case Oids.oidMovimentsTypeAccessAllowed:
                            movimentType = logic.Resources.Localization.Resx.AccessAllowed;
                            break;
                        case Oids.oidMovimentsTypeNotClassified:
                            movimentType = logic.Resources.Localization.Resx.NotRated;
                            break;
                        case Oids.oidMovimentsTypeExitWork:
                            movimentType = logic.Resources.Localization.Resx.ExitWork;
                            break;
                        case Oids.oidMovimentsTypeExitForBreak:
                            movimentType = logic.Resources.Localization.Resx.ExitToPause;
                            break;
                        case Oids.oidMovimentsTypeAccessDenied:
                            movimentType = logic.Resources.Localization.Resx.AccessDenied;
                            break;
                        case Oids.oidMovimentsTypeEntryWork:
                            movimentType = logic.Resources.Localization.Resx.EntryWork;
                            break;
                        case Oids.oidMovimentsTypeTaskStart:
                            movimentType = logic.Resources.Localization.Resx.TaskStart;
                            break;
                        case Oids.oidMovimentsTypeTaskStop:
                            movimentType = logic.Resources.Localization.Resx.EndTask;
                            break;
                    }

                    // The movement time is split into a yyyy-MM-dd date and a 24-hour HH:mm time.
                    // A null date throws and, through updateGraphs, blanks the whole movements
                    // panel.
                    DateTime date = Convert.ToDateTime(dt.Rows[i]["date"]);
                    string movimentDate = date.ToString("yyyy-MM-dd");
                    string movimentHour = date.ToString("HH:mm");
                    // Device names are flattened so they stay on one line.
                    string deviceName = dt.Rows[i]["deviceName"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");

                    // A movement whose device equals Oids.oidDevices is treated as manual and
                    // labelled "(M) " plus the localized Administrator text. When idUser names a
                    // different user found in dtUsers, the label uses that user's name, or the
                    // username when the name is empty. For example, a user with an empty name and
                    // username "op1" gives "(M) op1".
                    if(dt.Rows[i]["device"].ToString() == Oids.oidDevices)
                    {
                        deviceName = "(M) " + logic.Resources.Localization.Resx.Administrator;

                        if(dtUsers != null && dtUsers.Rows.Count > 0 && dt.Rows[i]["idUser"].ToString() != Oids.oidUsers)
                        {
                            // The filter puts idUser between single quotes. An id with no match
                            // keeps the Administrator label.
                            DataRow[] rows = dtUsers.Select(string.Format("idUsers = '{0}'", dt.Rows[i]["idUser"].ToString()));
                            
                            if(rows.Length > 0)
                            {
                                if(!string.IsNullOrEmpty(rows[0]["name"].ToString()))
                                {
                                    deviceName = "(M) " + rows[0]["name"].ToString();
                                }
                                else if (!string.IsNullOrEmpty(rows[0]["username"].ToString()))
                                {
                                    deviceName = "(M) " + rows[0]["username"].ToString();
                                }
                            }
                        }
                    }

                    // Coordinates are joined as "lat, lng" with decimal commas turned into points,
                    // so stored values "1,5" and "-2,25" become "1.5, -2.25".
                    string latLng = dt.Rows[i]["latitude"].ToString().Replace(',', '.') + ", " + dt.Rows[i]["longitude"].ToString().Replace(',', '.');
                    // IgnoreCoordinates forces "0, 0". Only that exact text switches to the
                    // terminal icon, so coordinates stored as "0.0" still get the coordinates
                    // icon.
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreCoordinates)
                    {
                        latLng = "0, 0";
                    }
                    string latLngImg = @"../images/Coordinates.png";
                    if (latLng.Equals("0, 0"))
                    {
                        latLngImg = @"../images/terminal.png";
                    }

                    // The photo defaults to the men's image unless the lookup below resolves
                    // something else.
                    string PhotoUrl = @"../images/defaultMen.gif";

                    string employeeId = dt.Rows[i]["idEmployees"].ToString();

                    // Entry-like types (work entry, entry after break, extra-hours entry and task
                    // start) get the green class and image. Every other type, including access
                    // denied and not classified, gets red. Both tests list the same four ids and
                    // must be kept in step when a type is added.
                    if(movimentTypeId == Oids.oidMovimentsTypeEntryWork || movimentTypeId == Oids.oidMovimentsTypeEntryAfterBreak || movimentTypeId == Oids.oidMovimentsTypeEntryExtraHours || movimentTypeId == Oids.oidMovimentsTypeTaskStart)
                    { 
                        classDivMovimentType = "divMovimentType";
                    }
                    else
                    {
                        classDivMovimentType = "divMovimentTypeRed";
                    }

                    string movimentTypeImageUrl = @"../images/image_moviment_type_red.png";
                    if (
                        movimentTypeId == Oids.oidMovimentsTypeEntryWork
                        || movimentTypeId == Oids.oidMovimentsTypeEntryAfterBreak 
                        || movimentTypeId == Oids.oidMovimentsTypeEntryExtraHours
                        || movimentTypeId == Oids.oidMovimentsTypeTaskStart
                        )
                    {
                        movimentTypeImageUrl = @"../images/image_moviment_type_green.png";
                    }
                    

                    // Photo handling follows the birthday panel. Default names map to bundled
                    // images; other names are decoded, saved under PicturesLocation (in a
                    // per-client folder in cloud mode) and linked. A failed decode keeps the
                    // default, and a path that resolves outside PicturesLocation resets to it and
                    // is logged.
                    try
                    {
                        if (dt.Rows[i]["photo"].ToString() == "defaultWomen.gif")
                        {
                            PhotoUrl = @"../images/defaultWomen.gif";
                        }
                        else if (dt.Rows[i]["photo"].ToString() == "defaultMen.gif" || dt.Rows[i]["photo"].ToString() == "")
                        {
                            PhotoUrl = @"../images/defaultMen.gif";
                        }
                        else 
                        { 
                            try
                            {
                                // The same employee can appear in many movements, and each
                                // occurrence fetches, decodes and saves the picture again.
                                using (Bitmap bmp = Bytes2Bitmap(TimeTrackLogic.Logic.DbMethods.getEmployeeProfilePicture(dt.Rows[i]["photo"].ToString(), employeeId, false)))
                                {
                                string dir = TimeTrackLogic.Logic.Parameters.PicturesLocation;
                                PhotoUrl = @"../images/" + dt.Rows[i]["photo"].ToString();

                                if (TimeTrackLogic.IsCloud())
                                {
                                    dir = dir + Session["ClientID"].ToString() + "\\";
                                    if (!Directory.Exists(dir))
                                    {
                                        //if Directory does'nt exist create it.
                                        Directory.CreateDirectory(dir);
                                    }
                                    PhotoUrl = @"../images/" + Session["ClientID"].ToString() + "/" + dt.Rows[i]["photo"].ToString();
                                }
                                dir += dt.Rows[i]["photo"].ToString();
                                if (!IsInsideFolder(TimeTrackLogic.Logic.Parameters.PicturesLocation, dir))
                                {
                                    PhotoUrl = @"../images/defaultMen.gif";
                                    throw new IOException("Picture path is outside the pictures location: " + dt.Rows[i]["photo"].ToString());
                                }
                                bmp.Save(dir);
                                }
                            }
                            catch (Exception exdir)
                            {
                                Log.Error("Error creating pictures directory or save file!", exdir);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("buildDataSourceMoviments error: " + ex.Message, ex);
                    }

                    // The zone stays "" when no zones are configured or none can be resolved for
                    // this row.
                    string zoneName = "";
                    if (dtZones != null && dtZones.Rows.Count > 0)
                    {
                        string idZone = dt.Rows[i]["idZones"].ToString();
                        string lat = dt.Rows[i]["latitude"].ToString();
                        string lon = dt.Rows[i]["longitude"].ToString();

                        // A stored idZones wins. If it does not match a loaded zone, the zone
                        // shows empty and nothing is written.
                        if (!string.IsNullOrEmpty(idZone))
                        {
                            DataRow[] rows = dtZones.Select("idZones = '" + idZone + "'");
                            if (rows != null && rows.Length > 0)
                            {
                                zoneName = rows[0]["name"].ToString();
                            }
                        }
                        else
                        {
                            // A row with no stored zone is resolved from its raw coordinates only
                            // when both are non-empty and neither is exactly "0". Each such row
                            // costs one CheckActualEmployeeZone call per build until a zone is
                            // written back for it.
                            if(!string.IsNullOrEmpty(lat) && !string.IsNullOrEmpty(lon) && lat != "0" && lon != "0")
                            {
                                string newZoneId = TimeTrackLogic.Logic.Core.CheckActualEmployeeZone(dt.Rows[i]["idEmployees"].ToString(), lat, lon, false);

                                // A GUID that matches a loaded zone supplies the name and queues
                                // an UPDATE storing it on the movement, so later builds take the
                                // stored-id branch. A GUID absent from the loaded zones queues
                                // nothing and is tried again next time.
                                if (Guid.TryParse(newZoneId, out Guid g))
                                {
                                    DataRow[] rows = dtZones.Select("idZones = '" + newZoneId + "'");
                                    if (rows != null && rows.Length > 0)
                                    {
                                        zoneName = rows[0]["name"].ToString();

                                        sql += string.Format("UPDATE Moviments SET idZones = '{0}' WHERE idMoviments = '{1}'; ", newZoneId, dt.Rows[i]["idMoviments"]);
                                    }
                                }
                                else
                                {
                                    // Any result that is not a GUID queues an UPDATE writing the
                                    // literal all-zero GUID text to idZones. That text is
                                    // non-empty, so later builds for this movement go through the
                                    // stored-id branch.
                                    sql += string.Format("UPDATE Moviments SET idZones = '{0}' WHERE idMoviments = '{1}'; ", "00000000-0000-0000-0000-000000000000", dt.Rows[i]["idMoviments"]);
                                }
                            }
                        }
                    }

                    // Every object carries the same keys; divMovimentType and ImageMovimentType
                    // together mark the row as green or red.
                    dataSourceMoviments += "{\"ID\": \"" + id + "\",\"idEmployee\": \"" + employeeId + "\",\"divMovimentType\": \"" + classDivMovimentType + "\", \"Name\": \"" + name + "\", \"Schedule\": \"" + schedule + "\", \"MovimentType\": \"" + movimentType + "\", \"ImageMovimentType\": \"" + movimentTypeImageUrl + "\", \"MovimentDate\": \"" + movimentDate + "\", \"MovimentHour\": \"" + movimentHour + "\", \"Device\": \"" + deviceName + "\", \"Coordinates\": \"" + latLng + "\", \"CoordinatesImg\": \"" + latLngImg + "\", \"EmployeePhoto\": \"" + PhotoUrl + "\", \"Zone\": \"" + zoneName + "\"}";
                }

                // The batch runs only when something was queued. An exception earlier in the loop
                // skips it entirely.
                if(sql != "")
                {
                    TimeTrackLogic.Logic.DbMethods.ExecuteQueries(sql, false);
                }
            }
        }

        /// <summary>
        /// Wraps the bytes in a MemoryStream and decodes them. The stream is not disposed here
        /// because GDI+ needs the source stream to stay open for the lifetime of the Bitmap. Null
        /// bytes make the MemoryStream constructor throw ArgumentNullException, and non-image data
        /// makes the Bitmap constructor throw ArgumentException; the callers catch both.
        /// </summary>
        private Bitmap Bytes2Bitmap(byte[] bytes)
        {
            return new System.Drawing.Bitmap(new MemoryStream(bytes));
        }

        /// <summary>
        /// Resolves both paths to absolute form with Path.GetFullPath, which collapses ".."
        /// segments, then tests whether the path starts with the folder plus a trailing separator,
        /// ignoring case. For example, folder C:\Pics gives base C:\Pics\: C:\Pics\a.jpg passes,
        /// C:\Pics\..\a.jpg resolves to C:\a.jpg and fails, and C:\PicsOld\a.jpg fails thanks to
        /// the appended separator. An empty or null folder means the process's current directory.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseFull += Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Lists the logged employee's contingents with start and end dates, a balance and a used
        /// amount. Each amount is shown either in days as stored or as formatted hours, depending
        /// on daysOrHours. The results are written back into the DataTable's balance columns before
        /// being concatenated.
        /// </summary>
        public void buildDataSourceContingents()
        {
            dataSourceContingents = string.Empty;
            // A null or empty table leaves the field "" and the panel empty.
            DataTable dt = TimeTrackLogic.Logic.DbMethods.getEmployeeContingentValues(loggedIdEmployees);
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (i != 0)
                    {
                        dataSourceContingents += ", ";
                    }

                    // daysOrHours "1" copies the day columns into balance and balanceUsed as
                    // stored; any other value formats the hour columns instead. Assigning into the
                    // row changes only this in-memory table.
                    if (dt.Rows[i]["daysOrHours"].ToString() == "1")
                    {
                        dt.Rows[i]["balance"] = dt.Rows[i]["balanceDays"];
                        dt.Rows[i]["balanceUsed"] = dt.Rows[i]["usedDays"];
                    }
                    else
                    {
                        // 0 is passed as the fallback to GetDouble for each hour column.
                        double balanceHours = SharedUtils.GetDouble(dt.Rows[i]["balanceHours"], 0);
                        double usedHours = SharedUtils.GetDouble(dt.Rows[i]["usedHours"], 0);

                        // The sign is handled separately so FormatHours only ever gets a
                        // non-negative span: -2.5 hours becomes "-" followed by FormatHours of 2 h
                        // 30 min, and zero or positive values get no sign.
                        string balance = (balanceHours < 0 ? "-" : "") + FormatHours(TimeSpan.FromHours(Math.Abs(balanceHours)));
                        string balanceUsed = (usedHours < 0 ? "-" : "") + FormatHours(TimeSpan.FromHours(Math.Abs(usedHours)));

                        dt.Rows[i]["balance"] = balance;
                        dt.Rows[i]["balanceUsed"] = balanceUsed;
                    }

                    // Start and end dates go through Convert.ToDateTime, so a null date throws
                    // and, through updateGraphs, empties the whole panel.
                    dataSourceContingents += "{\"ID\": \"" + dt.Rows[i]["idEmployeesContingentValues"].ToString() + "\",\"name\": \"" + dt.Rows[i]["name"].ToString() + "\", \"startDate\": \"" + Convert.ToDateTime(dt.Rows[i]["startDate"]).ToString("yyyy-MM-dd") + "\", \"endDate\": \"" + Convert.ToDateTime(dt.Rows[i]["endDate"]).ToString("yyyy-MM-dd") + "\", \"balance\": \"" + dt.Rows[i]["balance"].ToString() + "\", \"balanceUsed\": \"" + dt.Rows[i]["balanceUsed"].ToString() + "\"}";
                }
            }
        }

        /// <summary>
        /// Lists the user's enabled devices with a model picture, a connected or disconnected
        /// marker and the last communication time. A device counts as connected when it has
        /// communicated within the last 30 minutes.
        /// </summary>
        public void buildDataSourceDevices()
        {
            dataSourceDevices = string.Empty;
            DataTable dt = TimeTrackLogic.Logic.DbMethods.getDevicesByUser(loggedIdUser);
           
            // The row with this fixed idDevices is removed before listing, so that device never
            // appears. Only the first match is removed.
            DataRow[] drows = dt.Select("idDevices = '1b427d1e-48e0-43b4-b960-30020af78eaa'");
            if (drows.Length > 0)
            {
                dt.Rows.Remove(drows[0]);
            }

            // The separator test looks at the string rather than the index because disabled
            // devices are skipped; testing the index would leave a leading ", " when the first row
            // is disabled.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dt.Rows[i]["enable"]))
                    {
                        if (dataSourceDevices != "")
                        {
                            dataSourceDevices += ", ";
                        }

                        // A device that has never communicated shows " " as its date and counts as
                        // not connected.
                        string date = " ";
                        bool isActivated = false;
                        if (dt.Rows[i]["lastCommunication"].ToString() != "")
                        {
                            date = logic.Utils.DateTimeToString(Convert.ToDateTime(dt.Rows[i]["lastCommunication"]));
                            // Thirty-minute window: a last contact 20 minutes ago shows the
                            // connected marker, and one 45 minutes ago shows the disconnected
                            // marker.
                            if (Convert.ToDateTime(dt.Rows[i]["lastCommunication"]) < DateTime.Now.AddMinutes(-30))
                            {
                                isActivated = false;
                            }
                            else
                            {
                                isActivated = true;
                            }
                        }

                        // The model id picks the 96x96 picture by comparing type against each Oids
                        // model constant in turn. Most models use an image named after themselves.
                        // In every branch connectedImg depends only on isActivated, so a new model
                        // needs just another branch of the same shape.
                        string type = dt.Rows[i]["idDevicesTypeModel"].ToString();

                        string deviceImg;
                        string connectedImg;

                        if (type == Oids.oidDevicesTypeModelASFR1200)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASFR1200.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASFR1200.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASFR1500)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASFR1500.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASFR1500.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASRPEH2)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASRPEH2.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASRPEH2.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASPFFP01)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASPFFP01.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASPFFP01.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASPFFD07)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASPFFD07.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASPFFD07.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASFP1022)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASFP1022.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASFP1022.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASMA300)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASMA300.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASMA300.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASMA500)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASMA500.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASMA500.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASF09)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASF09.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASF09.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASTF1700)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASTF1700.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASTF1700.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelAS160)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/AS160.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/AS160.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelAS260)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/AS260.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/AS260.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelAS460)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/AS460.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/AS460.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASC31)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASC31.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASC31.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASC32)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASC32.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASC32.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASC33)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASC33.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASC33.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASMB700)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASMB700.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASMB700.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASMB800)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASMB800.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASMB800.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASTRULA06)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASTRULA06.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASTRULA06.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASTRULA12)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASTRULA12.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASTRULA12.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASTDFP05)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASTDFP05.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASTDFP05.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRSC403)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRSC403.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRSC403.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRBCFP160)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRBCFP160.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRBCFP160.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRA300)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRA300.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRA300.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRIN01)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRIN01.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRIN01.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRF101)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRF101.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRF101.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRFA1)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRFA1.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRFA1.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRFF202)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRFF202.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRFF202.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRZS922)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRZS922.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRZS922.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRS080C)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRS080C.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRS080C.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRA300W)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRA300W.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRA300W.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRA350)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRA350.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRA350.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRD200)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRD200.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRD200.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRWP01)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRWP01.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRWP01.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRBL00)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRBL00.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRBL00.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRBLN2)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRBLN2.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRBLN2.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRBT00)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRBT00.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRBT00.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRBTA2)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRBTA2.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRBTA2.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRBT02)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRBT02.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRBT02.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRBTL2)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRBTL2.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRBTL2.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGBBEP0)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GBBEP0.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GBBEP0.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGBBEW0)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GBBEW0.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GBBEW0.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGBBEW2)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GBBEW2.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GBBEW2.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGBBER2)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GBBER2.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GBBER2.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRXP00)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRXP00.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRXP00.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRXP02)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRXP02.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRXP02.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRXPS2)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRXPS2.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRXPS2.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRXPD2)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRXPD2.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRXPD2.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRFS00)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRFS00.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRFS00.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRFS02)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRFS02.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRFS02.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRFL00)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRFL00.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRFL00.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRAC500)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRAC500.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRAC500.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRAC510)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRAC510.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRAC510.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRAC200)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRAC200.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRAC200.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRAC210)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRAC210.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRAC210.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRAC220)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRAC220.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRAC220.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelACPB02)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ACPB02.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ACPB02.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASTLPR01)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASTLPR01.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASTLPR01.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASTLPR02)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASTLPR02.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASTLPR02.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASTLPR03)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASTLPR03.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASTLPR03.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASTPCC01)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASTPCC01.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASTPCC01.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASTPCC02)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASTPCC02.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASTPCC02.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRATRBC)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRATRBC.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRATRBC.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelACAR014)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ACAR014.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ACAR014.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelT58)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/T58.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/T58.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRBC200)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRBC200.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRBC200.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRF800)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRF800.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRF800.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRFF210)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRFF210.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRFF210.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRK0100)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRK0100.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRK0100.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRBC100)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRBC100.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRBC100.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRFT100)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRFT100.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRFT100.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelQMPP102 || type == Oids.oidDevicesTypeModelQMPP103)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/QMPP102.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/QMPP102.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelNG)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ACAR014.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ACAR014.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelPCBoxTV)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/QMPTV1.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/QMPTV1.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelSpeedFaceRFID)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASPFFP02.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASPFFP02.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelMobile)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/mobile.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/mobile.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelGRF220)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRF220.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRF220.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelASPPFXPRO)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/ASPPFXPRO.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/ASPPFXPRO.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else if (type == Oids.oidDevicesTypeModelEFace10)
                        {
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GREF10WE.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GREF10WE.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }
                        else
                        {
                            // Any model id not matched above falls back to the GRFF210 picture, so
                            // an unlisted model still appears, just with that image.
                            if (isActivated)
                            {
                                deviceImg = "../images/Devices/96x96/GRFF210.png";
                                connectedImg = "../images/ativado.png";
                            }
                            else
                            {
                                deviceImg = "../images/Devices/96x96/GRFF210.png";
                                connectedImg = "../images/desativado.png";
                            }
                        }

                        // Only the id, the flattened name, the two images and the date text are
                        // sent; the connected state reaches the page only through connectedImage.
                        dataSourceDevices += "{\"ID\": \"" + dt.Rows[i]["idDevices"].ToString() + "\",\"name\": \"" + dt.Rows[i]["name"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "") + "\", \"ImageMovimentType\": \"" + deviceImg + "\", \"connectedImage\": \"" + connectedImg + "\", \"date\": \"" + date + "\"}";
                    }
                }
            }
        }

        /// <summary>
        /// Lists the logged employee's mailbox messages, passing maxMovs as the limit, each with
        /// the same approve icon.
        /// </summary>
        public void buildDataSourceMail()
        {
            dataSourceMail = string.Empty;
            DataTable dt = TimeTrackLogic.Logic.DbMethods.GetMailBox(loggedIdEmployees, false, maxMovs);
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (i != 0)
                    {
                        dataSourceMail += ", ";
                    }
                    // The message is flattened and passed through
                    // HttpUtility.JavaScriptStringEncode, which escapes quotes, backslashes and
                    // control characters, so it can sit inside the JSON string.
                    dataSourceMail += "{\"ID\": \"" + dt.Rows[i]["idMailBox"].ToString() + "\",\"message\": \"" + HttpUtility.JavaScriptStringEncode(dt.Rows[i]["message"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "")) + "\",\"image\": \"../images/buttons/approve.png\"}";
                }
            }
        }

        /// <summary>
        /// Lists today's system audit entries with a localized description, time, acting person and
        /// app. The employee scope depends on the user's flags, and the same rules are used for the
        /// exceptions panel.
        /// </summary>
        public void buildDataSourceAudit()
        {
            dataSourceAudit = string.Empty;

            string empsIds = "";

            // OnlyIsData limits the filter to the logged employee, giving "'id'". Other non-admins
            // list every employee under them as "'a', 'b'". Admins pass an empty string.
            if (OnlyIsData)
            {
                empsIds = $"'{loggedIdEmployees}'";
            }
            else if (!IsAdmin)
            {
                for (int i = 0; i < loggedEmployeeEmployees.Rows.Count; i++)
                {
                    empsIds += empsIds == "" ? $"'{loggedEmployeeEmployees.Rows[i]["idEmployees"].ToString()}'" : $", '{loggedEmployeeEmployees.Rows[i]["idEmployees"].ToString()}'";
                }
            }

            // The window runs from today's midnight to now, so only today's audit entries are
            // requested, with maxMovs as the limit.
            DataTable dt = TimeTrackLogic.Logic.DbMethods.GetSystemAuditByDate(DateTime.Now.Date, DateTime.Now, empsIds, maxMovs);

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (i != 0)
                    {
                        dataSourceAudit += ", ";
                    }

                    // The display name falls back from name to nameUser to username, each
                    // flattened, so an entry with only a username still shows who acted.
                    string name = dt.Rows[i]["name"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");
                    if (name == "")
                    {
                        name = dt.Rows[i]["nameUser"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");
                    }
                    if (name == "")
                    {
                        name = dt.Rows[i]["username"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");
                    }

                    // English is picked when the session language ends with "EN" or contains en-en
                    // or en-gb (case-insensitive); French on "FR" or fr-fr; Spanish on "ES" or
                    // es-es; Portuguese otherwise. So "fr-FR" gives descriptionFR and "pt-PT"
                    // gives descriptionPT.
                    string description = dt.Rows[i]["descriptionPT"].ToString();
                    if (languageSession.EndsWith("EN") || languageSession.ToLower().Contains("en-en") || languageSession.ToLower().Contains("en-gb"))
                    {
                        description = dt.Rows[i]["descriptionEN"].ToString();
                    }
                    else if (languageSession.EndsWith("FR") || languageSession.ToLower().Contains("fr-fr"))
                    {
                        description = dt.Rows[i]["descriptionFR"].ToString();
                    }
                    else if (languageSession.EndsWith("ES") || languageSession.ToLower().Contains("es-es"))
                    {
                        description = dt.Rows[i]["descriptionES"].ToString();
                    }
                    // Double quotes and apostrophes are removed outright, along with line breaks,
                    // so the text cannot end its JSON string early.
                    description = description.Replace("\"", "").Replace("'", "").Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");

                    // ID holds idSystemAuditType, which is a type id, so several entries can share
                    // the same ID.
                    dataSourceAudit += "{\"ID\": \"" + dt.Rows[i]["idSystemAuditType"].ToString() + "\",\"description\": \"" + description + "\",\"date\": \"" + logic.Utils.DateTimeToString(Convert.ToDateTime(dt.Rows[i]["date"])) + "\",\"user\": \"" + name + "\",\"app\": \"" + dt.Rows[i]["app"].ToString() + "\"}";
                }
            }
        }

        /// <summary>
        /// Lists today's device commands for the user's enabled devices, each with its request
        /// time, conclusion time and an icon showing whether it is done. Demo mode replaces them
        /// with three fixed entries.
        /// </summary>
        public void buildDataSourceComms()
        {
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                // The demo commands have request times 1, 3 and 5 minutes ago. The first has no
                // conclusion and shows the pending icon; the other two concluded two minutes after
                // their request.
                dataSourceComms = "{\"ID\": \"1\",\"name\": \"Terminal 1\",\"description\": \"Enviar funcionário 1000\",\"reqDate\": \"" + logic.Utils.DateTimeToString(DateTime.Now.AddMinutes(-1)) + "\",\"conclusionDate\": \"\", \"ImageMovimentType\": \"../images/buttons/delete.png\"},";
                dataSourceComms += "{\"ID\": \"2\",\"name\": \"Terminal 2\",\"description\": \"Importar movimentos\",\"reqDate\": \"" + logic.Utils.DateTimeToString(DateTime.Now.AddMinutes(-3)) + "\",\"conclusionDate\": \"" + logic.Utils.DateTimeToString(DateTime.Now.AddMinutes(-1)) + "\", \"ImageMovimentType\": \"../images/buttons/approve.png\"},";
                dataSourceComms += "{\"ID\": \"3\",\"name\": \"Terminal 3\",\"description\": \"Eliminar funcionário 999\",\"reqDate\": \"" + logic.Utils.DateTimeToString(DateTime.Now.AddMinutes(-5)) + "\",\"conclusionDate\": \"" + logic.Utils.DateTimeToString(DateTime.Now.AddMinutes(-3)) + "\", \"ImageMovimentType\": \"../images/buttons/approve.png\"}";
            }
            else
            {
                dataSourceComms = string.Empty;

                // Enabled device ids are joined as a quoted, comma-separated list such as "'a',
                // 'b'"; with none enabled, "" is passed on.
                DataTable dtDevices = TimeTrackLogic.Logic.DbMethods.getDevicesByUser(loggedIdUser);
                string idDevices = "";
                for (int i = 0; i < dtDevices.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dtDevices.Rows[i]["enable"]))
                    {
                        idDevices += idDevices == "" ? $"'{dtDevices.Rows[i]["idDevices"].ToString()}'" : $", '{dtDevices.Rows[i]["idDevices"].ToString()}'";
                    }
                }

                // Today's window runs from 00:00:00 to 23:59:59, computed as midnight of tomorrow
                // minus one second, and "DESC" is passed as the last argument.
                DataTable dt = TimeTrackLogic.Logic.DbMethods.GetCommands(5, DateTime.Now.Date, DateTime.Now.Date.AddDays(1).AddSeconds(-1), "", "", false, idDevices, "DESC");

                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i != 0)
                        {
                            dataSourceComms += ", ";
                        }

                        string movimentImageUrl;

                        // done true shows the approve icon; any other value shows the delete icon.
                        if (Convert.ToBoolean(dt.Rows[i]["done"]))
                        {
                            movimentImageUrl = "../images/buttons/approve.png";
                        }
                        else
                        {
                            movimentImageUrl = "../images/buttons/delete.png";
                        }

                        // The conclusion date is "" until one is stored.
                        string td = dt.Rows[i]["conclusionDate"].ToString() != "" ? logic.Utils.DateTimeToString(Convert.ToDateTime(dt.Rows[i]["conclusionDate"])) : "";

                        // Device and description are flattened to one line before being placed in
                        // the object.
                        dataSourceComms += "{\"ID\": \"" + dt.Rows[i]["idCommandsDevices"].ToString() + "\",\"name\": \"" + dt.Rows[i]["device"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "") + "\",\"description\": \"" + dt.Rows[i]["description"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "") + "\",\"reqDate\": \"" + logic.Utils.DateTimeToString(Convert.ToDateTime(dt.Rows[i]["requestDate"])) + "\",\"conclusionDate\": \"" + td + "\", \"ImageMovimentType\": \"" + movimentImageUrl + "\"}";
                    }
                }
            }
        }

        /// <summary>
        /// Lists today's warnings with title, author, description, date and department. Up to five
        /// attachments are written to disk with download links, and read-confirmation state is
        /// attached per document or, when there are none, per warning. Each warning becomes one
        /// object with a fixed set of keys for the five document slots.
        /// </summary>
        public void buildDataSourceWarnings()
        {
            dataSourceWarnings = string.Empty;

            DataTable dt;

            // Holders of the admin role get GetWarningsByDate for now; everyone else gets only
            // warnings for loggedIdEmployees. Both calls pass 10 as the last argument.
            if (UserRoles.Contains(Oids.oidRolesAdmin))
                dt = TimeTrackLogic.Logic.DbMethods.GetWarningsByDate(DateTime.Now, 10);
            else
                dt = TimeTrackLogic.Logic.DbMethods.GetWarningsByDateAndEmployee(DateTime.Now, loggedIdEmployees, 10);

            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (i != 0)
                    {
                        dataSourceWarnings += ", ";
                    }

                    // title is flattened and JavaScript-encoded, while description has quotes and
                    // apostrophes stripped instead. name is used as returned, and any line feed it
                    // holds is escaped at the end.
                    string name = dt.Rows[i]["name"].ToString();
                    string idWarnings = dt.Rows[i]["idWarnings"].ToString();
                    string title = HttpUtility.JavaScriptStringEncode(dt.Rows[i]["title"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", ""));
                    string description = dt.Rows[i]["description"].ToString().Replace("\"", "").Replace("'", "").Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");
                    string publishDate = Convert.ToDateTime(dt.Rows[i]["publishDate"]).ToString("yyy-MM-dd");
                    string depar = "";

                    // The department comes from the logged employee's first row, not from the
                    // warning, and is queried once per warning, so every warning shows the same
                    // department.
                    DataTable dtDepart = TimeTrackLogic.Logic.DbMethods.getDepartName(loggedEmployeeDataTable.Rows[0]["idDepartment"].ToString());
                    if (dtDepart != null && dtDepart.Rows.Count > 0)
                    {
                        depar = dtDepart.Rows[0]["name"].ToString();
                    }

                    // Defaults for a warning: no warning-level read button, the documents block
                    // shown, and all five document slots hidden until an attachment fills them.
                    string idEmployeeWarnings = "";
                    string warningReadedVisible = "collapse";
                    string warningReadedDisplay = "none";
                    string warningReadedClass = "DocConfirmRead";
                    string warningReadedText = "Confirmar Leitura";
                    
                    string docsVisible = "visible";
                    
                    string docs1Visible = "collapse";
                    string docs1ReadedVisible = "collapse";
                    string docs2Visible = "collapse";
                    string docs2ReadedVisible = "collapse";
                    string docs3Visible = "collapse";
                    string docs3ReadedVisible = "collapse";
                    string docs4Visible = "collapse";
                    string docs4ReadedVisible = "collapse";
                    string docs5Visible = "collapse";
                    string docs5ReadedVisible = "collapse";
                    string docsDisplay = "block";
                    string docs1Display = "none";
                    string docs2Display = "none";
                    string docs3Display = "none";
                    string docs4Display = "none";
                    string docs5Display = "none";

                    string doc1 = "";
                    string doc2 = "";
                    string doc3 = "";
                    string doc4 = "";
                    string doc5 = "";
                    string url1 = "";
                    string url2 = "";
                    string url3 = "";
                    string url4 = "";
                    string url5 = "";
                    string idDoc1 = "";
                    string idDoc2 = "";
                    string idDoc3 = "";
                    string idDoc4 = "";
                    string idDoc5 = "";

                    string docs1ReadedDisplay = "none";
                    string docs2ReadedDisplay = "none";
                    string docs3ReadedDisplay = "none";
                    string docs4ReadedDisplay = "none";
                    string docs5ReadedDisplay = "none";

                    string docs1Class = "Doc";
                    string docs2Class = "Doc";
                    string docs3Class = "Doc";
                    string docs4Class = "Doc";
                    string docs5Class = "Doc";

                    string docs1ReadedClass = "DocConfirmRead";
                    string docs2ReadedClass = "DocConfirmRead";
                    string docs3ReadedClass = "DocConfirmRead";
                    string docs4ReadedClass = "DocConfirmRead";
                    string docs5ReadedClass = "DocConfirmRead";

                    string docs1ReadedText = "Confirmar Leitura";
                    string docs2ReadedText = "Confirmar Leitura";
                    string docs3ReadedText = "Confirmar Leitura";
                    string docs4ReadedText = "Confirmar Leitura";
                    string docs5ReadedText = "Confirmar Leitura";

                    // Attachments go to the site root's Downloads folder, in a subfolder named by
                    // idWarnings; a root of C:\site gives C:\site\Downloads\<id>. CreateDirectory
                    // does nothing when the folder already exists, and a failure is only logged.
                    string PortalDownloadsPath = Server.MapPath("~");
                    if (!PortalDownloadsPath.EndsWith("\\"))
                        PortalDownloadsPath += "\\";
                    PortalDownloadsPath += @"Downloads\" + dt.Rows[i]["idWarnings"].ToString();

                    try
                    {
                        Directory.CreateDirectory(PortalDownloadsPath);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("", ex);
                    }

                    // Every attachment is fetched and rewritten each time the panel is built.
                    DataTable dtDocs = TimeTrackLogic.Logic.DbMethods.getWarningsDocumentsByWarning(dt.Rows[i]["idWarnings"].ToString());
                    if (dtDocs != null && dtDocs.Rows.Count > 0)
                    {
                        for (int j = 0; j < dtDocs.Rows.Count; j++)
                        {
                            string idWarningDoc = dtDocs.Rows[j]["idWarningsDocuments"].ToString();
                            string name_doc = dtDocs.Rows[j]["documentName"].ToString();
                            // documentBytes must be a byte array. A null value fails the cast and,
                            // through updateGraphs, blanks the whole panel.
                            byte[] docData = (byte[])dtDocs.Rows[j]["documentBytes"];

                            string idWarningDocEmployee = "";
                            bool readed = true;
                            string docClass = "Doc";
                            // A matching row for this document and employee turns on that slot's
                            // read button, supplies its id and the readed flag, and switches the
                            // slot class to DocWithRead. Without one, the slot shows only the
                            // link.
                            DataTable dtDocsEmployees = TimeTrackLogic.Logic.DbMethods.GetWarningsDocumentsEmployees(idWarningDoc, loggedIdEmployees);
                            if (dtDocsEmployees != null && dtDocsEmployees.Rows.Count > 0)
                            {
                                idWarningDocEmployee = dtDocsEmployees.Rows[0]["id"].ToString();
                                readed = SharedUtils.GetBoolFromString(dtDocsEmployees.Rows[0]["readed"].ToString(), true);
                                docClass = "DocWithRead";
                            }

                            string outFile;

                            // The document name is appended to the warning folder and checked with
                            // IsInsideFolder. A name that resolves elsewhere is skipped, and its
                            // slot stays empty because slots follow j rather than the count of
                            // files written.
                            outFile = PortalDownloadsPath + "\\" + name_doc;
                            if (!IsInsideFolder(PortalDownloadsPath, outFile))
                            {
                                continue;
                            }
                            // FileMode.Create replaces any earlier copy of the file.
                            FileStream fs = new FileStream(outFile, FileMode.Create);
                            fs.Write(docData, 0, docData.Length);
                            fs.Close();
                            FileInfo fi = new FileInfo(outFile);

                            if (fi.Exists)
                            {
                                // Documents 0 to 4 fill slots 1 to 5. A sixth or later document is
                                // still written to disk but has no slot in the object.
                                switch (j)
                                {
                                    case 0:
                                        doc1 = name_doc;
                                        // The URL mirrors the layout on disk: PortalUrl +
                                        // "Downloads/" + idWarnings + "/" + file name.
                                        url1 = TimeTrackLogic.PortalUrl + "Downloads/" + dt.Rows[i]["idWarnings"].ToString() + "/" + fi.Name;
                                        docs1Visible = "visible";
                                        idDoc1 = idWarningDocEmployee;
                                        docs1ReadedVisible = dtDocsEmployees.Rows.Count > 0 ? "visible" : "collapse";
                                        docs1Display = "block";
                                        docs1ReadedDisplay = dtDocsEmployees.Rows.Count > 0 ? "block" : "none";
                                        docs1Class = docClass;
                                        // readed switches the slot to the green class and "Leitura
                                        // Confirmada"; otherwise the default "Confirmar Leitura"
                                        // stays.
                                        docs1ReadedClass = readed ? "DocConfirmReadGreen" : "DocConfirmRead";
                                        docs1ReadedText = readed ? "Leitura Confirmada" : "Confirmar Leitura";
                                        break;
                                    case 1:
                                        doc2 = name_doc;
                                        url2 = TimeTrackLogic.PortalUrl + "Downloads/" + dt.Rows[i]["idWarnings"].ToString() + "/" + fi.Name;
                                        docs2Visible = "visible";
                                        idDoc2 = idWarningDocEmployee;
                                        docs2ReadedVisible = dtDocsEmployees.Rows.Count > 0 ? "visible" : "collapse";
                                        docs2Display = "block";
                                        docs2ReadedDisplay = dtDocsEmployees.Rows.Count > 0 ? "block" : "none";
                                        docs2Class = docClass;
                                        docs2ReadedClass = readed ? "DocConfirmReadGreen" : "DocConfirmRead";
                                        docs2ReadedText = readed ? "Leitura Confirmada" : "Confirmar Leitura";
                                        break;
                                    case 2:
                                        doc3 = name_doc;
                                        url3 = TimeTrackLogic.PortalUrl + "Downloads/" + dt.Rows[i]["idWarnings"].ToString() + "/" + fi.Name;
                                        docs3Visible = "visible";
                                        idDoc3 = idWarningDocEmployee;
                                        docs3ReadedVisible = dtDocsEmployees.Rows.Count > 0 ? "visible" : "collapse";
                                        docs3Display = "block";
                                        docs3ReadedDisplay = dtDocsEmployees.Rows.Count > 0 ? "block" : "none";
                                        docs3Class = docClass;
                                        docs3ReadedClass = readed ? "DocConfirmReadGreen" : "DocConfirmRead";
                                        docs3ReadedText = readed ? "Leitura Confirmada" : "Confirmar Leitura";
                                        break;
                                    case 3:
                                        doc4 = name_doc;
                                        url4 = TimeTrackLogic.PortalUrl + "Downloads/" + dt.Rows[i]["idWarnings"].ToString() + "/" + fi.Name;
                                        docs4Visible = "visible";
                                        idDoc4 = idWarningDocEmployee;
                                        docs4ReadedVisible = dtDocsEmployees.Rows.Count > 0 ? "visible" : "collapse";
                                        docs4Display = "block";
                                        docs4ReadedDisplay = dtDocsEmployees.Rows.Count > 0 ? "block" : "none";
                                        docs4Class = docClass;
                                        docs4ReadedClass = readed ? "DocConfirmReadGreen" : "DocConfirmRead";
                                        docs4ReadedText = readed ? "Leitura Confirmada" : "Confirmar Leitura";
                                        break;
                                    case 4:
                                        doc5 = name_doc;
                                        url5 = TimeTrackLogic.PortalUrl + "Downloads/" + dt.Rows[i]["idWarnings"].ToString() + "/" + fi.Name;
                                        docs5Visible = "visible";
                                        idDoc5 = idWarningDocEmployee;
                                        docs5ReadedVisible = dtDocsEmployees.Rows.Count > 0 ? "visible" : "collapse";
                                        docs5Display = "block";
                                        docs5ReadedDisplay = dtDocsEmployees.Rows.Count > 0 ? "block" : "none";
                                        docs5Class = docClass;
                                        docs5ReadedClass = readed ? "DocConfirmReadGreen" : "DocConfirmRead";
                                        docs5ReadedText = readed ? "Leitura Confirmada" : "Confirmar Leitura";
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no attachments, non-admins get a warning-level read button carrying
                        // idEmployeeWarnings and the readed flag from the warning row, and admins
                        // get none. In both cases the documents block is hidden.
                        if (!UserRoles.Contains(Oids.oidRolesAdmin))
                        {
                            warningReadedVisible = "visible";
                            warningReadedDisplay = "block";
                            idEmployeeWarnings = dt.Rows[i]["idEmployeeWarnings"].ToString();
                            bool readed = SharedUtils.GetBoolFromString(dt.Rows[i]["readed"].ToString(), true);
                            warningReadedClass = readed ? "WarningConfirmReadGreen" : "WarningConfirmRead";
                            warningReadedText = readed ? "Leitura Confirmada" : "Confirmar Leitura";
                        }

                        docsVisible = "collapse";
                        docsDisplay = "none";
                    }

                    // Every object carries the full key set for all five slots, whether they are
                    // filled or not.
                    dataSourceWarnings += "{\"ID\": \"" + idWarnings + "\", \"title\": \"" + title + "\", \"name\": \"" + name + "\", \"description\": \"" + description + "\", \"publishDate\": \"" + publishDate + "\", \"department\": \"" + depar + "\", \"docsVisible\": \"" + docsVisible + "\", \"docsDisplay\": \"" + docsDisplay + "\", \"warningReadedVisible\": \"" + warningReadedVisible + "\", \"warningReadedDisplay\": \"" + warningReadedDisplay + "\", \"warningReadedClass\": \"" + warningReadedClass + "\", \"warningReadedText\": \"" + warningReadedText + "\", \"idEmployeeWarnings\": \"" + idEmployeeWarnings + "\", \"idDoc1\": \"" + idDoc1 + "\", \"doc1\": \"" + doc1 + "\", \"url1\": \"" + url1 + "\", \"docs1Visible\": \"" + docs1Visible + "\", \"docs1Display\": \"" + docs1Display + "\", \"docs1ReadedVisible\": \"" + docs1ReadedVisible + "\", \"docs1ReadedDisplay\": \"" + docs1ReadedDisplay + "\", \"docs1Class\": \"" + docs1Class + "\", \"docs1ReadedClass\": \"" + docs1ReadedClass + "\", \"docs1ReadedText\": \"" + docs1ReadedText + "\", \"idDoc2\": \"" + idDoc2 + "\", \"doc2\": \"" + doc2 + "\", \"url2\": \"" + url2 + "\", \"docs2Visible\": \"" + docs2Visible + "\", \"docs2Display\": \"" + docs2Display + "\", \"docs2ReadedVisible\": \"" + docs2ReadedVisible + "\", \"docs2ReadedDisplay\": \"" + docs2ReadedDisplay + "\", \"docs2Class\": \"" + docs2Class + "\", \"docs2ReadedClass\": \"" + docs2ReadedClass + "\", \"docs2ReadedText\": \"" + docs2ReadedText + "\", \"idDoc3\": \"" + idDoc3 + "\", \"doc3\": \"" + doc3 + "\", \"url3\": \"" + url3 + "\", \"docs3Visible\": \"" + docs3Visible + "\", \"docs3Display\": \"" + docs3Display + "\", \"docs3ReadedVisible\": \"" + docs3ReadedVisible + "\", \"docs3ReadedDisplay\": \"" + docs3ReadedDisplay + "\", \"docs3Class\": \"" + docs3Class + "\", \"docs3ReadedClass\": \"" + docs3ReadedClass + "\", \"docs3ReadedText\": \"" + docs3ReadedText + "\", \"idDoc4\": \"" + idDoc4 + "\", \"doc4\": \"" + doc4 + "\", \"url4\": \"" + url4 + "\", \"docs4Visible\": \"" + docs4Visible + "\", \"docs4Display\": \"" + docs4Display + "\",\"docs4ReadedVisible\": \"" + docs4ReadedVisible + "\", \"docs4ReadedDisplay\": \"" + docs4ReadedDisplay + "\", \"docs4Class\": \"" + docs4Class + "\", \"docs4ReadedClass\": \"" + docs4ReadedClass + "\", \"docs4ReadedText\": \"" + docs4ReadedText + "\", \"idDoc5\": \"" + idDoc5 + "\", \"doc5\": \"" + doc5 + "\", \"url5\": \"" + url5 + "\", \"docs5Visible\": \"" + docs5Visible + "\", \"docs5Display\": \"" + docs5Display + "\", \"docs5ReadedVisible\": \"" + docs5ReadedVisible + "\", \"docs5ReadedDisplay\": \"" + docs5ReadedDisplay + "\", \"docs5Class\": \"" + docs5Class + "\", \"docs5ReadedClass\": \"" + docs5ReadedClass + "\", \"docs5ReadedText\": \"" + docs5ReadedText + "\"}";
                }
                // Turns any remaining line feed, such as one in name, into the two-character
                // escape so the string stays valid JSON.
                dataSourceWarnings = dataSourceWarnings.Replace("\n", "\\n");
            }
        }

        /// <summary>
        /// Turns the eight attendance counts into chart slices, or into a single no-data slice when
        /// all are zero. Demo mode overwrites the result with fixed counts.
        /// </summary>
        public void buildDataSourceStatistics(int employeesIN, int employeesLATE, int employeesLATEOUT, int employeesONBREAK, int employeesFAULTS, int employeesVACANCIES, int employeesABCENSES, int employeesEXTRAHOURS)
        {
            // When all eight counts are zero, the chart gets a single NoData slice of 100.
            if (employeesIN == 0 && employeesLATE == 0 && employeesLATEOUT == 0 && employeesONBREAK == 0 && employeesFAULTS == 0 && employeesVACANCIES == 0 && employeesABCENSES == 0 && employeesEXTRAHOURS == 0)
            {
                dataSourceStatistics = " { \"language\": \"" + logic.Resources.Localization.Resx.NoData + "\", \"percent\": 100 }";
            }
            else
            {
                // Seven slices come from eight counts: Delayed adds late arrivals and late exits,
                // so 3 and 2 give 5. The raw counts go under the percent key.
                dataSourceStatistics = " { \"language\": \"" + logic.Resources.Localization.Resx.IsPaused + "\", \"percent\": " + employeesONBREAK.ToString() + ", \"color\": \"#E57797\" }, { \"language\": \"" + logic.Resources.Localization.Resx.AbsentToWork + "\", \"percent\": " + employeesFAULTS.ToString() + ", \"color\": \"#E74E34\"  }, { \"language\": \"" + logic.Resources.Localization.Resx.Vacations + "\", \"percent\": " + employeesVACANCIES.ToString() + ", \"color\": \"#EAD84F\"  }, { \"language\": \"" + logic.Resources.Localization.Resx.Delayed + "\", \"percent\": " + (employeesLATE + employeesLATEOUT).ToString() + ", \"color\": \"#EA843E\"  }, { \"language\": \"" + logic.Resources.Localization.Resx.AtWork + "\", \"percent\": " + employeesIN.ToString() + ", \"color\": \"#93C949\"  }, { \"language\": \"" + logic.Resources.Localization.Resx.Absences + "\", \"percent\": " + employeesABCENSES.ToString() + ", \"color\": \"#7C92CA\"  }, { \"language\": \"" + logic.Resources.Localization.Resx.ExtraHours + "\", \"percent\": " + employeesEXTRAHOURS.ToString() + ", \"color\": \"#B063A8\"  }";
            }


            // Checked after the live string is built, so in demo mode the fixed counts always win.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                dataSourceStatistics = " { \"language\": \"" + logic.Resources.Localization.Resx.IsPaused + "\", \"percent\": " + 6.ToString() + ", \"color\": \"#E57797\" }, { \"language\": \"" + logic.Resources.Localization.Resx.AbsentToWork + "\", \"percent\": " + 3.ToString() + ", \"color\": \"#E74E34\" }, { \"language\": \"" + logic.Resources.Localization.Resx.Vacations + "\", \"percent\": " + 9.ToString() + ", \"color\": \"#EAD84F\" }, { \"language\": \"" + logic.Resources.Localization.Resx.Delayed + "\", \"percent\": " + 12.ToString() + ", \"color\": \"#EA843E\" }, { \"language\": \"" + logic.Resources.Localization.Resx.AtWork + "\", \"percent\": " + 43.ToString() + ", \"color\": \"#93C949\" }, { \"language\": \"" + logic.Resources.Localization.Resx.Absences + "\", \"percent\": " + 4.ToString() + ", \"color\": \"#7C92CA\" }, { \"language\": \"" + logic.Resources.Localization.Resx.ExtraHours + "\", \"percent\": " + 1.ToString() + ", \"color\": \"#B063A8\" }";
            }
        }

        /// <summary>
        /// Sets the gauge value to the number of employees at work and splits the team size into
        /// three bands: the lowest quarter red, the middle yellow and the top quarter green.
        /// </summary>
        public void buildDataSourceOcupation(int ocupation)
        {
            // Demo mode shows 62 regardless of the count passed.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                ocupation = 62;
            }

            dataSourceOcupation = ocupation.ToString();

            // The bands use integer division. A team of 10 gives a quarter of 2, so red is 0 to 2,
            // yellow 2 to 8 and green 8 to 10 on a 0 to 10 scale. A team of 3 gives 0, so red
            // collapses to 0 to 0 and green to 3 to 3. Without loggedEmployeeEmployees the bands
            // stay unset.
            if (loggedEmployeeEmployees != null)
            {
                int total = loggedEmployeeEmployees.Rows.Count;
                int perccent = total / 4;
                dataSourceRedMin = "0";
                dataSourceRedMax = perccent.ToString();
                dataSourceYellowMin = perccent.ToString();
                dataSourceYellowMax = (total - perccent).ToString();
                dataSourceGreenMin = (total - perccent).ToString();
                dataSourceGreenMax = total.ToString();

                dataSourceMin = 0;
                dataSourceMax = total;
            }
        }

        /// <summary>
        /// Fills the date parts with today and the selected range with midnight to the current
        /// time, both taken from DateTime.Now rather than from dateToday.
        /// </summary>
        public void buildDataSourceTime()
        {
            dataSourceTimeValueYear = DateTime.Now.Year;
            dataSourceTimeValueMonth = DateTime.Now.Month;
            dataSourceTimeValueDay = DateTime.Now.Day;

            // The start is fixed at 00:00:00 and the end is the current time, so a build at
            // 14:05:30 ends the range there.
            dataSourceTimeSelectedValueStartHour = 0;
            dataSourceTimeSelectedValueStartMin = 0;
            dataSourceTimeSelectedValueStartSec = 0;
            dataSourceTimeSelectedValueEndHour = DateTime.Now.Hour;
            dataSourceTimeSelectedValueEndMin = DateTime.Now.Minute;
            dataSourceTimeSelectedValueEndSec = DateTime.Now.Second;
        }

        /// <summary>
        /// Returns up to nrMovs movements, or null when there is no logic object.
        /// </summary>
        private DataTable GetTable(int nrMovs)
        {
            if (TimeTrackLogic != null)
            {
                if (OnlyIsData)
                {
                    // OnlyIsData users get only the logged employee's own movements.
                    return TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMoviments(loggedIdEmployees, nrMovs);
                }
                else
                {
                    // Everyone else gets movements from the same time one year ago up to 23:59:59
                    // today, with loggedIdUser passed to the query.
                    return TimeTrackLogic.Logic.DbMethods.GetLastMoviments(nrMovs, loggedIdUser, DateTime.Now.AddYears(-1), DateTime.Now.Date.AddDays(1).AddSeconds(-1), "");
                }
            }

            return null;
        }

        /// <summary>
        /// Produces the attendance counts for the chart and gauge. A stored statistics row for
        /// today is read when one exists. Otherwise the counts are computed from the day's
        /// schedules and operations, the per-state lists are pruned so an employee mostly lands in
        /// one state, and the lists are stored. Both paths end by building the chart and gauge
        /// strings.
        /// </summary>
        public void RefreshChartData()
        {
            // Without a logic object, neither the chart nor the gauge is touched.
            if (TimeTrackLogic == null)
            {
                return;
            }

            // A stored statistics row for today is used when present; the figures are computed
            // only when none exists.
            DataTable dt = TimeTrackLogic.Logic.DbMethods.GetStatisticsFromDate(DateTime.Now);

            int totalIN, totalLATE, totalLATEOUT, totalONBREAK, totalFAULTS, totalVACANCIES, totalABCENSES, totalEXTRAHOURS;

            if (dt == null || dt.Rows.Count == 0)
            {
                // All lists are recreated so nothing from an earlier call on this page object
                // leaks into the counts.
                operations = new System.Collections.ArrayList();
                employeesIN = new System.Collections.ArrayList();
                employeesLATE = new System.Collections.ArrayList();
                employeesONBREAK = new System.Collections.ArrayList();

                employeesLATEOUT = new System.Collections.ArrayList();
                employeesFAULTS = new System.Collections.ArrayList();
                employeesEXTRAHOURS = new System.Collections.ArrayList();
                employeesVACANCIES = new System.Collections.ArrayList();
                employeesABCENSES = new System.Collections.ArrayList();
                employeesOthers = new System.Collections.ArrayList();
                // lstoppedbyScheduleID collects schedules whose type-2 operation has already
                // passed; lwillFinishOutTomorrow collects schedule ids that are handed to the core
                // as a separate list.
                System.Collections.ArrayList lstoppedbyScheduleID = new System.Collections.ArrayList();
                System.Collections.ArrayList lwillFinishOutTomorrow = new System.Collections.ArrayList();

                // Day information is loaded for dateToday, which may be the selectedDate, while
                // the lookup above always used the current date.
                dayToday = TimeTrackLogic.Logic.Core.LoadDayInformation(dateToday);
                AddNewOperations(dayToday);

                // Drops operations that are already past from the front of the list, recording the
                // schedule of each type-2 one. It stops at the first future operation, so it
                // relies on the list being in time order. For example, operations at 08:00 (type
                // 2), 12:00 and 17:00 with dateToday at 13:00 remove the first two, record the
                // 08:00 operation's schedule and leave 17:00.
                if (operations.Count != 0)
                {
                    logic.CoreOperations nextOperation = (logic.CoreOperations)operations[0];
                    while (dateToday > nextOperation.OperationTime)
                    {
                        if (nextOperation.OperationType == 2)
                            lstoppedbyScheduleID.Add(nextOperation.IdCoreSchedule);
                        operations.Remove(operations[0]);
                        if (operations.Count <= 0)
                            break;
                        nextOperation = (logic.CoreOperations)operations[0];
                    }

                    //Adiciona os schedules que devem ser ignorados
                    for (int j = 0; j < operations.Count; j++)
                    {
                        // Among the operations still ahead, type-3 ones add their schedule id to
                        // lwillFinishOutTomorrow.
                        logic.CoreOperations o = (logic.CoreOperations)operations[j];
                        if (o.OperationType == 3)
                            lwillFinishOutTomorrow.Add(o.IdCoreSchedule);
                    }
                }

                // Vacations and absences are seeded from the day information, then passed by ref
                // to the core along with the other lists.
                employeesVACANCIES.AddRange(dayToday.EmployeesOnVacations);
                employeesABCENSES.AddRange(dayToday.EmployeesOnAbsences);

                //Necessário para ignorar as contingencias em fault
                System.Collections.ArrayList schedules = new System.Collections.ArrayList();
                // A second copy is filtered because removing from a list while a foreach
                // enumerates it throws InvalidOperationException.
                schedules.AddRange(dayToday.CoreSchedules);

                //Ignora os dias de trabalho com isenção de picagem
                System.Collections.ArrayList schedulesForIteration = new System.Collections.ArrayList();
                schedulesForIteration.AddRange(schedules);

                foreach (logic.CoreSchedules s1 in schedules)
                {
                    // For schedules flagged isento in the first row of their Schedule table: one
                    // dated before dateToday is dropped, one dated after is also added to
                    // lwillFinishOutTomorrow, and one dated that day is kept. An empty Schedule
                    // table skips the flag test.
                    if (s1.Schedule.Rows.Count > 0 && Convert.ToBoolean(s1.Schedule.Rows[0]["isento"]))
                    {
                        if (s1.Date.Date < dateToday.Date)
                        {
                            schedulesForIteration.Remove(s1);
                            continue;
                        }
                        else if (s1.Date.Date > dateToday.Date)
                        {
                            lwillFinishOutTomorrow.Add(s1.Id);
                        }
                    }

                    // A schedule whose type-2 operation has already passed is also dropped. The
                    // foreach casts each stored id to int, so the ids must be boxed ints.
                    foreach (int sint in lstoppedbyScheduleID)
                    {
                        if (s1.Id == sint)
                        {
                            schedulesForIteration.Remove(s1);
                            break;
                        }
                    }
                }

                // The core receives the filtered schedules, the ids in lwillFinishOutTomorrow and
                // dateToday, and fills the nine lists through ref parameters.
                TimeTrackLogic.Logic.Core.LoadEmployeesInfoBasedOnTheLastMovs(schedulesForIteration, lwillFinishOutTomorrow, dateToday, ref employeesIN, ref employeesLATE, ref employeesLATEOUT, ref employeesONBREAK, ref employeesFAULTS, ref employeesVACANCIES, ref employeesABCENSES, ref employeesEXTRAHOURS, ref employeesOthers);

                // Pruning by precedence: each pass removes the current list's ids from lists
                // ranked below it, and no pass edits the list it enumerates, which would throw.
                // The order is at work, on break, extra hours, vacations, absences, faults, late,
                // late out, others. For example, an id in vacations, faults and late ends up only
                // in vacations.
                foreach (string s in employeesIN)
                {
                    // Being at work removes an id from every other list except late arrivals, so
                    // an employee can be counted both at work and delayed.
                    if (employeesLATEOUT.Contains(s))
                    {
                        employeesLATEOUT.Remove(s);
                    }
                    if (employeesONBREAK.Contains(s))
                    {
                        employeesONBREAK.Remove(s);
                    }
                    if (employeesFAULTS.Contains(s))
                    {
                        employeesFAULTS.Remove(s);
                    }
                    if (employeesVACANCIES.Contains(s))
                    {
                        employeesVACANCIES.Remove(s);
                    }
                    if (employeesABCENSES.Contains(s))
                    {
                        employeesABCENSES.Remove(s);
                    }
                    if (employeesEXTRAHOURS.Contains(s))
                    {
                        employeesEXTRAHOURS.Remove(s);
                    }
                    if (employeesOthers.Contains(s))
                    {
                        employeesOthers.Remove(s);
                    }
                }

                // On break outranks everything except at work, which has already removed its
                // overlap; late arrivals again stay untouched.
                foreach (string s in employeesONBREAK)
                {
                    if (employeesLATEOUT.Contains(s))
                    {
                        employeesLATEOUT.Remove(s);
                    }

                    if (employeesFAULTS.Contains(s))
                    {
                        employeesFAULTS.Remove(s);
                    }
                    if (employeesVACANCIES.Contains(s))
                    {
                        employeesVACANCIES.Remove(s);
                    }
                    if (employeesABCENSES.Contains(s))
                    {
                        employeesABCENSES.Remove(s);
                    }
                    if (employeesEXTRAHOURS.Contains(s))
                    {
                        employeesEXTRAHOURS.Remove(s);
                    }
                    if (employeesOthers.Contains(s))
                    {
                        employeesOthers.Remove(s);
                    }
                }

                // Extra hours outranks late exits, faults, vacations, absences and others, but not
                // late arrivals.
                foreach (string s in employeesEXTRAHOURS)
                {
                    if (employeesLATEOUT.Contains(s))
                    {
                        employeesLATEOUT.Remove(s);
                    }
                    if (employeesFAULTS.Contains(s))
                    {
                        employeesFAULTS.Remove(s);
                    }
                    if (employeesVACANCIES.Contains(s))
                    {
                        employeesVACANCIES.Remove(s);
                    }
                    if (employeesABCENSES.Contains(s))
                    {
                        employeesABCENSES.Remove(s);
                    }
                    if (employeesOthers.Contains(s))
                    {
                        employeesOthers.Remove(s);
                    }
                }


                // From here on late arrivals are pruned too: vacations outrank late arrivals, late
                // exits, faults, absences and others.
                foreach (string s in employeesVACANCIES)
                {
                    if (employeesLATE.Contains(s))
                    {
                        employeesLATE.Remove(s);
                    }
                    if (employeesLATEOUT.Contains(s))
                    {
                        employeesLATEOUT.Remove(s);
                    }
                    if (employeesFAULTS.Contains(s))
                    {
                        employeesFAULTS.Remove(s);
                    }
                    if (employeesABCENSES.Contains(s))
                    {
                        employeesABCENSES.Remove(s);
                    }
                    if (employeesOthers.Contains(s))
                    {
                        employeesOthers.Remove(s);
                    }
                }

                // Absences outrank faults, both late lists and others.
                foreach (string s in employeesABCENSES)
                {
                    if (employeesLATE.Contains(s))
                    {
                        employeesLATE.Remove(s);
                    }
                    if (employeesLATEOUT.Contains(s))
                    {
                        employeesLATEOUT.Remove(s);
                    }
                    if (employeesFAULTS.Contains(s))
                    {
                        employeesFAULTS.Remove(s);
                    }
                    if (employeesOthers.Contains(s))
                    {
                        employeesOthers.Remove(s);
                    }
                }

                // Faults outrank both late lists and others.
                foreach (string s in employeesFAULTS)
                {
                    if (employeesLATE.Contains(s))
                    {
                        employeesLATE.Remove(s);
                    }
                    if (employeesLATEOUT.Contains(s))
                    {
                        employeesLATEOUT.Remove(s);
                    }
                    if (employeesOthers.Contains(s))
                    {
                        employeesOthers.Remove(s);
                    }
                }

                // A late arrival removes the same employee's late exit, so Delayed counts each
                // employee once when only these two overlap.
                foreach (string s in employeesLATE)
                {
                    if (employeesLATEOUT.Contains(s))
                    {
                        employeesLATEOUT.Remove(s);
                    }
                    if (employeesOthers.Contains(s))
                    {
                        employeesOthers.Remove(s);
                    }
                }

                // Late exits remove their ids from the leftover list last.
                foreach (string s in employeesLATEOUT)
                {
                    if (employeesOthers.Contains(s))
                    {
                        employeesOthers.Remove(s);
                    }
                }

                // The counts are taken after pruning; others is not counted.
                totalIN = employeesIN.Count;
                totalLATE = employeesLATE.Count;
                totalLATEOUT = employeesLATEOUT.Count;
                totalONBREAK = employeesONBREAK.Count;
                totalFAULTS = employeesFAULTS.Count;
                totalVACANCIES = employeesVACANCIES.Count;
                totalABCENSES = employeesABCENSES.Count;
                totalEXTRAHOURS = employeesEXTRAHOURS.Count;

                // The pruned lists, others included, are stored through addStatisticsToDB.
                TimeTrackLogic.Logic.Core.addStatisticsToDB(employeesIN, employeesLATE, employeesLATEOUT, employeesONBREAK, employeesFAULTS, employeesVACANCIES, employeesABCENSES, employeesEXTRAHOURS, "", employeesOthers);
            }
            else
            {
                try
                {
                    // Each column is a semicolon-separated id list, and only a trailing empty
                    // piece is discounted. "a;b;" splits into three pieces with an empty last one,
                    // giving 2; "a;b" gives 2; "" splits into one empty piece, giving 0; "a;;b"
                    // gives 3.
                    string[] tempSplit = dt.Rows[0]["employeesIn"].ToString().Split(';');
                    totalIN = tempSplit.Length;
                    if (tempSplit.Length > 0)
                        if (tempSplit[tempSplit.Length - 1] == "")
                            totalIN--;

                    tempSplit = dt.Rows[0]["employeesLate"].ToString().Split(';');
                    totalLATE = tempSplit.Length;
                    if (tempSplit.Length > 0)
                        if (tempSplit[tempSplit.Length - 1] == "")
                            totalLATE--;

                    tempSplit = dt.Rows[0]["employeesLateOut"].ToString().Split(';');
                    totalLATEOUT = tempSplit.Length;
                    if (tempSplit.Length > 0)
                        if (tempSplit[tempSplit.Length - 1] == "")
                            totalLATEOUT--;

                    tempSplit = dt.Rows[0]["employeesOnBreak"].ToString().Split(';');
                    totalONBREAK = tempSplit.Length;
                    if (tempSplit.Length > 0)
                        if (tempSplit[tempSplit.Length - 1] == "")
                            totalONBREAK--;

                    tempSplit = dt.Rows[0]["employeesFault"].ToString().Split(';');
                    totalFAULTS = tempSplit.Length;
                    if (tempSplit.Length > 0)
                        if (tempSplit[tempSplit.Length - 1] == "")
                            totalFAULTS--;

                    tempSplit = dt.Rows[0]["employeesVacation"].ToString().Split(';');
                    totalVACANCIES = tempSplit.Length;
                    if (tempSplit.Length > 0)
                        if (tempSplit[tempSplit.Length - 1] == "")
                            totalVACANCIES--;

                    tempSplit = dt.Rows[0]["employeesAbsences"].ToString().Split(';');
                    totalABCENSES = tempSplit.Length;
                    if (tempSplit.Length > 0)
                        if (tempSplit[tempSplit.Length - 1] == "")
                            totalABCENSES--;

                    tempSplit = dt.Rows[0]["employeesExtraHours"].ToString().Split(';');
                    totalEXTRAHOURS = tempSplit.Length;
                    if (tempSplit.Length > 0)
                        if (tempSplit[tempSplit.Length - 1] == "")
                            totalEXTRAHOURS--;

                }
                catch
                {
                    // A column that cannot be read zeroes every count, which
                    // buildDataSourceStatistics turns into the NoData slice.
                    totalIN = 0;
                    totalLATE = 0;
                    totalLATEOUT = 0;
                    totalONBREAK = 0;
                    totalFAULTS = 0;
                    totalVACANCIES = 0;
                    totalABCENSES = 0;
                    totalEXTRAHOURS = 0;
                }

            }

            // Both paths end here: the chart is built from all the counts, and the gauge value
            // from the number at work.
            buildDataSourceStatistics(totalIN, totalLATE, totalLATEOUT, totalONBREAK, totalFAULTS, totalVACANCIES, totalABCENSES, totalEXTRAHOURS);
            buildDataSourceOcupation(totalIN);
        }

        /// <summary>
        /// Appends each schedule's operations to the shared operations list in schedule order;
        /// schedules with null Operations add nothing. The list must already exist when this runs.
        /// </summary>
        private void AddNewOperations(logic.DaysInformation newDay)
        {
            for (int i = 0; i < newDay.CoreSchedules.Count; i++)
            {
                logic.CoreSchedules sch = (logic.CoreSchedules)newDay.CoreSchedules[i];
                if (sch.Operations != null)
                    operations.AddRange(sch.Operations);
            }
        }

        /// <summary>
        /// Builds a pie of today's distinct entries per device, with one slice per returned row,
        /// coloured from an eleven-entry palette.
        /// </summary>
        public void buildDataSourceOccupationDevice()
        {
            // Colours cycle with index i % 11, so row 0 and row 11 share the first colour.
            Dictionary<int, string> dictionaryColors = new Dictionary<int, string>
            {
                { 0, "#7C92CA"}, { 1, "#93C949"}, { 2, "#B063A8"}, { 3, "#EA843E"}, { 4, "#E57797"}, { 5, "#EAD84F"}, 
                { 6, "#E74E34"}, { 7, "#3399FF"}, { 8, "#00FF00"}, { 9, "#00FFFF"}, { 10, "#FF5050"}
            };

            // Demo mode appends five fixed terminals.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                dataSourceOccupationDevice += " { \"language\": \"Terminal 1\", \"percent\": 10, \"color\": \"" + dictionaryColors[0] + "\" },";
                dataSourceOccupationDevice += " { \"language\": \"Terminal 2\", \"percent\": 15, \"color\": \"" + dictionaryColors[1] + "\" },";
                dataSourceOccupationDevice += " { \"language\": \"Terminal 3\", \"percent\": 5, \"color\": \"" + dictionaryColors[2] + "\" },";
                dataSourceOccupationDevice += " { \"language\": \"Terminal 4\", \"percent\": 20, \"color\": \"" + dictionaryColors[3] + "\" },";
                dataSourceOccupationDevice += " { \"language\": \"Terminal 5\", \"percent\": 8, \"color\": \"" + dictionaryColors[4] + "\" }";
            }
            else
            {
                dataSourceOccupationDevice = string.Empty;

                // The counts cover today from midnight to 23:59:59.
                DataTable dt = TimeTrackLogic.Logic.DbMethods.GetTotalDistinctEntriesByDevices(DateTime.Now.Date, DateTime.Now.Date.AddDays(1).AddSeconds(-1));
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i != 0)
                        {
                            dataSourceOccupationDevice += ", ";
                        }

                        string name = dt.Rows[i]["name"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");
                        
                        // A device row named exactly "Administrador" is relabelled with the
                        // localized ManualAdjustments text.
                        if (name == "Administrador")
                        {
                            name = logic.Resources.Localization.Resx.ManualAdjustments;
                        }

                        // total is written unquoted as the slice value.
                        dataSourceOccupationDevice += " { \"language\": \"" + name + "\", \"percent\": " + dt.Rows[i]["total"]?.ToString() + ", \"color\": \"" + dictionaryColors[i % 11] + "\" }";
                    }
                }
            }
        }

        /// <summary>
        /// Lists work-resume records with exceptions from the past year, at most 51. Each has a
        /// description built from two flags, a date, and the employee's name and photo. The
        /// employee scope follows the same rules as the audit panel.
        /// </summary>
        public void buildDataSourceExceptions()
        {
            dataSourceExceptions = string.Empty;

            string empsIds = "";

            if (OnlyIsData)
            {
                empsIds = $"'{loggedIdEmployees}'";
            }
            else if (!IsAdmin)
            {
                for (int i = 0; i < loggedEmployeeEmployees.Rows.Count; i++)
                {
                    empsIds += empsIds == "" ? $"'{loggedEmployeeEmployees.Rows[i]["idEmployees"].ToString()}'" : $", '{loggedEmployeeEmployees.Rows[i]["idEmployees"].ToString()}'";
                }
            }

            // The window runs from midnight one year ago to now; the boolean arguments to
            // GetWorkResume are passed as literals.
            DataTable dt = TimeTrackLogic.Logic.DbMethods.GetWorkResume(DateTime.Now.Date.AddYears(-1), DateTime.Now, "", empsIds, true, true, false, false, false, false);

            if (dt != null && dt.Rows.Count > 0)
            {
                // i < 51 caps the list at 51 entries, indices 0 to 50.
                for (int i = 0; i < dt.Rows.Count && i < 51; i++)
                {
                    if (i != 0)
                    {
                        dataSourceExceptions += ", ";
                    }

                    string idEmployee = dt.Rows[i]["idEmployee"].ToString();

                    string description;
                    // hasExceptions and fault both true join the two texts with " + ";
                    // hasExceptions alone gives MissingMovements; any other case, including both
                    // false, gives UnjustifiedAbsences.
                    bool missing = Convert.ToBoolean(dt.Rows[i]["hasExceptions"]);
                    bool fault = Convert.ToBoolean(dt.Rows[i]["fault"]);

                    if (missing && fault)
                        description = logic.Resources.Localization.Resx.MissingMovements + " + " + logic.Resources.Localization.Resx.UnjustifiedAbsences;
                    else if (missing)
                        description = logic.Resources.Localization.Resx.MissingMovements;
                    else
                        description = logic.Resources.Localization.Resx.UnjustifiedAbsences;

                    // Photo handling is the same as in the other panels, but its errors are logged
                    // under the movements builder's label.
                    string PhotoUrl = @"../images/defaultMen.gif";

                    try
                    {
                        if (dt.Rows[i]["photo"].ToString() == "defaultWomen.gif")
                        {
                            PhotoUrl = @"../images/defaultWomen.gif";
                        }
                        else if (dt.Rows[i]["photo"].ToString() == "defaultMen.gif" || dt.Rows[i]["photo"].ToString() == "")
                        {
                            PhotoUrl = @"../images/defaultMen.gif";
                        }
                        else
                        {
                            try
                            {
                                using (Bitmap bmp = Bytes2Bitmap(TimeTrackLogic.Logic.DbMethods.getEmployeeProfilePicture(dt.Rows[i]["photo"].ToString(), idEmployee, false)))
                                {
                                string dir = TimeTrackLogic.Logic.Parameters.PicturesLocation;
                                PhotoUrl = @"../images/" + dt.Rows[i]["photo"].ToString();

                                if (TimeTrackLogic.IsCloud())
                                {
                                    dir = dir + Session["ClientID"].ToString() + "\\"; 
                                    if (!Directory.Exists(dir))
                                    {
                                        //if Directory does'nt exist create it.
                                        Directory.CreateDirectory(dir);
                                    }
                                    PhotoUrl = @"../images/" + Session["ClientID"].ToString() + "/" + dt.Rows[i]["photo"].ToString();
                                }
                                dir += dt.Rows[i]["photo"].ToString();
                                if (!IsInsideFolder(TimeTrackLogic.Logic.Parameters.PicturesLocation, dir))
                                {
                                    PhotoUrl = @"../images/defaultMen.gif";
                                    throw new IOException("Picture path is outside the pictures location: " + dt.Rows[i]["photo"].ToString());
                                }
                                bmp.Save(dir);
                                }
                            }
                            catch (Exception exdir)
                            {
                                Log.Error("Error creating pictures directory or save file!", exdir);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("buildDataSourceMoviments error: " + ex.Message, ex);
                    }

                    // The employee name is flattened to one line.
                    string userName = dt.Rows[i]["emplName"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r" ,"").Replace("\r\n", "").Replace("\r\n", "");

                    // ID is idWorkResume, and the date is shown without a time.
                    dataSourceExceptions += "{\"ID\": \"" + dt.Rows[i]["idWorkResume"].ToString() + "\", \"idEmployee\": \"" + idEmployee + "\", \"description\": \"" + description + "\",\"date\": \"" + logic.Utils.DateTimeToStringOnlyDate(Convert.ToDateTime(dt.Rows[i]["date"])) + "\",\"user\": \"" + userName + "\", \"photo\": \"" + PhotoUrl + "\"}";
                }
            }
        }

        /// <summary>
        /// Builds the same pie as the device occupation, but grouped by zone and without the
        /// manual-adjustment relabel.
        /// </summary>
        public void buildDataSourceOccupationZones()
        {
            Dictionary<int, string> dictionaryColors = new Dictionary<int, string>
            {
                { 0, "#7C92CA"}, { 1, "#93C949"}, { 2, "#B063A8"}, { 3, "#EA843E"}, { 4, "#E57797"}, { 5, "#EAD84F"}, 
                { 6, "#E74E34"}, { 7, "#3399FF"}, { 8, "#00FF00"}, { 9, "#00FFFF"}, { 10, "#FF5050"}
            };

            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                // The demo slices are labelled "Terminal 1" to "Terminal 5", the same as in the
                // device pie.
                dataSourceOccupationZones += " { \"language\": \"Terminal 1\", \"percent\": 10, \"color\": \"" + dictionaryColors[0] + "\" },";
                dataSourceOccupationZones += " { \"language\": \"Terminal 2\", \"percent\": 15, \"color\": \"" + dictionaryColors[1] + "\" },";
                dataSourceOccupationZones += " { \"language\": \"Terminal 3\", \"percent\": 5, \"color\": \"" + dictionaryColors[2] + "\" },";
                dataSourceOccupationZones += " { \"language\": \"Terminal 4\", \"percent\": 20, \"color\": \"" + dictionaryColors[3] + "\" },";
                dataSourceOccupationZones += " { \"language\": \"Terminal 5\", \"percent\": 8, \"color\": \"" + dictionaryColors[4] + "\" }";
            }
            else
            {
                dataSourceOccupationZones = string.Empty;

                // The counts cover today from midnight to 23:59:59.
                DataTable dt = TimeTrackLogic.Logic.DbMethods.GetTotalDistinctEntriesByZones(DateTime.Now.Date, DateTime.Now.Date.AddDays(1).AddSeconds(-1));
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i != 0)
                        {
                            dataSourceOccupationZones += ", ";
                        }

                        string name = dt.Rows[i]["name"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");

                        // The colour index is i % 11, as in the device pie.
                        dataSourceOccupationZones += " { \"language\": \"" + name + "\", \"percent\": " + dt.Rows[i]["total"]?.ToString() + ", \"color\": \"" + dictionaryColors[i % 11] + "\" }";
                    }
                }
            }
        }
    }
}
