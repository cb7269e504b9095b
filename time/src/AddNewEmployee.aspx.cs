/*
 * Creates or edits one employee record, with the idEmployee query value choosing the mode and "-1"
 * (the field's default) meaning a new employee. Page_Load checks the session and the create or
 * update right, and then, on the first GET only, writes the view audit and visit log, binds the
 * department and profile pickers, and either proposes the next number or fills the form through
 * BindDetails. ButtonSave_Click validates the form and checks the number against other employees.
 * It then either inserts through AddOrUpdateEmployee and attaches the profile and card, or updates
 * through ChangeEmployeeWeb and moves the profile and card history. Both save paths audit in four
 * languages and call ReloadEmployees before sending the user back to the list.
 */
using System;
using System.Data;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;

/// <summary>
/// A new employee (AddNewEmployee.aspx, the list's New button) or an existing one
/// (AddNewEmployee.aspx?idEmployee=, the list's edit button): number, name, department, profile,
/// dates, card and contacts.
/// </summary>
public class AddNewEmployee : BasePage
{
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabelNumber;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxNumber;
    protected DevExpress.Web.ASPxLabel ASPxLabelName;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxName;
    protected DevExpress.Web.ASPxLabel ASPxLabelDepartment;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxDepartment;
    protected DevExpress.Web.ASPxLabel ASPxLabelProfile;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxProfile;
    protected DevExpress.Web.ASPxLabel ASPxLabelBirthdate;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditBirthdate;
    protected DevExpress.Web.ASPxLabel ASPxLabelJoinDate;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditJoinDate;
    protected DevExpress.Web.ASPxLabel ASPxLabelExitDate;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditExitDate;
    protected DevExpress.Web.ASPxLabel ASPxLabelCard;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxCard;
    protected DevExpress.Web.ASPxLabel ASPxLabelAddress;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxAddress;
    protected DevExpress.Web.ASPxLabel ASPxLabelPostalCode;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxPostalCode;
    protected DevExpress.Web.ASPxLabel ASPxLabelPhone;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxPhone;
    protected DevExpress.Web.ASPxLabel ASPxLabelMobilePhone;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxMobilePhone;
    protected DevExpress.Web.ASPxLabel ASPxLabelEmail;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxEmail;
    protected DevExpress.Web.ASPxLabel ASPxLabelCompanyEmail;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxCompanyEmail;
    protected DevExpress.Web.ASPxButton ButtonBack;
    protected DevExpress.Web.ASPxButton ButtonSave;

    /// <summary>
    /// Every mode check in this class compares against the literal "-1", so any other value, even
    /// an empty query value, puts the page in edit mode.
    /// </summary>
    public string idEmployee = "-1";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A missing logic object is handled as an expired session, before any control or query
            // value is used.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            if (Request.QueryString["idEmployee"] != null)
            {
                idEmployee = Request.QueryString["idEmployee"].ToString();
            }

            // This must run after idEmployee is read, because the page title chooses between the
            // new and edit captions from it.
            loadLanguageResources();

            // Funcionarios - Criar (novo) / Alterar (editar)
            if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesCreate) && idEmployee == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesUpdate) && idEmployee != "-1"))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // The pickers are bound only on the first GET, so postbacks keep the selections and
            // text the user has entered.
            if (!this.IsCallback && !this.IsPostBack)
            {
                // The audit resource key depends on the mode, so opening the page for a new
                // employee and for an existing one are logged differently.
                string DescPT = Shared.Rm_GetString(idEmployee == "-1" ? "EmployeeAddPageView" : "EmployeesEditPageView", "PT");
                string DescEN = Shared.Rm_GetString(idEmployee == "-1" ? "EmployeeAddPageView" : "EmployeesEditPageView", "EN");
                string DescFR = Shared.Rm_GetString(idEmployee == "-1" ? "EmployeeAddPageView" : "EmployeesEditPageView", "FR");
                string DescES = Shared.Rm_GetString(idEmployee == "-1" ? "EmployeeAddPageView" : "EmployeesEditPageView", "ES");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, DescPT, DescEN, DescFR, DescES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // Only the departments in loggedEmployeeDepartments are offered in the picker.
                ASPxComboBoxDepartment.ValueField = "idDepartment";
                ASPxComboBoxDepartment.TextField = "name";
                ASPxComboBoxDepartment.DataSource = loggedEmployeeDepartments;
                ASPxComboBoxDepartment.DataBind();

                ASPxComboBoxProfile.ValueField = "idProfile";
                ASPxComboBoxProfile.TextField = "name";
                ASPxComboBoxProfile.DataSource = TimeTrackLogic.Logic.DbMethods.getAllProfiles(loggedListDepartments);
                ASPxComboBoxProfile.DataBind();

                if (idEmployee == "-1")
                {
                    // The proposed number is the last number plus one, so if the last number is 57
                    // the field shows 58. The save checks it again for duplicates.
                    ASPxTextBoxNumber.Text = (TimeTrackLogic.Logic.DbMethods.getEmployeeLastNumber() + 1).ToString();
                    ASPxDateEditJoinDate.Date = DateTime.Now.Date;
                }
                else
                {
                    // BindDetails runs after both pickers are bound, so the stored department and
                    // profile ids can select existing items.
                    BindDetails();
                }
            }
        }
        catch (Exception error)
        {
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + error.Message, error);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void BindDetails()
    {
        // If no row is found, the form stays empty in edit mode, and a later save stops at its own
        // lookup with ErrorSavingData.
        DataTable dtEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee, true);
        if (dtEmployee == null || dtEmployee.Rows.Count == 0)
        {
            return;
        }

        DataRow row = dtEmployee.Rows[0];
        ASPxTextBoxNumber.Text = row["number"].ToString();
        ASPxTextBoxName.Text = row["name"].ToString();
        ASPxComboBoxDepartment.Value = row["idDepartment"].ToString();
        ASPxComboBoxProfile.Value = row["idProfile"].ToString();
        ASPxDateEditBirthdate.Value = row["dateBirth"];
        ASPxDateEditJoinDate.Value = row["joinDate"];
        ASPxDateEditExitDate.Value = row["exitDate"];
        // The card number comes from a separate lookup, not from the employee row.
        ASPxTextBoxCard.Text = TimeTrackLogic.Logic.DbMethods.getEmployeeCardNumber(idEmployee);
        ASPxTextBoxAddress.Text = row["address"].ToString();
        ASPxTextBoxPostalCode.Text = row["postalCode"].ToString();
        ASPxTextBoxPhone.Text = row["personalHousePhone"].ToString();
        ASPxTextBoxMobilePhone.Text = row["personalMobilePhone"].ToString();
        ASPxTextBoxEmail.Text = row["personalEmail"].ToString();
        ASPxTextBoxCompanyEmail.Text = row["companyEmail"].ToString();
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = idEmployee == "-1" ? Resx.NewEmployee : Resx.EditEmployee;
        // The asterisk marks the three fields that ButtonSave_Click rejects when they are empty or
        // invalid: number, name and department.
        ASPxLabelNumber.Text = "*" + Resx.Number + ":";
        ASPxLabelName.Text = "*" + Resx.Name + ":";
        ASPxLabelDepartment.Text = "*" + Resx.Department + ":";
        ASPxLabelProfile.Text = Resx.Profile + ":";
        ASPxLabelBirthdate.Text = Resx.Birthdate + ":";
        ASPxLabelJoinDate.Text = Resx.AdmissionDate + ":";
        ASPxLabelExitDate.Text = Resx.ExitDate + ":";
        ASPxLabelCard.Text = Resx.CardNumber + ":";
        ASPxLabelAddress.Text = Resx.Address + ":";
        ASPxLabelPostalCode.Text = Resx.PostalCode + ":";
        ASPxLabelPhone.Text = Resx.Phone + ":";
        ASPxLabelMobilePhone.Text = Resx.MobilePhone + ":";
        ASPxLabelEmail.Text = Resx.Email + ":";
        ASPxLabelCompanyEmail.Text = Resx.CompanyEmail + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Cancel;
    }

    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        int number;
        // The number must parse as an int, so an empty field or text such as "12a" stops the save
        // here.
        if (!int.TryParse(ASPxTextBoxNumber.Text, out number))
        {
            ShowAlertBox(Resx.YouHaveToFillInTheNumber, "Warning", "");
            return;
        }

        if (ASPxTextBoxName.Text.Trim() == "")
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
            return;
        }

        if (ASPxComboBoxDepartment.Value == null)
        {
            ShowAlertBox(Resx.RequiredFields, "Warning", "");
            return;
        }

        // O número identifica o funcionário nos terminais: não pode estar noutro funcionário ativo
        DataTable dtSameNumber = TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNumber(number, false, false);
        // The employee's own id is excluded from the matches, so an edit that keeps the same
        // number is not counted as a clash. In add mode Guid.Empty is excluded instead, so every
        // returned row counts.
        if (dtSameNumber != null && dtSameNumber.Select(string.Format("idEmployees <> '{0}'", idEmployee == "-1" ? Guid.Empty.ToString() : idEmployee)).Length > 0)
        {
            ShowAlertBox(Resx.EmployeeNumberAlreadyExists, "Warning", "");
            return;
        }

        string name = ASPxTextBoxName.Text.Trim();
        string idDepartment = ASPxComboBoxDepartment.Value.ToString();
        // The profile is optional, and an empty string stands for no choice from here on.
        string idProfile = ASPxComboBoxProfile.Value == null ? "" : ASPxComboBoxProfile.Value.ToString();
        // A join date left empty (DateTime.MinValue) becomes today, and an empty exit date becomes
        // 31 December 2100.
        DateTime joinDate = ASPxDateEditJoinDate.Date == DateTime.MinValue ? DateTime.Now.Date : ASPxDateEditJoinDate.Date;
        DateTime exitDate = ASPxDateEditExitDate.Date == DateTime.MinValue ? new DateTime(2100, 12, 31) : ASPxDateEditExitDate.Date;
        string card = ASPxTextBoxCard.Text.Trim();
        // The audit description is built from the displayed texts, so it shows the department and
        // profile names, not their ids.
        string description = number + " - " + name + " ; " + ASPxComboBoxDepartment.Text + " ; " + ASPxComboBoxProfile.Text + " ; " + ASPxDateEditJoinDate.Text + " ; " + card;

        if (idEmployee == "-1")
        {
            // The name sent to the terminal is cut to 10 characters, so "ABCDEFGHIJKLM" becomes
            // "ABCDEFGHIJ".
            string deviceName = name.Length > 10 ? name.Substring(0, 10) : name;
            // The arguments are positional and must follow the method's parameter order. Fields
            // this form lacks get empty strings, zeros, 1900-01-01 dates or default oids, and
            // Oids.oidProfile is used when no profile was chosen.
            string newId = TimeTrackLogic.Logic.DbMethods.AddOrUpdateEmployee(number, name, 0, 0, ASPxDateEditBirthdate.Date, idDepartment,
                "", "", new DateTime(1900, 1, 1), Oids.oidCity, "", Oids.oidCountry,
                joinDate, "", ASPxTextBoxAddress.Text, ASPxTextBoxPostalCode.Text, "", "", Oids.oidCountry,
                ASPxTextBoxPhone.Text, ASPxTextBoxMobilePhone.Text, ASPxTextBoxEmail.Text, "", ASPxTextBoxCompanyEmail.Text, "", "", "", "", "", "", "", true,
                "", "-1", true, idProfile == "" ? Oids.oidProfile : idProfile, "", Oids.oidAcademicDegree,
                "", deviceName, 0, "", "", "", 0, 0, "", "", 0, 0, 0, "",
                0, "0", 0, "", "", "", Oids.oidCity, TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays, new DateTime(1900, 1, 1), "", "", TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreExtraHours, false, 0, 0, 0, false, false, "", true, true, "", Oids.oidCostCenter, "",
                "", "", "", "", new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), exitDate, new DateTime(2100, 12, 31),
                false, false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false, false, true, "", true, true);

            // "-2" is handled as a duplicate number and "-1" as a failure. Any other value is used
            // as the new employee's id.
            if (newId == "-2")
            {
                ShowAlertBox(Resx.EmployeeNumberAlreadyExists, "Warning", "");
                return;
            }
            if (newId == "-1")
            {
                ShowAlertBox(Resx.ErrorAddingData, "Error", "");
                return;
            }

            // A profile history row from the join date to 1 January 2100 is added only when a
            // profile was picked. The default profile passed above gets no row here.
            if (idProfile != "")
            {
                TimeTrackLogic.Logic.DbMethods.addEmployeeProfile(newId, idProfile, joinDate, new DateTime(2100, 1, 1, 0, 0, 0));
            }
            // If the card fails, an error is shown, but the employee already exists and the method
            // goes on to audit and report success.
            if (card != "" && TimeTrackLogic.Logic.DbMethods.addRfidCards(newId, card, true, "") == -1)
            {
                ShowAlertBox(Resx.ErrorAddingRfidCardInformation, "Error", "");
            }

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, Shared.Rm_GetString("EmployeeCreated", "PT") + " " + description, Shared.Rm_GetString("EmployeeCreated", "EN") + " " + description,
                Shared.Rm_GetString("EmployeeCreated", "FR") + " " + description, Shared.Rm_GetString("EmployeeCreated", "ES") + " " + description, loggedIdUser, "Portal");

            // The session's employee tables are reloaded before the redirect, so the list shows
            // the new employee.
            ReloadEmployees();
            ShowAlertBox(Resx.DataAddedSuccessfully, "Success", "Employees.aspx");
        }
        else
        {
            // The stored row is read before the update so that ChangedFields can compare the old
            // values with the form.
            DataTable dtEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee, true);
            if (dtEmployee == null || dtEmployee.Rows.Count == 0)
            {
                ShowAlertBox(Resx.ErrorSavingData, "Error", "");
                return;
            }
            DataRow old = dtEmployee.Rows[0];

            // Any negative result from the update is handled as a failure, and the profile, card
            // and audit steps are skipped.
            if (TimeTrackLogic.Logic.DbMethods.ChangeEmployeeWeb(idEmployee, number, name, idDepartment, idProfile, ASPxDateEditBirthdate.Date, joinDate, exitDate, ASPxTextBoxAddress.Text, ASPxTextBoxPostalCode.Text,
                ASPxTextBoxPhone.Text, ASPxTextBoxMobilePhone.Text, ASPxTextBoxEmail.Text, ASPxTextBoxCompanyEmail.Text) < 0)
            {
                ShowAlertBox(Resx.ErrorSavingData, "Error", "");
                return;
            }

            // O perfil passa a valer a partir de hoje; o anterior termina ontem
            if (idProfile != "" && idProfile != old["idProfile"].ToString())
            {
                // For example, a change on 10 March closes each profile row valid that day at 9
                // March and opens the new one from 10 March. A null table is handled as having no
                // rows. Clearing the profile leaves the history as it is.
                DataTable current = TimeTrackLogic.Logic.DbMethods.getEmployeeProfileByDate(idEmployee, DateTime.Now.Date);
                foreach (DataRow profile in current == null ? new DataRow[0] : current.Select())
                {
                    TimeTrackLogic.Logic.DbMethods.updateEmployeeProfile(profile["idEmployeeProfile"].ToString(), profile["idProfile"].ToString(), Convert.ToDateTime(profile["dataInit"]), DateTime.Now.Date.AddDays(-1));
                }
                TimeTrackLogic.Logic.DbMethods.addEmployeeProfile(idEmployee, idProfile, DateTime.Now.Date, new DateTime(2100, 1, 1, 0, 0, 0));
            }

            // If the card number has changed, the first stored card row is updated in place, with
            // false as the third argument when the field was cleared. A new card row is created
            // only when none exists and the field is not empty.
            if (card != TimeTrackLogic.Logic.DbMethods.getEmployeeCardNumber(idEmployee))
            {
                DataTable dtCards = TimeTrackLogic.Logic.DbMethods.GetEmployeeRfidCards(idEmployee, true);
                if (dtCards != null && dtCards.Rows.Count > 0)
                {
                    TimeTrackLogic.Logic.DbMethods.UpdateRfidCard(dtCards.Rows[0]["idRfidCard"].ToString(), card, card != "", dtCards.Rows[0]["customID"].ToString());
                }
                else if (card != "")
                {
                    TimeTrackLogic.Logic.DbMethods.addRfidCards(idEmployee, card, true, "");
                }
            }

            // ChangedFields is called once per language so that the field captions in each entry
            // are translated.
            string DescPT = Shared.Rm_GetString("EmployeeChanged", "PT") + " " + ChangedFields(old, "PT");
            string DescEN = Shared.Rm_GetString("EmployeeChanged", "EN") + " " + ChangedFields(old, "EN");
            string DescFR = Shared.Rm_GetString("EmployeeChanged", "FR") + " " + ChangedFields(old, "FR");
            string DescES = Shared.Rm_GetString("EmployeeChanged", "ES") + " " + ChangedFields(old, "ES");
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, DescPT, DescEN, DescFR, DescES, loggedIdUser, "Portal");

            ReloadEmployees();
            ShowAlertBox(Resx.DataUpdatedSuccessfully, "Success", "Employees.aspx");
        }
    }

    /// <summary>
    /// The fields the save changed, old and new value, for the audit.
    /// </summary>
    private string ChangedFields(DataRow old, string Lang)
    {
        // The entry starts with the old number and name, so it names the employee even when those
        // are the fields that changed.
        string ChangedFields = old["number"] + " - " + old["name"] + " ; ";
        // Each triple is a resource key for the caption, the column in the old row and the new
        // value from the form. The department is compared by its displayed name against the old
        // row's department column.
        string[,] fields =
        {
            { "Number", "number", ASPxTextBoxNumber.Text }, { "Name", "name", ASPxTextBoxName.Text.Trim() }, { "Department", "department", ASPxComboBoxDepartment.Text },
            { "Address", "address", ASPxTextBoxAddress.Text }, { "PostalCode", "postalCode", ASPxTextBoxPostalCode.Text }, { "Phone", "personalHousePhone", ASPxTextBoxPhone.Text },
            { "MobilePhone", "personalMobilePhone", ASPxTextBoxMobilePhone.Text }, { "Email", "personalEmail", ASPxTextBoxEmail.Text }, { "CompanyEmail", "companyEmail", ASPxTextBoxCompanyEmail.Text }
        };
        for (int i = 0; i < fields.GetLength(0); i++)
        {
            // The comparison is plain string equality, so an old number 7 against the text "007"
            // is logged as a change. Profile, dates and card are not in the list, so they are
            // never reported here.
            if (old[fields[i, 1]].ToString() != fields[i, 2])
            {
                ChangedFields += string.Format(Shared.Rm_GetString("ChangedField", Lang), Shared.Rm_GetString(fields[i, 0], Lang), old[fields[i, 1]].ToString(), fields[i, 2]) + " ; ";
            }
        }
        return ChangedFields;
    }

    /// <summary>
    /// The session's employees, as the list's enable and disable buttons reload them.
    /// </summary>
    private void ReloadEmployees()
    {
        // The shared employee table is refetched for the authenticated user, and the session gets
        // its own copy, followed by the department lists.
        TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, false, false);
        loggedEmployeeEmployees = TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees.Copy();
        LoadDepartments();
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // The list page is opened without saving anything.
        this.Page.Response.Redirect("~/Employees/Employees.aspx");
    }
}
