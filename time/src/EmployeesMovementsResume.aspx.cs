/*
 * Shows an employee's expected and effective hours for each day of a chosen month. Page_Load sends
 * the user to login if no logic object is present, binds the department tree and localizes the
 * literals. On the first request it also writes an audit entry and an activity log and fills the
 * year and month combos; on later requests it rebinds the grid from the inherited
 * dtEmployeesMovementsResume table. ButtonConsult_Click builds that table one day at a time and
 * stores it. ButtonEdit_Click turns the selected grid row into a redirect to the employee's
 * movements page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;   
using time.track.logic;


public partial class Employees_EmployeesMovementsResume : BasePage
{
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel6;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxLabel ASPxLabelYear;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxYear;
    protected DevExpress.Web.ASPxLabel ASPxLabel5;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxFunc;
    protected DevExpress.Web.ASPxLabel ASPxLabelMonth;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxMonth;
    protected DevExpress.Web.ASPxButton ASPxButtonConsult;
    protected DevExpress.Web.ASPxTextBox ASPxTextBox1;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.Button ButtonEdit;

    public MasterPage Master
    {
        get
        {
            return (MasterPage)base.Master;
        }
    }
      

    /// <summary>
    /// Not a designer field: it is looked up inside the ddNodes template on each request, because a
    /// field's value does not survive between requests.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
    /// <summary>
    /// Page_Load
    /// Control de la carga de la página
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // A null logic object means the session is gone, so the user is sent to login with the
        // current path and the rest of the page is skipped.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // The tree is bound on every request, before the first-load branch, so it also has data on
        // callbacks and postbacks.
        if (TreeDeps == null) TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {  
            // Expanding the tree, auditing and filling the combos happen only on the first load,
            // so the user's choices are not reset on later requests.
            TreeDeps.ExpandAll();
            //grabamos acceso en auditoría
            string pt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("SeeSummaryOfHours", "PT"));
            string en = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("SeeSummaryOfHours", "EN"));
            string fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("SeeSummaryOfHours", "FR"));
            string es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("SeeSummaryOfHours", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, loggedIdUser, "Portal");


            //aquí no pongo función porque sólo tiene vista
            //se guarda log de actividad
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            LoadInitialData();
        }
        else
        {
            // The table stays null until a consult has run; rebinding it here gives grid paging
            // and grouping on postbacks the same rows.
            if (dtEmployeesMovementsResume != null)
            {
                ASPxGridView1.DataSource = dtEmployeesMovementsResume;
                ASPxGridView1.DataBind();
            }
        }        
    }


    /// <summary>
    /// loadLanguageResources
    /// Método que carga los ficheros de lenguaje y traduce los literales de la página
    /// </summary>
    private void loadLanguageResources()
    {
        //Dictionaries
        Label28.Text = time.track.logic.Resources.Localization.Resx.SeeSummaryOfHours;

        ASPxLabel6.Text = time.track.logic.Resources.Localization.Resx.Department + ":";
        ASPxLabelYear.Text = time.track.logic.Resources.Localization.Resx.Year + ":";
        ASPxLabel5.Text = time.track.logic.Resources.Localization.Resx.Employee + ":";
        ASPxLabelMonth.Text = time.track.logic.Resources.Localization.Resx.Month + ":";
        ASPxButtonConsult.Text = time.track.logic.Resources.Localization.Resx.Consult;

        //Grid
        ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
        ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.NoDataForPages;
        ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = time.track.logic.Resources.Localization.Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Pages02Days;
        ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;

        ButtonEdit.Text = time.track.logic.Resources.Localization.Resx.Analyze;

        // Captions are matched by column Name. The cast expects every column to be a
        // GridViewDataTextColumn, and any other column type throws InvalidCastException.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("day"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Day;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("totHoursScales"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.ExpectedHours;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nHorasEfe"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.EffectiveHours;
            }
        }

       
    }

    private void LoadInitialData()
    {
        ASPxComboBoxYear.Items.Clear();

        ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
        // This selects the item at index 10, so Parameters.Years must hold at least 11 entries.
        ASPxComboBoxYear.SelectedIndex = 10;

        ASPxComboBoxMonth.Items.Clear();
        ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
        // Month items are zero-based: March (3) selects index 2. The click handlers add 1 back.
        ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
    }

    protected void ButtonEdit_Click(object sender, System.EventArgs e)
    {
        // The text box holds the selected row index, where -1 means none; text that is not numeric
        // makes Convert.ToInt32 throw.
        int selRow = Convert.ToInt32(ASPxTextBox1.Text);
        if (selRow == -1)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustHaveASelectedDay, "Warning", "");
        }
        else
        {
            //redirect
            DataRow myRow = ASPxGridView1.GetDataRow(selRow);
            int year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value);
            int month = ASPxComboBoxMonth.SelectedIndex + 1;
            // The day comes from the row, and year and month from the combos; an invalid
            // combination makes the DateTime constructor throw.
            int day = Convert.ToInt32(myRow["day"]);
            string myName = ASPxComboBoxFunc.SelectedItem.Value.ToString();
            DateTime fecha = new DateTime(year, month, day);
            // The date and the employee are kept in inherited members, because the query string
            // carries only emp, month, year and an idService of 0, not the day.
            this.dataMovTotalHours = fecha;
            this.idEmpResHours = myName;
            int idService = 0;
            this.Page.Response.Redirect("../Employees/EmployeeMovements.aspx?emp=" + myName + "&month=" + month + "&year=" + year + "&idService=" + idService + " ");
        }
    }

    protected void ButtonConsult_Click(object sender, System.EventArgs e)
    {
        DataTable dtEmpHoras = CreateTable();

        // With no employee selected the method returns, and the grid keeps its previous data.
        if (ASPxComboBoxFunc.SelectedItem == null)
        {
            return;
        }
        
        string idEmp = ASPxComboBoxFunc.SelectedItem.Value.ToString();
        int year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value);
        int month = Convert.ToInt32(ASPxComboBoxMonth.SelectedIndex+1);

        //vamos sumando por dias
        DateTime FirstDate = new DateTime(year, month, 1);
        DateTime Last = FirstDate.AddMonths(1);
        Last = Last.AddDays(-1);

        DateTime fd = FirstDate;

        // ld is fd's last second (23:59:59), so each call covers exactly one day; both ends move
        // by one day each pass.
        DateTime ld = FirstDate;
        ld = ld.AddDays(1);
        ld = ld.AddSeconds(-1);

        int nday = 0;
        int dayd = 0;
        for (nday = 0; nday <= (Last.Day - FirstDate.Day); nday++)
        {
            string hoursScale = "00:00";
            string effective = "00:00";
            // The database is queried once per day of the month; only the first returned row is
            // used.
            DataTable dt1Weeks = TimeTrackLogic.Logic.DbMethods.GetWorkResume(fd, ld, idEmp, "", false, false, false, false, false, false);
            if ((dt1Weeks != null) && dt1Weeks.Rows.Count > 0)
            {
                // The stored values are read as DateTime, and only their time of day is shown.
                DateTime dhoras = Convert.ToDateTime(dt1Weeks.Rows[0]["minWorkHours"]);
                hoursScale = dhoras.ToString("HH:mm");

                dhoras = Convert.ToDateTime(dt1Weeks.Rows[0]["efectiveWorkHours"]);
                DateTime dextra = Convert.ToDateTime(dt1Weeks.Rows[0]["extraHours"]);
                // Extra hours are added onto effective hours: 07:30 plus 01:45 gives 09:15. HH:mm
                // shows only the time of day, so a total of 24 hours or more shows as the
                // remainder (20:00 plus 05:00 shows 01:00).
                dhoras = dhoras.AddHours(dextra.Hour);
                dhoras = dhoras.AddMinutes(dextra.Minute);
                effective = dhoras.ToString("HH:mm");
            }

            dayd = fd.Day;
            // The row values follow CreateTable's column order: id, day, expected, effective. Days
            // with no data keep 00:00.
            dtEmpHoras.Rows.Add(nday, dayd, hoursScale, effective);

            fd = fd.AddDays(1);
            ld = ld.AddDays(1);
        }

        // The table is stored so that Page_Load can rebind the grid on later postbacks.
        dtEmployeesMovementsResume = dtEmpHoras;
        ASPxGridView1.DataSource = dtEmpHoras;
        ASPxGridView1.DataBind();

        
    }

    //crea tabla
    private DataTable CreateTable()
    {
        // The "day", "totHoursScales" and "nHorasEfe" names must match the grid column names used
        // for captions, and ButtonEdit_Click reads "day".
        DataTable dt = new DataTable
        {
            Columns = 
            {
                { "id", typeof (int) },
                { "day", typeof (int) },
                { "totHoursScales", typeof (string) },
                { "nHorasEfe", typeof (string) },
            }
        };

        return dt;
    }
}
