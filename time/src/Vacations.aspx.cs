/*
 * Serves the vacation settings page. Each request checks the session and a function id, sets the
 * captions in the chosen language, re-applies the colour previews and rebinds the years-of-service
 * grid from dtVacations. Only the first GET fills the colour combos, loads the stored parameters
 * and writes a view audit; LoadAllAuxiliarItems must run before loadData. The save handler builds
 * a changed-fields audit in PT, EN, FR and ES, then saves the edited copy of ParametersDto and
 * reloads the parameters. The add, edit and delete handlers write audits first, then change the
 * table through DbMethods and call loadData. The row-created handler picks one yes or no image for
 * each per-month flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using time.track.logic.Resources.Localization;
using time.track.logic;
using DevExpress.Web;
using time.track.utils;
using time.track.logic.Dtos;
using System.Drawing;
using Shared = time.track.logic.Shared;
using time.track.utils.Shared;

/// <summary>
/// The class is not partial, so TimeTrackLogic, UserFunctions, ShowAlertBox, HomeUrl, loggedIdUser,
/// dtVacations and dtColors, which it uses without declaring, come through BasePage's inheritance
/// chain. The page class keeps no state of its own between requests. A new instance is built for
/// each request, so any field set during one request is gone on the next. Only control state and
/// what BasePage keeps carry over.
/// </summary>
public class Vacations : BasePage
{
    /// <summary>
    /// These control fields are declared here by hand. ASP.NET assigns each one by matching the
    /// field name to a control ID in the markup. A renamed field with no matching ID stays null,
    /// and the first line that uses it throws.
    /// </summary>
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

    /// <summary>
    /// This list is filled only by LoadAllAuxiliarItems, which runs on the first GET. Because the
    /// page instance is new on each request, the list is null on every postback and callback.
    /// Nothing else in the class reads it after the colour table is built.
    /// </summary>
    private List<string> colors;

    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    /// <summary>
    /// The spin edit shows ParametersDto.VacationsDays. ButtonSave_Click reads it back through
    /// Convert.ToInt32, so its Value must stay numeric for the save to complete.
    /// </summary>
    protected DevExpress.Web.ASPxLabel ASPxLabelNumberDays;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditNumberDays;
    protected DevExpress.Web.ASPxLabel ASPxLabelBreakStart;
    /// <summary>
    /// This text box holds ParametersDto.VacationsCode; its label carries the CodeForExport
    /// caption. The save compares its Text to the stored code as plain strings.
    /// </summary>
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxBreakStart;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxMarkVacations;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxDeleteDay;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxAllowEmployeesMark;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxDontAllowCancelApprovedVacations;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxDifferentColorsWhenMovements;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxAlertsWhenMovements;
    protected DevExpress.Web.ASPxLabel ASPxLabelBackColor;
    /// <summary>
    /// Four colour combos share one bound list of names. For each combo, the selected item's text
    /// drives the preview BackColor, and ButtonSave_Click saves that BackColor, not the text.
    /// </summary>
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxColor;
    protected DevExpress.Web.ASPxLabel ASPxLabelTextColor;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxTextColor;
    protected DevExpress.Web.ASPxLabel ASPxLabelBackColorWhenMovements;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxColorWhenMovements;
    protected DevExpress.Web.ASPxLabel ASPxLabelTextColorWhenMovements;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxTextColorWhenMovements;
    protected DevExpress.Web.ASPxButton ButtonSave;
    protected System.Web.UI.WebControls.Label Label3;
    /// <summary>
    /// The initial year, final year and days-to-add spin edits, with ASPxCheckBox1 and
    /// ASPxCheckBox2, make up one years-of-service row. The add and edit handlers send them to
    /// DbMethods in that order.
    /// </summary>
    protected DevExpress.Web.ASPxLabel ASPxLabelYearInitial;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditYearInitial;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBox1;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBox2;
    protected DevExpress.Web.ASPxLabel ASPxLabelYearFinal;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditYearFinal;
    protected DevExpress.Web.ASPxLabel ASPxLabelDaysToAdd;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditDaysToAdd;
    /// <summary>
    /// ASPxButton1 adds a row, ASPxButton2 edits the one selected row and ASPxButton9 deletes every
    /// selected row; loadLanguageResources gives them the Add, Edit and Delete captions.
    /// </summary>
    protected DevExpress.Web.ASPxButton ASPxButton1;
    protected DevExpress.Web.ASPxButton ASPxButton2;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected DevExpress.Web.ASPxButton ASPxButton9;

    /// <summary>
    /// Hides the base Master property and casts base.Master to MasterPage, so callers reach that
    /// type's members with no cast of their own. If the page's master is of another type, the cast
    /// throws InvalidCastException on the first read.
    /// </summary>
    public new MasterPage Master
    {
        get
        {
            return (MasterPage)base.Master;
        }
    }

    protected override void OnInit(EventArgs e)
    {
        // Page_Load is attached here, before base.OnInit runs. The Load event is raised after
        // Init, so the handler is always in place before Load fires.
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // The session check comes first: every later step reads TimeTrackLogic. Without it, an
        // expired session would throw instead of going back to the login page.
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // Runs before the access check, so the denial alert below reads Resx only after
        // setLanguageFromSelect has chosen the language. It also runs on every postback, because
        // the captions set here are not restored from the markup.
        loadLanguageResources();

        // Access is granted by a function id in the user's list. On failure the page shows the
        // alert and stops before any data is loaded or audited.
        if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b336"))
        {
            // HomeUrl is passed as the third argument, where the other alerts on this page pass
            // string.Empty. The return keeps the colour previews, the grid rebind and all data
            // loading from running for a user without the function.
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", this.HomeUrl);
            return;
        }
        // Runs only on the first GET. Callbacks and postbacks keep the control state, so reloading
        // here would overwrite the user's edits before the click handlers read them. The view
        // audit is written once per visit for the same reason.
        if (!IsCallback && !IsPostBack)
        {
            // Must run before loadData. That method selects the stored colours among the items
            // this binds to each combo.
            LoadAllAuxiliarItems();
            loadData();
            // Each text formats the ViewPage template with the Vacations page name in one
            // language. The four texts go into a single action-type audit record. That record
            // names loggedIdUser, where the save, add, edit and delete handlers name
            // Parameters.UserAutentication.IdUser.
            string TextAuditoriaPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Vacations", "PT"));
            string TextAuditoriaEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Vacations", "EN"));
            string TextAuditoriaFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Vacations", "FR"));
            string TextAuditoriaES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Vacations", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, TextAuditoriaPT, TextAuditoriaEN, TextAuditoriaFR, TextAuditoriaES, loggedIdUser, "Portal");
        }

        // The preview colour is applied again on every request from the selected item's text.
        // ButtonSave_Click reads the colour back from BackColor, not from the text, so this must
        // run before the click handler. Page_Load always runs before postback events.
        if (ASPxComboBoxColor.SelectedItem != null)
        {
            // Color.FromName turns the item text into the preview colour. For example, a selected
            // "LightBlue" gives Color.LightBlue, and ButtonSave_Click later turns it back into
            // "LightBlue" with ToHtml. On the first GET this overwrites the preview loadData just
            // set, using the item loadData selected.
            ASPxComboBoxColor.BackColor = Color.FromName(ASPxComboBoxColor.SelectedItem.Text);
        }

        if (ASPxComboBoxTextColor.SelectedItem != null)
        {
            ASPxComboBoxTextColor.BackColor = Color.FromName(ASPxComboBoxTextColor.SelectedItem.Text);
        }

        if (ASPxComboBoxColorWhenMovements.SelectedItem != null)
        {
            ASPxComboBoxColorWhenMovements.BackColor = Color.FromName(ASPxComboBoxColorWhenMovements.SelectedItem.Text);
        }

        if (ASPxComboBoxTextColorWhenMovements.SelectedItem != null)
        {
            ASPxComboBoxTextColorWhenMovements.BackColor = Color.FromName(ASPxComboBoxTextColorWhenMovements.SelectedItem.Text);
        }

        // The grid is bound again on each postback when a table is held. Without this,
        // GetSelectedFieldValues in the edit and delete handlers would have no rows to read from.
        if (dtVacations != null)
        {
            // The grid is given the table kept from the last loadData, not read again from the
            // database. On a postback it shows the rows as they were when that table was loaded,
            // until a handler calls loadData.
            ASPxGridView1.DataSource = dtVacations;
            ASPxGridView1.DataBind();
        }
    }

    /// <summary>
    /// Fills the grid and every parameter control from the current ParametersDto. The add, edit and
    /// delete handlers call it again so the grid shows the changed table.
    /// </summary>
    private void loadData()
    {
        // The result is kept in dtVacations, so that Page_Load can rebind the same table on later
        // postbacks without querying again.
        dtVacations = TimeTrackLogic.Logic.DbMethods.GetAllVacationsConfiguration();
        ASPxGridView1.DataSource = dtVacations;
        ASPxGridView1.DataBind();

        // VacationsDays is handed to the spin edit as a string. ButtonSave_Click later compares
        // Value.ToString() against VacationsDays.ToString(), so an untouched value such as 22
        // reads back as "22" and is not audited.
        ASPxSpinEditNumberDays.Value = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsDays.ToString();
        ASPxTextBoxBreakStart.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode;
        // Each checkbox is set straight from its ParametersDto flag. The save handler compares
        // each box against the same flag to decide whether the change goes into the audit text.
        ASPxCheckBoxDeleteDay.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.DiscountVacationsIfWork;
        ASPxCheckBoxMarkVacations.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsWithoutSchedule;

        ASPxCheckBoxAllowEmployeesMark.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.AllowEmployeesChangeBackVacations;

        ASPxCheckBoxDontAllowCancelApprovedVacations.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.DontAllowCancelApprovedVacations;

        //Cores
        ASPxCheckBoxDifferentColorsWhenMovements.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsDifferentColorsWhenMovements;
        ASPxCheckBoxAlertsWhenMovements.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsAlertsWhenMovements;
        // A DBNull colour falls back to White for backgrounds and Yellow for text. FromHtml
        // accepts both colour names and #RRGGBB strings, so stored values of either form give a
        // preview.
        string NameColor1 = Convert.IsDBNull(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColor) ? "White" : Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColor);
        Color PreviewColor1 = System.Drawing.ColorTranslator.FromHtml(NameColor1);
        ASPxComboBoxColor.BackColor = PreviewColor1;
        // This selects the list item whose text is the stored name, adding one when the list has
        // none.
        ASPxComboBoxColor.SelectedItem = ASPxComboBoxColor.Items.FindByText(NameColor1) ?? ASPxComboBoxColor.Items.Add(NameColor1);
        // Same pattern for the text colour with a Yellow default. For example, a DBNull value
        // gives "Yellow" and the preview Color.Yellow. If the bound list has no "Yellow" item,
        // Items.Add appends one to this combo alone and selects it.
        string NameColor2 = Convert.IsDBNull(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColor) ? "Yellow" : Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColor);
        Color PreviewColor2 = System.Drawing.ColorTranslator.FromHtml(NameColor2);
        ASPxComboBoxTextColor.BackColor = PreviewColor2;
        ASPxComboBoxTextColor.SelectedItem = ASPxComboBoxTextColor.Items.FindByText(NameColor2) ?? ASPxComboBoxTextColor.Items.Add(NameColor2);

        //Cores
        string NameColor3 = Convert.IsDBNull(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColorWhenMovements) ? "White" : Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColorWhenMovements);
        Color PreviewColor3 = System.Drawing.ColorTranslator.FromHtml(NameColor3);
        ASPxComboBoxColorWhenMovements.BackColor = PreviewColor3;
        ASPxComboBoxColorWhenMovements.SelectedItem = ASPxComboBoxColorWhenMovements.Items.FindByText(NameColor3) ?? ASPxComboBoxColorWhenMovements.Items.Add(NameColor3);
        string NameColor4 = Convert.IsDBNull(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColorWhenMovements) ? "Yellow" : Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColorWhenMovements);
        Color PreviewColor4 = System.Drawing.ColorTranslator.FromHtml(NameColor4);
        ASPxComboBoxTextColorWhenMovements.BackColor = PreviewColor4;
        ASPxComboBoxTextColorWhenMovements.SelectedItem = ASPxComboBoxTextColorWhenMovements.Items.FindByText(NameColor4) ?? ASPxComboBoxTextColorWhenMovements.Items.Add(NameColor4);
    }

    /// <summary>
    /// Builds one single-column table of colour names and binds it to all four colour combos. Each
    /// combo starts on the first entry.
    /// </summary>
    private void LoadAllAuxiliarItems()
    {
        // Utils.FinalColorList supplies the names. Their order sets the order of every combo's
        // items, and the first one is what each combo selects before loadData picks the stored
        // colour.
        this.colors = Utils.FinalColorList();

        // One table, with the single column "name", serves all four combos. Each DataBind builds
        // that combo's own item list, so an Items.Add in loadData changes only the combo it is
        // called on.
        dtColors = new DataTable();
        dtColors.Columns.Add("name", typeof(string));
        for (int i = 0; i < this.colors.Count; i++)
        {
            // Each list entry becomes one row. With an empty list the table has no rows and each
            // combo binds no items.
            dtColors.Rows.Add(new object[] { this.colors[i].ToString() });
        }

        //Com cor de fundo
        ASPxComboBoxColor.TextField = "name";
        ASPxComboBoxColor.DataSource = dtColors;
        ASPxComboBoxColor.DataBind();
        // Selecting index 0 gives each combo a default. On the first GET loadData runs right after
        // and replaces it with the stored colour.
        ASPxComboBoxColor.SelectedIndex = 0;

        ASPxComboBoxTextColor.TextField = "name";
        ASPxComboBoxTextColor.DataSource = dtColors;
        ASPxComboBoxTextColor.DataBind();
        ASPxComboBoxTextColor.SelectedIndex = 0;

        ASPxComboBoxColorWhenMovements.TextField = "name";
        ASPxComboBoxColorWhenMovements.DataSource = dtColors;
        ASPxComboBoxColorWhenMovements.DataBind();
        ASPxComboBoxColorWhenMovements.SelectedIndex = 0;

        ASPxComboBoxTextColorWhenMovements.TextField = "name";
        ASPxComboBoxTextColorWhenMovements.DataSource = dtColors;
        ASPxComboBoxTextColorWhenMovements.DataBind();
        ASPxComboBoxTextColorWhenMovements.SelectedIndex = 0;
    }

    /// <summary>
    /// Sets every caption from Resx after the language is chosen. It runs on each request because
    /// captions are not set in markup from the user's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // The language must be chosen before any Resx property is read. Every caption below is
        // read in that language.
        setLanguageFromSelect();

        Label28.Text = Resx.Vacations;
        // Labels take the Resx text followed by a colon. Checkbox and button captions are used as
        // Resx gives them.
        ASPxLabelBreakStart.Text = Resx.CodeForExport + ":";
        Label3.Text = Resx.Customization;

        ASPxLabelNumberDays.Text = Resx.NumberOfVacationDays + ":";
        ASPxLabelBackColor.Text = Resx.VacationBackgroundColor + ":";
        ASPxLabelTextColor.Text = Resx.VacationForegroundColor + ":";

        ASPxLabelYearInitial.Text = Resx.InitialWorkYear + ":";
        ASPxLabelYearFinal.Text = Resx.FinalWorkYear + ":";
        ASPxLabelDaysToAdd.Text = Resx.NumberDaysAddRemove + ":";
        // These two captions name the per-month options. The add and edit audit texts use the same
        // resource keys, CountTwoDaysPerMonthOfWork and CountOneDayPerMonthOfWork.
        ASPxCheckBox1.Text = Resx.CountTwoDaysPerMonthOfWork;
        ASPxCheckBox2.Text = Resx.CountOneDayPerMonthOfWork;

        ASPxCheckBoxMarkVacations.Text = Resx.MarkAHolidayForEveryDayTicked;
        ASPxCheckBoxDeleteDay.Text = Resx.DeleteVacationDayIfEmployeeMakesAppointments;
        ASPxCheckBoxAllowEmployeesMark.Text = Resx.PermissionVacEmployees;


        ASPxButton1.Text = Resx.Add;
        ASPxButton2.Text = Resx.Edit;
        ASPxButton9.Text = Resx.Delete;
        ButtonSave.Text = Resx.Save;

        //Cores
        ASPxCheckBoxDifferentColorsWhenMovements.Text = Resx.DifferentColorsWhenMovements;
        ASPxCheckBoxAlertsWhenMovements.Text = Resx.AlertsWhenMovements;

        ASPxLabelBackColorWhenMovements.Text = Resx.BackColorWhenMovements + ":";
        ASPxLabelTextColorWhenMovements.Text = Resx.TextColorWhenMovements + ":";


        // The grid's pager, group panel, empty-row text and detail image text are set on every
        // request, together with the page captions.
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
        ASPxGridView1.Images.DetailCollapsedButton.AlternateText = Resx.SeeDetails;

        // Grid captions are matched by the column's Name, not its index. Renaming a column in
        // markup without changing it here leaves its caption untranslated. Only
        // GridViewDataTextColumn columns are checked.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            // The check compares the exact runtime type name. A column of a class derived from
            // GridViewDataTextColumn has another name and is skipped, as are checkbox and template
            // columns.
            if (ASPxGridView1.Columns[i].GetType().Name.ToString().Equals("GridViewDataTextColumn"))
            {
                // Each column is tested against all five names in turn. A Name matching none of
                // them, or an empty Name, keeps the caption from the markup.
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("firstYear"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.YearBegin;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("lastYear"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.YearEnd;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("numberDaysToAdd"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.NumberDaysAddRemove;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("twoDayForEachMonthOfWork"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.TwoDaysPerMonth;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("oneDayForEachMonthOfWork"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.OneDayPerMonth;
                }
            }
        }


        // The order of caption assignments does not matter. This one is set after the grid loop
        // and reads from the same Resx.
        ASPxCheckBoxDontAllowCancelApprovedVacations.Text = Resx.DoNotAllowEmployeesToCancelApprovedVacations;
    }

    /// <summary>
    /// Saves the general vacation parameters. The colours come from each combo's BackColor,
    /// converted with ToHtml. Known colours come back as names, e.g. Color.White gives "White";
    /// others come back as "#RRGGBB".
    /// </summary>
    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        // The colour values are taken before the parameters check below. For example, a BackColor
        // of Color.White gives "White", and a colour built from ARGB values gives its "#RRGGBB"
        // hex form.
        string NameColor1 = ColorTranslator.ToHtml(ASPxComboBoxColor.BackColor);
        string NameColor2 = ColorTranslator.ToHtml(ASPxComboBoxTextColor.BackColor);

        //Cores
        string NameColor3 = ColorTranslator.ToHtml(ASPxComboBoxColorWhenMovements.BackColor);
        string NameColor4 = ColorTranslator.ToHtml(ASPxComboBoxTextColorWhenMovements.BackColor);

        // When no parameters row is loaded, nothing is audited or saved and an error alert is
        // shown instead.
        if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Parameters != null)
        {

            //--------------auditsstart------------

            string addMoreInfoPT = "";
            // The language code picks which translation Rm_GetString returns for both the
            // ChangedField template and the field name.
            string langPT = "PT";

            // The audit compares the form against ParametersDto before the save replaces it, so
            // these blocks must stay ahead of SaveParameters. Only changed fields are listed, each
            // formatted by the ChangedField template as name, old value and new value.
            if (ASPxSpinEditNumberDays.Value.ToString() != TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsDays.ToString())
            {
                // For example, a stored VacationsDays of 22 and a spin value of 25 differ as "22"
                // and "25". One ChangedField entry is appended with the NumberOfVacationDays name,
                // old value "22" and new value "25".
                addMoreInfoPT = addMoreInfoPT + string.Format(Shared.Rm_GetString("ChangedField", langPT), Shared.Rm_GetString("NumberOfVacationDays", langPT), TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsDays.ToString(), ASPxSpinEditNumberDays.Value.ToString());
            }

            // Booleans are compared directly but printed with ToString. A flag that goes from
            // false to true is logged with old "False" and new "True".
            if (ASPxCheckBoxDeleteDay.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.DiscountVacationsIfWork)
            {
                addMoreInfoPT = addMoreInfoPT + string.Format(Shared.Rm_GetString("ChangedField", langPT), Shared.Rm_GetString("DeleteVacationDayIfEmployeeMakesAppointments", langPT), TimeTrackLogic.Logic.Parameters.ParametersDto.DiscountVacationsIfWork.ToString(), ASPxCheckBoxDeleteDay.Checked.ToString());
            }

            if (ASPxCheckBoxMarkVacations.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsWithoutSchedule)
            {
                addMoreInfoPT = addMoreInfoPT + string.Format(Shared.Rm_GetString("ChangedField", langPT), Shared.Rm_GetString("MarkAHolidayForEveryDayTicked", langPT), TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsWithoutSchedule.ToString(), ASPxCheckBoxMarkVacations.Checked.ToString());
            }

            // A null SelectedItem skips the colour comparison, so that field is left out of the
            // audit text. The saved value still comes from BackColor.
            if (ASPxComboBoxColor.SelectedItem != null && ASPxComboBoxColor.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColor))
            {
                addMoreInfoPT = addMoreInfoPT + string.Format(Shared.Rm_GetString("ChangedField", langPT), Shared.Rm_GetString("VacationBackgroundColor", langPT), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColor), ASPxComboBoxColor.SelectedItem.Text);
            }

            if (ASPxComboBoxTextColor.SelectedItem != null && ASPxComboBoxTextColor.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColor))
            {
                addMoreInfoPT = addMoreInfoPT + string.Format(Shared.Rm_GetString("ChangedField", langPT), Shared.Rm_GetString("VacationForegroundColor", langPT), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColor), ASPxComboBoxTextColor.SelectedItem.Text);
            }

            // The export code is compared as plain, case-sensitive text. A change only in letter
            // case, such as "ab" to "AB", is logged.
            if (ASPxTextBoxBreakStart.Text != TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode)
            {
                addMoreInfoPT = addMoreInfoPT + string.Format(Shared.Rm_GetString("ChangedField", langPT), Shared.Rm_GetString("CodeForExport", langPT), TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode, ASPxTextBoxBreakStart.Text);
            }

            if (ASPxCheckBoxAllowEmployeesMark.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.AllowEmployeesChangeBackVacations)
            {
                addMoreInfoPT = addMoreInfoPT + string.Format(Shared.Rm_GetString("ChangedField", langPT), Shared.Rm_GetString("PermissionVacEmployees", langPT), TimeTrackLogic.Logic.Parameters.ParametersDto.AllowEmployeesChangeBackVacations.ToString(), ASPxCheckBoxAllowEmployeesMark.Checked.ToString());
            }

            //Cores
            if (ASPxComboBoxColorWhenMovements.SelectedItem != null && ASPxComboBoxColorWhenMovements.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColorWhenMovements))
            {
                addMoreInfoPT = addMoreInfoPT + string.Format(Shared.Rm_GetString("ChangedField", langPT), Shared.Rm_GetString("BackColorWhenMovements", langPT), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColorWhenMovements), ASPxComboBoxColorWhenMovements.SelectedItem.Text);
            }

            if (ASPxComboBoxTextColorWhenMovements.SelectedItem != null && ASPxComboBoxTextColorWhenMovements.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColorWhenMovements))
            {
                addMoreInfoPT = addMoreInfoPT + string.Format(Shared.Rm_GetString("ChangedField", langPT), Shared.Rm_GetString("TextColorWhenMovements", langPT), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColorWhenMovements), ASPxComboBoxTextColorWhenMovements.SelectedItem.Text);
            }

            if (ASPxCheckBoxDontAllowCancelApprovedVacations.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.DontAllowCancelApprovedVacations)
            {
                addMoreInfoPT = addMoreInfoPT + string.Format(Shared.Rm_GetString("ChangedField", langPT), Shared.Rm_GetString("DoNotAllowEmployeesToCancelApprovedVacations", langPT), TimeTrackLogic.Logic.Parameters.ParametersDto.DontAllowCancelApprovedVacations.ToString(), ASPxCheckBoxDontAllowCancelApprovedVacations.Checked.ToString());
            }

            // The header text is followed by a space and the collected entries. With no changes,
            // the text is the header and a trailing space.
            string TextAuditoriaPT = string.Format(Shared.Rm_GetString("VacationsConfigurationsChanged", langPT) + " {0}", addMoreInfoPT);




            // The same comparisons are repeated once per audit language: PT, EN, FR and ES. A new
            // field must be added to all four blocks and to the newParams assignments.
            string addMoreInfoEN = "";
            string langEN = "EN";

            if (ASPxSpinEditNumberDays.Value.ToString() != TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsDays.ToString())
            {
                addMoreInfoEN = addMoreInfoEN + string.Format(Shared.Rm_GetString("ChangedField", langEN), Shared.Rm_GetString("NumberOfVacationDays", langEN), TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsDays.ToString(), ASPxSpinEditNumberDays.Value.ToString());
            }

            if (ASPxCheckBoxDeleteDay.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.DiscountVacationsIfWork)
            {
                addMoreInfoEN = addMoreInfoEN + string.Format(Shared.Rm_GetString("ChangedField", langEN), Shared.Rm_GetString("DeleteVacationDayIfEmployeeMakesAppointments", langEN), TimeTrackLogic.Logic.Parameters.ParametersDto.DiscountVacationsIfWork.ToString(), ASPxCheckBoxDeleteDay.Checked.ToString());
            }

            if (ASPxCheckBoxMarkVacations.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsWithoutSchedule)
            {
                addMoreInfoEN = addMoreInfoEN + string.Format(Shared.Rm_GetString("ChangedField", langEN), Shared.Rm_GetString("MarkAHolidayForEveryDayTicked", langEN), TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsWithoutSchedule.ToString(), ASPxCheckBoxMarkVacations.Checked.ToString());
            }

            if (ASPxComboBoxColor.SelectedItem != null && ASPxComboBoxColor.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColor))
            {
                addMoreInfoEN = addMoreInfoEN + string.Format(Shared.Rm_GetString("ChangedField", langEN), Shared.Rm_GetString("VacationBackgroundColor", langEN), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColor), ASPxComboBoxColor.SelectedItem.Text);
            }

            if (ASPxComboBoxTextColor.SelectedItem != null && ASPxComboBoxTextColor.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColor))
            {
                addMoreInfoEN = addMoreInfoEN + string.Format(Shared.Rm_GetString("ChangedField", langEN), Shared.Rm_GetString("VacationForegroundColor", langEN), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColor), ASPxComboBoxTextColor.SelectedItem.Text);
            }

            if (ASPxTextBoxBreakStart.Text != TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode)
            {
                addMoreInfoEN = addMoreInfoEN + string.Format(Shared.Rm_GetString("ChangedField", langEN), Shared.Rm_GetString("CodeForExport", langEN), TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode, ASPxTextBoxBreakStart.Text);
            }

            if (ASPxCheckBoxAllowEmployeesMark.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.AllowEmployeesChangeBackVacations)
            {
                addMoreInfoEN = addMoreInfoEN + string.Format(Shared.Rm_GetString("ChangedField", langEN), Shared.Rm_GetString("PermissionVacEmployees", langEN), TimeTrackLogic.Logic.Parameters.ParametersDto.AllowEmployeesChangeBackVacations.ToString(), ASPxCheckBoxAllowEmployeesMark.Checked.ToString());
            }

            //Cores
            if (ASPxComboBoxColorWhenMovements.SelectedItem != null && ASPxComboBoxColorWhenMovements.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColorWhenMovements))
            {
                addMoreInfoEN = addMoreInfoEN + string.Format(Shared.Rm_GetString("ChangedField", langEN), Shared.Rm_GetString("BackColorWhenMovements", langEN), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColorWhenMovements), ASPxComboBoxColorWhenMovements.SelectedItem.Text);
            }

            if (ASPxComboBoxTextColorWhenMovements.SelectedItem != null && ASPxComboBoxTextColorWhenMovements.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColorWhenMovements))
            {
                addMoreInfoEN = addMoreInfoEN + string.Format(Shared.Rm_GetString("ChangedField", langEN), Shared.Rm_GetString("TextColorWhenMovements", langEN), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColorWhenMovements), ASPxComboBoxTextColorWhenMovements.SelectedItem.Text);
            }

            if (ASPxCheckBoxDontAllowCancelApprovedVacations.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.DontAllowCancelApprovedVacations)
            {
                addMoreInfoEN = addMoreInfoEN + string.Format(Shared.Rm_GetString("ChangedField", langEN), Shared.Rm_GetString("DoNotAllowEmployeesToCancelApprovedVacations", langEN), TimeTrackLogic.Logic.Parameters.ParametersDto.DontAllowCancelApprovedVacations.ToString(), ASPxCheckBoxDontAllowCancelApprovedVacations.Checked.ToString());
            }

            // The EN block repeats the PT comparisons and field keys exactly, so all four texts
            // list the same changed fields.
            string TextAuditoriaEN = string.Format(Shared.Rm_GetString("VacationsConfigurationsChanged", langEN) + " {0}", addMoreInfoEN);





            // The FR block repeats the same comparisons with the French resources.
            string addMoreInfoFR = "";
            string langFR = "FR";

            if (ASPxSpinEditNumberDays.Value.ToString() != TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsDays.ToString())
            {
                addMoreInfoFR = addMoreInfoFR + string.Format(Shared.Rm_GetString("ChangedField", langFR), Shared.Rm_GetString("NumberOfVacationDays", langFR), TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsDays.ToString(), ASPxSpinEditNumberDays.Value.ToString());
            }

            if (ASPxCheckBoxDeleteDay.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.DiscountVacationsIfWork)
            {
                addMoreInfoFR = addMoreInfoFR + string.Format(Shared.Rm_GetString("ChangedField", langFR), Shared.Rm_GetString("DeleteVacationDayIfEmployeeMakesAppointments", langFR), TimeTrackLogic.Logic.Parameters.ParametersDto.DiscountVacationsIfWork.ToString(), ASPxCheckBoxDeleteDay.Checked.ToString());
            }

            if (ASPxCheckBoxMarkVacations.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsWithoutSchedule)
            {
                addMoreInfoFR = addMoreInfoFR + string.Format(Shared.Rm_GetString("ChangedField", langFR), Shared.Rm_GetString("MarkAHolidayForEveryDayTicked", langFR), TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsWithoutSchedule.ToString(), ASPxCheckBoxMarkVacations.Checked.ToString());
            }

            if (ASPxComboBoxColor.SelectedItem != null && ASPxComboBoxColor.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColor))
            {
                addMoreInfoFR = addMoreInfoFR + string.Format(Shared.Rm_GetString("ChangedField", langFR), Shared.Rm_GetString("VacationBackgroundColor", langFR), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColor), ASPxComboBoxColor.SelectedItem.Text);
            }

            if (ASPxComboBoxTextColor.SelectedItem != null && ASPxComboBoxTextColor.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColor))
            {
                addMoreInfoFR = addMoreInfoFR + string.Format(Shared.Rm_GetString("ChangedField", langFR), Shared.Rm_GetString("VacationForegroundColor", langFR), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColor), ASPxComboBoxTextColor.SelectedItem.Text);
            }

            if (ASPxTextBoxBreakStart.Text != TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode)
            {
                addMoreInfoFR = addMoreInfoFR + string.Format(Shared.Rm_GetString("ChangedField", langFR), Shared.Rm_GetString("CodeForExport", langFR), TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode, ASPxTextBoxBreakStart.Text);
            }

            if (ASPxCheckBoxAllowEmployeesMark.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.AllowEmployeesChangeBackVacations)
            {
                addMoreInfoFR = addMoreInfoFR + string.Format(Shared.Rm_GetString("ChangedField", langFR), Shared.Rm_GetString("PermissionVacEmployees", langFR), TimeTrackLogic.Logic.Parameters.ParametersDto.AllowEmployeesChangeBackVacations.ToString(), ASPxCheckBoxAllowEmployeesMark.Checked.ToString());
            }

            //Cores
            if (ASPxComboBoxColorWhenMovements.SelectedItem != null && ASPxComboBoxColorWhenMovements.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColorWhenMovements))
            {
                addMoreInfoFR = addMoreInfoFR + string.Format(Shared.Rm_GetString("ChangedField", langFR), Shared.Rm_GetString("BackColorWhenMovements", langFR), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColorWhenMovements), ASPxComboBoxColorWhenMovements.SelectedItem.Text);
            }

            if (ASPxComboBoxTextColorWhenMovements.SelectedItem != null && ASPxComboBoxTextColorWhenMovements.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColorWhenMovements))
            {
                addMoreInfoFR = addMoreInfoFR + string.Format(Shared.Rm_GetString("ChangedField", langFR), Shared.Rm_GetString("TextColorWhenMovements", langFR), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColorWhenMovements), ASPxComboBoxTextColorWhenMovements.SelectedItem.Text);
            }

            if (ASPxCheckBoxDontAllowCancelApprovedVacations.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.DontAllowCancelApprovedVacations)
            {
                addMoreInfoFR = addMoreInfoFR + string.Format(Shared.Rm_GetString("ChangedField", langFR), Shared.Rm_GetString("DoNotAllowEmployeesToCancelApprovedVacations", langFR), TimeTrackLogic.Logic.Parameters.ParametersDto.DontAllowCancelApprovedVacations.ToString(), ASPxCheckBoxDontAllowCancelApprovedVacations.Checked.ToString());
            }

            // The FR text follows the same layout as PT and EN: the header, a space, then the
            // changed fields.
            string TextAuditoriaFR = string.Format(Shared.Rm_GetString("VacationsConfigurationsChanged", langFR) + " {0}", addMoreInfoFR);





            // The ES block is the last of the four. All four texts are complete before the single
            // addSystemAudit call below.
            string addMoreInfoES = "";
            string langES = "ES";

            if (ASPxSpinEditNumberDays.Value.ToString() != TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsDays.ToString())
            {
                addMoreInfoES = addMoreInfoES + string.Format(Shared.Rm_GetString("ChangedField", langES), Shared.Rm_GetString("NumberOfVacationDays", langES), TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsDays.ToString(), ASPxSpinEditNumberDays.Value.ToString());
            }

            if (ASPxCheckBoxDeleteDay.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.DiscountVacationsIfWork)
            {
                addMoreInfoES = addMoreInfoES + string.Format(Shared.Rm_GetString("ChangedField", langES), Shared.Rm_GetString("DeleteVacationDayIfEmployeeMakesAppointments", langES), TimeTrackLogic.Logic.Parameters.ParametersDto.DiscountVacationsIfWork.ToString(), ASPxCheckBoxDeleteDay.Checked.ToString());
            }

            if (ASPxCheckBoxMarkVacations.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsWithoutSchedule)
            {
                addMoreInfoES = addMoreInfoES + string.Format(Shared.Rm_GetString("ChangedField", langES), Shared.Rm_GetString("MarkAHolidayForEveryDayTicked", langES), TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsWithoutSchedule.ToString(), ASPxCheckBoxMarkVacations.Checked.ToString());
            }

            if (ASPxComboBoxColor.SelectedItem != null && ASPxComboBoxColor.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColor))
            {
                addMoreInfoES = addMoreInfoES + string.Format(Shared.Rm_GetString("ChangedField", langES), Shared.Rm_GetString("VacationBackgroundColor", langES), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColor), ASPxComboBoxColor.SelectedItem.Text);
            }

            if (ASPxComboBoxTextColor.SelectedItem != null && ASPxComboBoxTextColor.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColor))
            {
                addMoreInfoES = addMoreInfoES + string.Format(Shared.Rm_GetString("ChangedField", langES), Shared.Rm_GetString("VacationForegroundColor", langES), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColor), ASPxComboBoxTextColor.SelectedItem.Text);
            }

            if (ASPxTextBoxBreakStart.Text != TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode)
            {
                addMoreInfoES = addMoreInfoES + string.Format(Shared.Rm_GetString("ChangedField", langES), Shared.Rm_GetString("CodeForExport", langES), TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode, ASPxTextBoxBreakStart.Text);
            }

            if (ASPxCheckBoxAllowEmployeesMark.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.AllowEmployeesChangeBackVacations)
            {
                addMoreInfoES = addMoreInfoES + string.Format(Shared.Rm_GetString("ChangedField", langES), Shared.Rm_GetString("PermissionVacEmployees", langES), TimeTrackLogic.Logic.Parameters.ParametersDto.AllowEmployeesChangeBackVacations.ToString(), ASPxCheckBoxAllowEmployeesMark.Checked.ToString());
            }

            //Cores
            if (ASPxComboBoxColorWhenMovements.SelectedItem != null && ASPxComboBoxColorWhenMovements.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColorWhenMovements))
            {
                addMoreInfoES = addMoreInfoES + string.Format(Shared.Rm_GetString("ChangedField", langES), Shared.Rm_GetString("BackColorWhenMovements", langES), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColorWhenMovements), ASPxComboBoxColorWhenMovements.SelectedItem.Text);
            }

            if (ASPxComboBoxTextColorWhenMovements.SelectedItem != null && ASPxComboBoxTextColorWhenMovements.SelectedItem.Text != Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColorWhenMovements))
            {
                addMoreInfoES = addMoreInfoES + string.Format(Shared.Rm_GetString("ChangedField", langES), Shared.Rm_GetString("TextColorWhenMovements", langES), Convert.ToString(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColorWhenMovements), ASPxComboBoxTextColorWhenMovements.SelectedItem.Text);
            }

            if (ASPxCheckBoxDontAllowCancelApprovedVacations.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.DontAllowCancelApprovedVacations)
            {
                addMoreInfoES = addMoreInfoES + string.Format(Shared.Rm_GetString("ChangedField", langES), Shared.Rm_GetString("DoNotAllowEmployeesToCancelApprovedVacations", langES), TimeTrackLogic.Logic.Parameters.ParametersDto.DontAllowCancelApprovedVacations.ToString(), ASPxCheckBoxDontAllowCancelApprovedVacations.Checked.ToString());
            }

            // The Spanish text ends the set. Its order among the addSystemAudit arguments is PT,
            // EN, FR, ES.
            string TextAuditoriaES = string.Format(Shared.Rm_GetString("VacationsConfigurationsChanged", langES) + " {0}", addMoreInfoES);

            // One audit record carries all four language texts. It is written even when no field
            // differs; in that case only the VacationsConfigurationsChanged header is logged.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, TextAuditoriaPT, TextAuditoriaEN, TextAuditoriaFR, TextAuditoriaES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            //-------------auditsend-------------

            ParametersDto newParams = SharedUtils.DeepCopy<ParametersDto>(TimeTrackLogic.Logic.Parameters.ParametersDto);

            // Convert.ToInt32 on the spin value throws if the value is not numeric, which would
            // end the save after the audit is written.
            newParams.VacationsDays = Convert.ToInt32(ASPxSpinEditNumberDays.Value);
            // Checkbox flags are saved as they stand. The two movement flags, set further down,
            // are saved in the same way.
            newParams.DiscountVacationsIfWork = ASPxCheckBoxDeleteDay.Checked;
            newParams.VacationsWithoutSchedule = ASPxCheckBoxMarkVacations.Checked;
            // NameColor2 came from the text colour combo and NameColor1 from the background combo.
            // Swapping them would save the text colour as the background.
            newParams.VacationsTextColor = NameColor2;
            newParams.VacationsBackColor = NameColor1;
            newParams.VacationsCode = ASPxTextBoxBreakStart.Text;
            newParams.AllowEmployeesChangeBackVacations = ASPxCheckBoxAllowEmployeesMark.Checked;

            //Cores
            newParams.VacationsDifferentColorsWhenMovements = ASPxCheckBoxDifferentColorsWhenMovements.Checked;
            newParams.VacationsAlertsWhenMovements = ASPxCheckBoxAlertsWhenMovements.Checked;

            // The same swap warning applies to the movement pair: NameColor4 is the text colour
            // and NameColor3 the background.
            newParams.VacationsTextColorWhenMovements = NameColor4;
            newParams.VacationsBackColorWhenMovements = NameColor3;
            newParams.DontAllowCancelApprovedVacations = ASPxCheckBoxDontAllowCancelApprovedVacations.Checked;

            // SaveParameters receives the current ParametersDto first and the edited copy second.
            TimeTrackLogic.Logic.Parameters.SaveParameters(TimeTrackLogic.Logic.Parameters.ParametersDto, newParams);
            // Parameters are loaded again so ParametersDto and the next loadData reflect what was
            // saved.
            TimeTrackLogic.Logic.LoadParameters(TimeTrackLogic.PicturesPath);
            // string.Empty as the third argument means the alert names no target URL, unlike the
            // access-denied alert in Page_Load.
            ShowAlertBox(Resx.DataChangesWithSuccess, "Success", string.Empty);
            return;
        }

        // This line runs only when the parameters check fails, because the success path returns
        // above it.
        ShowAlertBox(Resx.ErrorSelectingAvailableParametersInDatabase, "Error", string.Empty);
    }

    /// <summary>
    /// These two handlers keep the two per-month options mutually exclusive. Checking one clears
    /// the other; both may be left unchecked.
    /// </summary>
    protected void ASPxCheckBox1_CheckedChanged(object sender, EventArgs e)
    {
        // Only a change to checked does anything. Unchecking ASPxCheckBox1 leaves ASPxCheckBox2 as
        // it was. For example, checking box 1 while box 2 is ticked clears box 2.
        if (ASPxCheckBox1.Checked)
        {
            ASPxCheckBox2.Checked = false;
        }
    }

    protected void ASPxCheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        // This mirrors the handler above: checking box 2 clears box 1, and unchecking it leaves
        // box 1 alone.
        if (ASPxCheckBox2.Checked)
        {
            ASPxCheckBox1.Checked = false;
        }
    }

    /// <summary>
    /// Adds a row to the years-of-service table. The audit text lists initial year, final year and
    /// days to add separated by " ; ", then the per-month options that are ticked.
    /// </summary>
    protected void ASPxButton1_Click(object sender, EventArgs e)
    {
        // The try covers the audit texts, the audit write, the insert and the reload. If the
        // insert throws, the audit record has already been written.
        try
        {
            //--------------auditsstart------------

            string addMoreInfoPT = "";
            string langPT = "PT";

            // Each ticked option appends its translated name and a semicolon. With neither ticked,
            // the text after the last " ; " is empty.
            if (ASPxCheckBox1.Checked)
            {
                addMoreInfoPT = addMoreInfoPT + Shared.Rm_GetString("CountTwoDaysPerMonthOfWork", langPT) + ";";
            }

            if (ASPxCheckBox2.Checked)
            {
                addMoreInfoPT = addMoreInfoPT + Shared.Rm_GetString("CountOneDayPerMonthOfWork", langPT) + ";";
            }

            // For example, years 1 and 5, 2 days and box 1 ticked give the VacationsNewCustom
            // text, then " 1 ; 5 ; 2 ; " and the two-days text with its semicolon. The editors'
            // Text is used here; the insert below uses their Value.
            string TextAuditoriaPT = string.Format(Shared.Rm_GetString("VacationsNewCustom", langPT) + " " +
                ASPxSpinEditYearInitial.Text + " ; " + ASPxSpinEditYearFinal.Text + " ; " + ASPxSpinEditDaysToAdd.Text + " ; " + addMoreInfoPT);




            string addMoreInfoEN = "";
            string langEN = "EN";

            if (ASPxCheckBox1.Checked)
            {
                addMoreInfoEN = addMoreInfoEN + Shared.Rm_GetString("CountTwoDaysPerMonthOfWork", langEN) + ";";
            }

            if (ASPxCheckBox2.Checked)
            {
                addMoreInfoEN = addMoreInfoEN + Shared.Rm_GetString("CountOneDayPerMonthOfWork", langEN) + ";";
            }

            string TextAuditoriaEN = string.Format(Shared.Rm_GetString("VacationsNewCustom", langEN) + " " +
                ASPxSpinEditYearInitial.Text + " ; " + ASPxSpinEditYearFinal.Text + " ; " + ASPxSpinEditDaysToAdd.Text + " ; " + addMoreInfoEN);


            string addMoreInfoFR = "";
            string langFR = "FR";

            if (ASPxCheckBox1.Checked)
            {
                addMoreInfoFR = addMoreInfoFR + Shared.Rm_GetString("CountTwoDaysPerMonthOfWork", langFR) + ";";
            }

            if (ASPxCheckBox2.Checked)
            {
                addMoreInfoFR = addMoreInfoFR + Shared.Rm_GetString("CountOneDayPerMonthOfWork", langFR) + ";";
            }

            string TextAuditoriaFR = string.Format(Shared.Rm_GetString("VacationsNewCustom", langFR) + " " +
                ASPxSpinEditYearInitial.Text + " ; " + ASPxSpinEditYearFinal.Text + " ; " + ASPxSpinEditDaysToAdd.Text + " ; " + addMoreInfoFR);


            string addMoreInfoES = "";
            string langES = "ES";

            if (ASPxCheckBox1.Checked)
            {
                addMoreInfoES = addMoreInfoES + Shared.Rm_GetString("CountTwoDaysPerMonthOfWork", langES) + ";";
            }

            if (ASPxCheckBox2.Checked)
            {
                addMoreInfoES = addMoreInfoES + Shared.Rm_GetString("CountOneDayPerMonthOfWork", langES) + ";";
            }

            string TextAuditoriaES = string.Format(Shared.Rm_GetString("VacationsNewCustom", langES) + " " +
                ASPxSpinEditYearInitial.Text + " ; " + ASPxSpinEditYearFinal.Text + " ; " + ASPxSpinEditDaysToAdd.Text + " ; " + addMoreInfoES);

            // A create-type audit, written before the row is inserted.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, TextAuditoriaPT, TextAuditoriaEN, TextAuditoriaFR, TextAuditoriaES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            //-------------auditsend-------------

            TimeTrackLogic.Logic.DbMethods.addVacationsConfiguration(Convert.ToInt32(ASPxSpinEditYearInitial.Value), Convert.ToInt32(ASPxSpinEditYearFinal.Value),
                Convert.ToInt32(ASPxSpinEditDaysToAdd.Value), Convert.ToInt32(ASPxCheckBox1.Checked), Convert.ToInt32(ASPxCheckBox2.Checked));
            // The table is loaded again and rebound, so the new row shows in the grid on this
            // response.
            loadData();
        }
        catch (Exception ex)
        {
            // Any failure here, in the audit or in the insert, is only logged. The user gets no
            // alert and the grid is not reloaded.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Edits exactly one selected row. Zero or several selected rows stop with a warning before
    /// anything is audited or changed.
    /// </summary>
    protected void ASPxButton2_Click(object sender, EventArgs e)
    {
        try
        {
            // All six lists come from the same selection in the same order. Index 0 in each refers
            // to the same row.
            List<object> Ids = ASPxGridView1.GetSelectedFieldValues("idVacationsConfiguration");
            List<object> FirstYears = ASPxGridView1.GetSelectedFieldValues("firstYear");
            List<object> LastYears = ASPxGridView1.GetSelectedFieldValues("lastYear");
            List<object> NumberDaysAdd = ASPxGridView1.GetSelectedFieldValues("numberDaysToAdd");
            List<object> TwoMoreDaysForEachMonthOfWork = ASPxGridView1.GetSelectedFieldValues("twoDayForEachMonthOfWork");
            List<object> OneDayForEachMonthOfWork = ASPxGridView1.GetSelectedFieldValues("oneDayForEachMonthOfWork");

            // No selection stops the edit with a warning. Nothing has been audited or written at
            // this point.
            if (Ids.Count == 0)
            {
                ShowAlertBox(Resx.YouMustChooseLineToEdit, "Warning", string.Empty);
                return;
            }

            if (Ids.Count > 1)
            {
                ShowAlertBox(Resx.YouCanOnlySelectOneRecordToUpdate, "Warning", string.Empty);
                return;
            }

            //--------------auditsstart------------

            string oldTwoDaysPerMonth = TwoMoreDaysForEachMonthOfWork[0].ToString().ToLower();
            string oldOneDayPerMonths = OneDayForEachMonthOfWork[0].ToString().ToLower();
            string newTwoDaysPerMonth = ASPxCheckBox1.Checked.ToString().ToLower();
            string newOneDayPerMonth = ASPxCheckBox2.Checked.ToString().ToLower();

            string addMoreInfoPT = "";
            string langPT = "PT";

            // The years and days are compared as text: the grid value's ToString against the spin
            // editor's Text. A formatting difference counts as a change in the audit.
            if (FirstYears[0].ToString() != ASPxSpinEditYearInitial.Text)
            {
                addMoreInfoPT = addMoreInfoPT + string.Format(Shared.Rm_GetString("ChangedField", langPT), Shared.Rm_GetString("InitialWorkYear", langPT), FirstYears[0].ToString(), ASPxSpinEditYearInitial.Text);
            }

            if (LastYears[0].ToString() != ASPxSpinEditYearFinal.Text)
            {
                addMoreInfoPT = addMoreInfoPT + string.Format(Shared.Rm_GetString("ChangedField", langPT), Shared.Rm_GetString("FinalWorkYear", langPT), LastYears[0].ToString(), ASPxSpinEditYearFinal.Text);
            }

            if (NumberDaysAdd[0].ToString() != ASPxSpinEditDaysToAdd.Text)
            {
                addMoreInfoPT = addMoreInfoPT + string.Format(Shared.Rm_GetString("ChangedField", langPT), Shared.Rm_GetString("NumberDaysAddRemove", langPT), NumberDaysAdd[0].ToString(), ASPxSpinEditDaysToAdd.Text);
            }

            if (oldTwoDaysPerMonth != newTwoDaysPerMonth)
            {
                addMoreInfoPT = addMoreInfoPT + string.Format(Shared.Rm_GetString("ChangedField", langPT), Shared.Rm_GetString("CountTwoDaysPerMonthOfWork", langPT), oldTwoDaysPerMonth, newTwoDaysPerMonth);
            }

            if (oldOneDayPerMonths != newOneDayPerMonth)
            {
                addMoreInfoPT = addMoreInfoPT + string.Format(Shared.Rm_GetString("ChangedField", langPT), Shared.Rm_GetString("CountOneDayPerMonthOfWork", langPT), oldOneDayPerMonths, newOneDayPerMonth);
            }

            // The change entries follow the VacationsChangeCustom header and a single space. With
            // no changes, the text is the header and a trailing space.
            string TextAuditoriaPT = string.Format(Shared.Rm_GetString("VacationsChangeCustom", langPT) + " " + addMoreInfoPT);


            string addMoreInfoEN = "";
            string langEN = "EN";

            if (FirstYears[0].ToString() != ASPxSpinEditYearInitial.Text)
            {
                addMoreInfoEN = addMoreInfoEN + string.Format(Shared.Rm_GetString("ChangedField", langEN), Shared.Rm_GetString("InitialWorkYear", langEN), FirstYears[0].ToString(), ASPxSpinEditYearInitial.Text);
            }

            if (LastYears[0].ToString() != ASPxSpinEditYearFinal.Text)
            {
                addMoreInfoEN = addMoreInfoEN + string.Format(Shared.Rm_GetString("ChangedField", langEN), Shared.Rm_GetString("FinalWorkYear", langEN), LastYears[0].ToString(), ASPxSpinEditYearFinal.Text);
            }

            if (NumberDaysAdd[0].ToString() != ASPxSpinEditDaysToAdd.Text)
            {
                addMoreInfoEN = addMoreInfoEN + string.Format(Shared.Rm_GetString("ChangedField", langEN), Shared.Rm_GetString("NumberDaysAddRemove", langEN), NumberDaysAdd[0].ToString(), ASPxSpinEditDaysToAdd.Text);
            }

            if (oldTwoDaysPerMonth != newTwoDaysPerMonth)
            {
                addMoreInfoEN = addMoreInfoEN + string.Format(Shared.Rm_GetString("ChangedField", langEN), Shared.Rm_GetString("CountTwoDaysPerMonthOfWork", langEN), oldTwoDaysPerMonth, newTwoDaysPerMonth);
            }

            if (oldOneDayPerMonths != newOneDayPerMonth)
            {
                addMoreInfoEN = addMoreInfoEN + string.Format(Shared.Rm_GetString("ChangedField", langEN), Shared.Rm_GetString("CountOneDayPerMonthOfWork", langEN), oldOneDayPerMonths, newOneDayPerMonth);
            }

            // The EN text is built from the same comparisons as PT, in the same field order.
            string TextAuditoriaEN = string.Format(Shared.Rm_GetString("VacationsChangeCustom", langEN) + " " + addMoreInfoEN);


            string addMoreInfoFR = "";
            string langFR = "FR";

            if (FirstYears[0].ToString() != ASPxSpinEditYearInitial.Text)
            {
                addMoreInfoFR = addMoreInfoFR + string.Format(Shared.Rm_GetString("ChangedField", langFR), Shared.Rm_GetString("InitialWorkYear", langFR), FirstYears[0].ToString(), ASPxSpinEditYearInitial.Text);
            }

            if (LastYears[0].ToString() != ASPxSpinEditYearFinal.Text)
            {
                addMoreInfoFR = addMoreInfoFR + string.Format(Shared.Rm_GetString("ChangedField", langFR), Shared.Rm_GetString("FinalWorkYear", langFR), LastYears[0].ToString(), ASPxSpinEditYearFinal.Text);
            }

            if (NumberDaysAdd[0].ToString() != ASPxSpinEditDaysToAdd.Text)
            {
                addMoreInfoFR = addMoreInfoFR + string.Format(Shared.Rm_GetString("ChangedField", langFR), Shared.Rm_GetString("NumberDaysAddRemove", langFR), NumberDaysAdd[0].ToString(), ASPxSpinEditDaysToAdd.Text);
            }

            if (oldTwoDaysPerMonth != newTwoDaysPerMonth)
            {
                addMoreInfoFR = addMoreInfoFR + string.Format(Shared.Rm_GetString("ChangedField", langFR), Shared.Rm_GetString("CountTwoDaysPerMonthOfWork", langFR), oldTwoDaysPerMonth, newTwoDaysPerMonth);
            }

            if (oldOneDayPerMonths != newOneDayPerMonth)
            {
                addMoreInfoFR = addMoreInfoFR + string.Format(Shared.Rm_GetString("ChangedField", langFR), Shared.Rm_GetString("CountOneDayPerMonthOfWork", langFR), oldOneDayPerMonths, newOneDayPerMonth);
            }

            // The FR text follows the same layout as PT and EN.
            string TextAuditoriaFR = string.Format(Shared.Rm_GetString("VacationsChangeCustom", langFR) + " " + addMoreInfoFR);


            string addMoreInfoES = "";
            string langES = "ES";

            if (FirstYears[0].ToString() != ASPxSpinEditYearInitial.Text)
            {
                addMoreInfoES = addMoreInfoES + string.Format(Shared.Rm_GetString("ChangedField", langES), Shared.Rm_GetString("InitialWorkYear", langES), FirstYears[0].ToString(), ASPxSpinEditYearInitial.Text);
            }

            if (LastYears[0].ToString() != ASPxSpinEditYearFinal.Text)
            {
                addMoreInfoES = addMoreInfoES + string.Format(Shared.Rm_GetString("ChangedField", langES), Shared.Rm_GetString("FinalWorkYear", langES), LastYears[0].ToString(), ASPxSpinEditYearFinal.Text);
            }

            if (NumberDaysAdd[0].ToString() != ASPxSpinEditDaysToAdd.Text)
            {
                addMoreInfoES = addMoreInfoES + string.Format(Shared.Rm_GetString("ChangedField", langES), Shared.Rm_GetString("NumberDaysAddRemove", langES), NumberDaysAdd[0].ToString(), ASPxSpinEditDaysToAdd.Text);
            }

            if (oldTwoDaysPerMonth != newTwoDaysPerMonth)
            {
                addMoreInfoES = addMoreInfoES + string.Format(Shared.Rm_GetString("ChangedField", langES), Shared.Rm_GetString("CountTwoDaysPerMonthOfWork", langES), oldTwoDaysPerMonth, newTwoDaysPerMonth);
            }

            if (oldOneDayPerMonths != newOneDayPerMonth)
            {
                addMoreInfoES = addMoreInfoES + string.Format(Shared.Rm_GetString("ChangedField", langES), Shared.Rm_GetString("CountOneDayPerMonthOfWork", langES), oldOneDayPerMonths, newOneDayPerMonth);
            }

            // The ES text completes the set of four passed to the single audit call below.
            string TextAuditoriaES = string.Format(Shared.Rm_GetString("VacationsChangeCustom", langES) + " " + addMoreInfoES);

            // The edit audit uses the same audit id as the add handler. The VacationsChangeCustom
            // header is what tells the two apart.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, TextAuditoriaPT, TextAuditoriaEN, TextAuditoriaFR, TextAuditoriaES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            //-------------auditsend-------------

            TimeTrackLogic.Logic.DbMethods.changeVacationsConfiguration(Ids[0].ToString(), Convert.ToInt32(ASPxSpinEditYearInitial.Value), Convert.ToInt32(ASPxSpinEditYearFinal.Value),
                Convert.ToInt32(ASPxSpinEditDaysToAdd.Value), Convert.ToInt32(ASPxCheckBox1.Checked), Convert.ToInt32(ASPxCheckBox2.Checked));
            // The reload also refreshes dtVacations, which Page_Load rebinds on the next postback.
            loadData();
        }
        catch (Exception ex)
        {
            // Unlike the add and delete handlers, an error here is both logged and shown to the
            // user as an AnErrorOccurred alert.
            time.track.utils.Shared.Log.Error("", ex);
            ShowAlertBox(Resx.AnErrorOccurred, "Error", string.Empty);
        }
    }

    /// <summary>
    /// Deletes every selected row, so more than one row is allowed here. Each row gets its own
    /// audit record, keyed by its first year, and all audits are written before the first delete.
    /// </summary>
    protected void ASPxButton9_Click(object sender, EventArgs e)
    {
        try
        {
            // Both lists come from the same selection in the same order. Ids drive the deletes and
            // FirstYears only the audit text.
            List<object> Ids = ASPxGridView1.GetSelectedFieldValues("idVacationsConfiguration");
            List<object> FirstYears = ASPxGridView1.GetSelectedFieldValues("firstYear");

            // With nothing selected, the handler warns and stops before writing any audit.
            if (Ids.Count == 0)
            {
                ShowAlertBox(Resx.YouHaveToChooseALineToDelete, "Warning", string.Empty);
                return;
            }

            // One delete-type audit per selected row, each formatting VacationsDeleteCustom with
            // that row's first year. For example, selecting rows whose first years are 0 and 5
            // writes two records.
            foreach (var item in FirstYears)
            {

                //--------------auditsstart------------

                string TextAuditoriaPT = string.Format(Shared.Rm_GetString("VacationsDeleteCustom", "PT"), item.ToString());
                string TextAuditoriaEN = string.Format(Shared.Rm_GetString("VacationsDeleteCustom", "EN"), item.ToString());
                string TextAuditoriaFR = string.Format(Shared.Rm_GetString("VacationsDeleteCustom", "FR"), item.ToString());
                string TextAuditoriaES = string.Format(Shared.Rm_GetString("VacationsDeleteCustom", "ES"), item.ToString());
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, TextAuditoriaPT, TextAuditoriaEN, TextAuditoriaFR, TextAuditoriaES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                //-------------auditsend-------------

            }

            // If one delete throws, the rows before it stay deleted and the rest are skipped.
            // Their audit records were already written.
            foreach (var item in Ids)
            {
                // Each id is passed as its string form, one call per row, in selection order.
                TimeTrackLogic.Logic.DbMethods.deleteVacationsConfiguration(item.ToString());
            }

            // The reload runs only when every delete succeeds. After a failure the catch below
            // only logs, and the grid keeps showing the old table.
            loadData();

        }
        catch (Exception ex)
        {
            // Delete failures are logged with an empty message and no alert, as in the add
            // handler.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Each data row has a yes image and a no image for each per-month flag. All four are hidden
    /// first, then exactly one of each pair is shown. A null or unreadable flag counts as false
    /// through GetBool's default.
    /// </summary>
    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        // Only data rows carry the template images. Header, group and footer rows skip the lookup
        // entirely.
        if (e.RowType == DevExpress.Web.GridViewRowType.Data)
        {
            DevExpress.Web.ASPxGridView gv = sender as DevExpress.Web.ASPxGridView;
            // A null column argument lets the lookup search all of the row's template cells for
            // the ID. If an image is not found, the cast yields null and the Visible line below
            // throws.
            System.Web.UI.WebControls.Image ImagemHasEnable = (System.Web.UI.WebControls.Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasEnable");
            System.Web.UI.WebControls.Image ImagemNotHasEnable = (System.Web.UI.WebControls.Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasEnable");
            System.Web.UI.WebControls.Image ImagemHasOneDay = (System.Web.UI.WebControls.Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasOneDay");
            System.Web.UI.WebControls.Image ImagemNotHasOneDay = (System.Web.UI.WebControls.Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasOneDay");

            // Hiding all four first means the choice below starts from a known state and shows one
            // image of each pair.
            ImagemHasEnable.Visible = false;
            ImagemNotHasEnable.Visible = false;
            ImagemHasOneDay.Visible = false;
            ImagemNotHasOneDay.Visible = false;

            // GetRowValues gets an array with one field name, and its result goes straight to
            // GetBool with false as the fallback.
            bool TwoMorDaysEnable = SharedUtils.GetBool(gv.GetRowValues(e.VisibleIndex, new String[] { "twoDayForEachMonthOfWork" }), false);
            bool OneDayEnable = SharedUtils.GetBool(gv.GetRowValues(e.VisibleIndex, new String[] { "oneDayForEachMonthOfWork" }), false);

            // A true two-days flag shows the "has" image and false shows the "not has" image. The
            // one-day pair below works the same way.
            if (TwoMorDaysEnable)
            {
                ImagemHasEnable.Visible = true;
            }
            else
            {
                ImagemNotHasEnable.Visible = true;
            }

            if (OneDayEnable)
            {
                ImagemHasOneDay.Visible = true;
            }
            else
            {
                ImagemNotHasOneDay.Visible = true;
            }
        }
    }
}
