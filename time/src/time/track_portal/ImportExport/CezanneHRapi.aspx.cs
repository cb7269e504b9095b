/*
 * Lets a user pull employee records from an HTTP API into a grid and then create or update
 * matching employees in the local database. ButtonImport_Click saves the connection fields to a
 * text file and obtains a bearer token through an OAuth 2.0 client-credentials request unless
 * token already holds one. It then fetches the employee list and fills _finalresult23, which the
 * grid is bound to. ButtonCreate_Click walks the rows of that same table, so it has data to import
 * only after a consult has filled it. Page_Load checks the session and the licence, restores the
 * saved fields on the first load and rebinds the grid on later requests, and each step writes an
 * audit entry in four languages.
 */
using RestSharp;
using System;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using time.track.logic;
using Shared = time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    public class CezanneHRapi : BasePage
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel MainPanel;
        protected global::System.Web.UI.WebControls.Panel MainGridPanel;
        protected global::System.Web.UI.WebControls.Image ImageTitle;
        protected global::System.Web.UI.WebControls.Label Label28;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel2;
        /// <summary>
        /// Its text is the URL the token request is posted to, and it is the first field saved to
        /// and restored from CezanneHR.txt.
        /// </summary>
        protected global::DevExpress.Web.ASPxTextBox ASPxTextBox1;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel3;
        protected global::DevExpress.Web.ASPxTextBox ASPxTextBox3;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxTextBox ASPxTextBox2;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel4;
        protected global::DevExpress.Web.ASPxTextBox ASPxTextBox4;
        protected global::DevExpress.Web.ASPxButton ButtonImport;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
        protected global::DevExpress.Web.ASPxButton ButtonCreate;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Returns before any control or TimeTrackLogic member is touched: a new session or a
            // missing logic object sends the user to login, with the current local path passed
            // along.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // Runs on every request, including postbacks and callbacks, so the selected language
            // and all captions are applied again each time.
            loadLanguageResources();
            //Check if module is available
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                // On-premise installs (IsCloud false) that lack the exportation module get a
                // warning, and the rest of the load is skipped; cloud installs never enter this
                // branch.
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // First GET only: creates the empty result table and fills the connection fields from
            // the settings file, so the view audit is written once per visit rather than on every
            // postback.
            if (!IsCallback && !IsPostBack)
            {
                //Load initial data
                LoadInitialData();
                //Audits
                string Table = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("CezanneHRapi", "PT"));
                string Table_ing = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("CezanneHRapi", "EN"));
                string Table_fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("CezanneHRapi", "FR"));
                string Table_es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("CezanneHRapi", "ES"));
                // The four strings are the same ViewPage message, formatted with the page title in
                // PT, EN, FR and ES, and they are stored as one action audit for the logged-in
                // user.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, Table, Table_ing, Table_fr, Table_es, loggedIdUser, "Portal");
            }
            else
            {
                // Postbacks and grid callbacks need the data source set again; rebinding the last
                // consulted table keeps the grid showing those rows, and nothing is bound while
                // the table is null.
                if (_finalresult23 != null)
                {
                    ASPxGridView1.DataSource = _finalresult23;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Applies the selected language, then takes label, button and grid texts from resources.
        /// Grid columns are matched by their Name property, and a column whose Name is not one of
        /// the five listed keeps its markup caption.
        /// </summary>
        void loadLanguageResources()
        {
            setLanguageFromSelect();
            Label28.Text = time.track.logic.Resources.Localization.Resx.CezanneHRapi;
            // ButtonImport gets the Consult caption because its handler only reads from the API,
            // while ButtonCreate gets the Import caption because its handler writes employees.
            ButtonImport.Text = time.track.logic.Resources.Localization.Resx.Consult;
            ButtonCreate.Text = time.track.logic.Resources.Localization.Resx.Import;
            ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.ClientID + ":";
            ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.EmployeesURL + ":";
            ASPxLabel4.Text = time.track.logic.Resources.Localization.Resx.ClientSecret + ":";
            ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = time.track.logic.Resources.Localization.Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (ASPxGridView1.Columns[i].Name.Equals("PersonCode"))
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Code;
                if (ASPxGridView1.Columns[i].Name.Equals("FullName"))
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Name;
                if (ASPxGridView1.Columns[i].Name.Equals("ActiveEmployee"))
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.ActiveM;
                if (ASPxGridView1.Columns[i].Name.Equals("Gender"))
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Gender;
                if (ASPxGridView1.Columns[i].Name.Equals("DateOfBirth"))
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.DateBirth;
            }
        }

        /// <summary>
        /// Reads CezanneHR.txt through a relative path and splits each line on '|'. Every line with
        /// at least four fields overwrites the four text boxes in order, so the last such line
        /// wins. For example, 'u1|u2|id|s' sets ASPxTextBox1 to u1, ASPxTextBox2 to u2,
        /// ASPxTextBox3 to id and ASPxTextBox4 to s. Shorter lines are ignored, and a read error is
        /// only logged.
        /// </summary>
        private void LoadInitialData()
        {
            // The table is created before the file is read, so a failure while reading still
            // leaves _finalresult23 set to an empty table.
            BuildFinalTable();
            try
            {
                if (File.Exists("CezanneHR.txt"))
                {
                    string[] text = File.ReadAllLines("CezanneHR.txt");
                    foreach (var item in text)
                    {
                        var itemSplit = item.Split('|');
                        if (itemSplit.Length >= 4)
                        {
                            ASPxTextBox1.Text = itemSplit[0];
                            ASPxTextBox2.Text = itemSplit[1];
                            ASPxTextBox3.Text = itemSplit[2];
                            ASPxTextBox4.Text = itemSplit[3];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("", ex);
            }

        }

        /// <summary>
        /// Replaces _finalresult23 with a new table of five string columns. These names are the
        /// keys that ButtonImport_Click fills and ButtonCreate_Click reads back, so renaming one
        /// means changing all three places. Flags and dates stay as text here and are converted
        /// only at import time.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult23 = new DataTable();
            _finalresult23.Rows.Clear();
            _finalresult23.Columns.Clear();

            _finalresult23.Columns.Add("PersonCode", typeof(string));
            _finalresult23.Columns.Add("FullName", typeof(string));
            _finalresult23.Columns.Add("ActiveEmployee", typeof(string));
            _finalresult23.Columns.Add("Gender", typeof(string));
            _finalresult23.Columns.Add("DateOfBirth", typeof(string));
        }

        /// <summary>
        /// Consult flow: save the connection fields, get a token if none is held, GET the employee
        /// list, bind it to the grid and audit the consult. A parse error or a missing JSON
        /// property lands in the outer catch, which logs it and shows the same error alert used for
        /// a failed token.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // 1.Obtain accessToken
            try
            {
                // A fresh table on each consult drops the results of any earlier consult, even
                // when this one then fails.
                BuildFinalTable();
                try
                {
                    // Both branches leave the file with one line of four '|'-separated fields:
                    // token URL, employees URL, client id and an empty fourth field, so
                    // ASPxTextBox4 comes back empty on the next first load. A write failure is
                    // only logged, and the consult goes on.
                    if (File.Exists("CezanneHR.txt"))
                    {
                        File.WriteAllText("CezanneHR.txt", string.Format("{0}|{1}|{2}|{3}", ASPxTextBox1.Text, ASPxTextBox2.Text, ASPxTextBox3.Text, ""));
                    }
                    else
                    {
                        using (StreamWriter sw = File.CreateText("CezanneHR.txt"))
                        {
                            sw.WriteLine(string.Format("{0}|{1}|{2}|{3}", ASPxTextBox1.Text, ASPxTextBox2.Text, ASPxTextBox3.Text, ""));
                        }
                    }
                }
                catch (Exception exFile)
                {
                    Shared.Log.Error("", exFile);
                }

                // A new token is requested only when token is null or empty; any other value is
                // reused as it is for the employee call below.
                if (token == "" || token == null)
                {
                    string client_id = ASPxTextBox3.Text;
                    string client_secret = ASPxTextBox4.Text;
                    // The body is a form-encoded client-credentials grant. Uri.EscapeDataString
                    // keeps characters such as '&' or '=' from splitting the form fields; for
                    // example, a secret 'a&b' is sent as 'a%26b'.
                    var restClient = new RestClient(ASPxTextBox1.Text);
                    var request = new RestRequest(Method.POST);
                    request.AddHeader("cache-control", "no-cache");
                    request.AddHeader("content-type", "application/x-www-form-urlencoded");
                    request.AddParameter("application/x-www-form-urlencoded",
                        "grant_type=client_credentials&client_id=" + Uri.EscapeDataString(client_id) + "&client_secret=" + Uri.EscapeDataString(client_secret), ParameterType.RequestBody);
                    var accessTokenResponse = restClient.Execute(request);
                    // The response content must be a JSON object whose access_token property
                    // becomes token; content that is not JSON throws and reaches the outer catch.
                    dynamic jsonResponse = JObject.Parse(accessTokenResponse.Content);
                    token = jsonResponse.access_token;
                }

                if (token != "" && token != null)
                {
                    // 2.Obtain employees
                    var restClient2 = new RestClient(ASPxTextBox2.Text);
                    // GET on the URL in ASPxTextBox2, sending the token as a Bearer authorization
                    // header.
                    var request2 = new RestRequest(Method.GET);
                    request2.AddHeader("authorization", "Bearer " + token);
                    request2.AddHeader("cache-control", "no-cache");
                    var batchResponse = restClient2.Execute(request2);
                    // The body must be a JSON object whose 'value' property is an array, and each
                    // element must carry PersonCode, FullName, ActiveEmployee, Gender and
                    // DateOfBirth.
                    dynamic jsonResponseBatch = JObject.Parse(batchResponse.Content);

                    for (int t = 0; t < jsonResponseBatch.value.Count; t++)
                    {
                        // Each field is turned into text with ToString, so a JSON integer 12
                        // becomes "12"; rows added before a failing element stay in the table.
                        string PersonCode = jsonResponseBatch.value[t].PersonCode.ToString();
                        string FullName = jsonResponseBatch.value[t].FullName.ToString();
                        string ActiveEmployee = jsonResponseBatch.value[t].ActiveEmployee.ToString();
                        string Gender = jsonResponseBatch.value[t].Gender.ToString();
                        string DateOfBirth = jsonResponseBatch.value[t].DateOfBirth.ToString();

                        _finalresult23.Rows.Add(PersonCode, FullName, ActiveEmployee, Gender, DateOfBirth);
                    }
                }
                else
                {
                    ShowAlertBox("Não foi possível obter um token válido!", "Error", "");
                }

                // Binding also runs after the else branch, so a failed token leaves the grid
                // showing an empty table.
                ASPxGridView1.DataSource = _finalresult23;
                ASPxGridView1.DataBind();

                // The consult audit records the page title, the token URL, the employees URL and
                // the client id; ASPxTextBox4 is not passed into the message.
                string Table = string.Format(time.track.logic.Shared.Rm_GetString("ConsultCezanne", "PT"), time.track.logic.Shared.Rm_GetString("CezanneHRapi", "PT"), ASPxTextBox1.Text, ASPxTextBox2.Text, ASPxTextBox3.Text);
                string Table_ing = string.Format(time.track.logic.Shared.Rm_GetString("ConsultCezanne", "EN"), time.track.logic.Shared.Rm_GetString("CezanneHRapi", "EN"), ASPxTextBox1.Text, ASPxTextBox2.Text, ASPxTextBox3.Text);
                string Table_fr = string.Format(time.track.logic.Shared.Rm_GetString("ConsultCezanne", "FR"), time.track.logic.Shared.Rm_GetString("CezanneHRapi", "FR"), ASPxTextBox1.Text, ASPxTextBox2.Text, ASPxTextBox3.Text);
                string Table_es = string.Format(time.track.logic.Shared.Rm_GetString("ConsultCezanne", "ES"), time.track.logic.Shared.Rm_GetString("CezanneHRapi", "ES"), ASPxTextBox1.Text, ASPxTextBox2.Text, ASPxTextBox3.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, Table, Table_ing, Table_fr, Table_es, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            }
            catch (Exception ert)
            {
                Shared.Log.Error("", ert);
                ShowAlertBox("Não foi possível obter um token válido!", "Error", "");
            }
        }

        /// <summary>
        /// Import flow: for each consulted row, it updates the employee whose RH number equals
        /// PersonCode, or creates one when none is found. It then writes one create audit and shows
        /// the completion alert. Each row runs in its own try, so a bad row is logged and skipped
        /// while later rows continue.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {

            // A consult must have filled the table first; with no rows, this returns after an
            // alert and writes no audit.
            if (_finalresult23.Rows.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheTableHasNoData, "Error", "");
                return;
            }

            string codeimport = "";

            /* Importação para a base de dados do employee*/
            try
            {
                for (int t = 0; t < _finalresult23.Rows.Count; t++)
                {
                    try
                    {
                    // The code is appended before any conversion, so codes of rows that later fail
                    // still appear in the audit; rows 12 and 34 give '12 ; 34 ; '.
                    codeimport += _finalresult23.Rows[t]["PersonCode"].ToString() + " ; ";
                    string idPerson = _finalresult23.Rows[t]["PersonCode"].ToString();
                    string personName = _finalresult23.Rows[t]["FullName"].ToString();
                    string activeEmployee = _finalresult23.Rows[t]["ActiveEmployee"].ToString();
                    string Gender = _finalresult23.Rows[t]["Gender"].ToString();
                    string DateOfBirth = _finalresult23.Rows[t]["DateOfBirth"].ToString();
                    bool actemployee = true;
                    // Only the exact text "1" counts as active; "true", "True" or "0" all give
                    // false.
                    if (activeEmployee != "1")
                        actemployee = false;
                    int sex = 0;
                    // Sex is 1 only for "Female" or "Feminino", and 0 for any other value,
                    // including an empty gender.
                    if (Gender == "Female" || Gender == "Feminino")
                        sex = 1;
                    // Convert.ToDateTime parses with the server's current culture; a date it
                    // cannot parse throws, and the row catch skips the row.
                    DateTime birth = Convert.ToDateTime(DateOfBirth);

                    // When a match is found, the first row's idEmployees is updated.
                    // Convert.ToInt32(idPerson) is evaluated in both branches, so a non-numeric
                    // PersonCode throws and skips the row.
                    DataTable dtEmp = TimeTrackLogic.Logic.DbMethods.GetEmployeeFromRHNumber(idPerson, true);
                    if (dtEmp != null && dtEmp.Rows.Count > 0)
                    {
                        TimeTrackLogic.Logic.DbMethods.UpdateEmployee(dtEmp.Rows[0]["idEmployees"].ToString(),
                                                    Convert.ToInt32(idPerson), personName, birth, actemployee, idPerson, sex);

                    }
                    else
                    {

                        //MUST BE NOT MORE THEN 10 CHARACTERS!
                        string tname = personName;
                        // The shortened copy is used only for the tname argument; 'Maria Silva
                        // Santos' (18 characters) becomes 'Maria Silv', and the full name is still
                        // passed as personName.
                        if (tname.Length > 10)
                        {
                            tname = tname.Substring(0, 10);
                        }

                        Shared.Log.Debug("Number does not exists, insert employee");
                        // New employees get the API code both as a number and as text, plus the
                        // full name, sex, birth date and active flag. All other arguments are
                        // fixed values such as Oids ids, empty strings, zeros, DateTime.Now or
                        // fixed early and late dates. The holiday and extra-hour flags come from
                        // the global parameters.
                        TimeTrackLogic.Logic.DbMethods.AddOrUpdateEmployee(Convert.ToInt32(idPerson),
                                personName,
                                sex,
                                0,
                                birth,
                                Oids.oidDepartment,
                                "",
                                "",
                                DateTime.Now,
                                Oids.oidCity,
                                "",
                                Oids.oidCountry,
                                DateTime.Now,
                                Oids.oidNationality,
                                "",
                                "",
                                "",
                                Oids.oidCity,
                                Oids.oidCountry,
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                actemployee,
                                "",
                                "-1",
                                true,
                                Oids.oidProfile,
                                "",
                                Oids.oidAcademicDegree,
                                "",
                                tname,
                                0,
                                "",
                                idPerson,
                                "",
                                0,
                                0,
                                "",
                                "",
                                0,
                                0,
                                0,
                                "",
                                0,
                                "0",
                                0,
                                "",
                                "",
                                "",
                                Oids.oidCity,
                                TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays,
                                DateTime.Now,
                                "",
                                "",
                                TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreExtraHours,
                                false,
                                0,
                                0,
                                0,
                                false,
                                false,
                                "",
                                true,
                                true,
                                "",
                                Oids.oidCostCenter, "", "", "", "", "", new DateTime(1900, 01, 01), new DateTime(1900, 01, 01), new DateTime(2100, 12, 31), new DateTime(2100, 12, 31),
                                false, false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false, false, true, "", true, true);
                    }

                    }
                    catch (Exception exRow)
                    {
                        // Per-row failures reach only the log; the user still sees the success
                        // alert afterwards.
                        Shared.Log.Error("", exRow);
                    }
                }
            }
            catch (Exception ert)
            {
                // The audit and the success alert below run even after an error caught here.
                Shared.Log.Error("", ert);
            }

            /* Adicionar o registo de auditoria*/
            string Table = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesEticadataBD", "PT"), codeimport, time.track.logic.Shared.Rm_GetString("CezanneHRapi", "PT"));
            string Table_ing = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesEticadataBD", "EN"), codeimport, time.track.logic.Shared.Rm_GetString("CezanneHRapi", "EN"));
            string Table_fr = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesEticadataBD", "FR"), codeimport, time.track.logic.Shared.Rm_GetString("CezanneHRapi", "FR"));
            string Table_es = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesEticadataBD", "ES"), codeimport, time.track.logic.Shared.Rm_GetString("CezanneHRapi", "ES"));
            // One create audit is written whatever happened to the rows, with codeimport listing
            // every code that was attempted.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, Table, Table_ing, Table_fr, Table_es, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ProcessImportCompleted, "Success", "");
        }

    }
}
