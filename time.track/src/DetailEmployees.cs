/*
 * Edits employees and starts fingerprint enrolment on a terminal from one form. The constructor
 * binds the employee, terminal, department and profile lists and enables New and Save by the
 * user's functions. Choosing an employee fills the fields and the fingerprint list from the
 * database; New clears them for a fresh record. Save checks the fields, then either creates the
 * employee or updates the chosen one, writes profile, card and a four-language audit, and reloads
 * the list with that employee chosen, which refills the form. The fingerprint button connects the
 * chosen terminal and opens the enrolment panel in a separate window.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DeviceConnections;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The employee screen (menu Employees): the employees listed, one chosen to edit or a new one
    /// created (the fields, checks and audit of the portal's AddNewEmployee, behind the functions
    /// timetrack App Employees Create and Update); his fingerprints in the database are shown, and
    /// his fingers are enrolled on a terminal through the fingerprint panel.
    /// </summary>
    public class DetailEmployees : XtraForm
    {
        #region Member Variables

        /// <summary>
        /// The main form owns the database access, the logic layer, the user logged in and the
        /// employee list this screen reads and reloads.
        /// </summary>
        private readonly FormMain main;
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        public LookUpEdit lookUpEditEmployees;
        public LookUpEdit lookUpEditDevices;
        public ComboBoxEdit cboFingersState;
        public ListBox listBoxControlFingerPrints;
        public LabelControl labelControlFingerPrints;
        public SimpleButton simpleButtonFingerPrints;
        private LayoutControlItem layoutControlItemEmployee;
        private LayoutControlItem layoutControlItemDevice;
        private LayoutControlItem layoutControlItemFingersState;
        private LayoutControlItem layoutControlItemFingerPrints;
        private LayoutControlItem layoutControlItemFingerPrintsCount;
        private LayoutControlItem layoutControlItemButtonFingerPrints;
        /// <summary>
        /// The detail editors are created outside the designer block and laid out from the parallel
        /// arrays in InitializeComponent.
        /// </summary>
        public TextEdit textEditNumber, textEditName, textEditCard, textEditAddress, textEditPostalCode, textEditPhone, textEditMobilePhone, textEditEmail, textEditCompanyEmail;
        public LookUpEdit lookUpEditDepartment, lookUpEditProfile;
        public DateEdit dateEditBirthdate, dateEditJoinDate, dateEditExitDate;
        public SimpleButton simpleButtonNew, simpleButtonSave;

        #endregion

        #region Properties

        /// <summary>
        /// The employee's normal and backup fingers (as the fingerprint panel counts them).
        /// </summary>
        public int QuantityFinger { get; set; }

        public int QuantityFingerBAK { get; set; }

        /// <summary>
        /// The employee's reference finger (0: none).
        /// </summary>
        public int FingerReference { get; set; }

        #endregion

        public DetailEmployees(FormMain fm)
        {
            // main must be set before InitializeComponent and the bindings below, since every
            // lookup and HasFunction reads through it.
            main = fm;
            InitializeComponent();
            Text = Resx.Employees;
            // Each lookup stores the id column as its value and shows the name column, so
            // EditValue holds an id string or null.
            lookUpEditEmployees.Properties.DataSource = main.getEmployees();
            lookUpEditEmployees.Properties.ValueMember = "idEmployees";
            lookUpEditEmployees.Properties.DisplayMember = "name";
            lookUpEditDevices.Properties.DataSource = main.database.getAllDevices();
            lookUpEditDevices.Properties.ValueMember = "idDevices";
            lookUpEditDevices.Properties.DisplayMember = "name";
            lookUpEditDepartment.Properties.DataSource = main.database.getAllDepartments();
            lookUpEditDepartment.Properties.ValueMember = "idDepartment";
            lookUpEditDepartment.Properties.DisplayMember = "name";
            lookUpEditProfile.Properties.DataSource = main.database.getAllProfiles("");
            lookUpEditProfile.Properties.ValueMember = "idProfile";
            lookUpEditProfile.Properties.DisplayMember = "name";
            // Without a user or the function the buttons stay disabled; Save is checked again on
            // click, because New and choosing an employee enable it.
            simpleButtonNew.Enabled = HasFunction(time.track.logic.Oids.oidFunctionstimetrackAppEmployeesCreate);
            simpleButtonSave.Enabled = HasFunction(time.track.logic.Oids.oidFunctionstimetrackAppEmployeesUpdate);
        }

        /// <summary>
        /// Whether the user logged in holds the function (his own or through his roles).
        /// </summary>
        private bool HasFunction(string idFunction)
        {
            time.track.logic.AutUser user = main.userConfigs;
            // A function held either directly or through any role is enough; a null user holds
            // none.
            return user != null && (user.UserFunctions.ContainsKey(idFunction) || user.RolesFunctions.ContainsKey(idFunction));
        }

        /// <summary>
        /// The employee chosen's row (idEmployees, number, name); null when none is.
        /// </summary>
        private DataRow Employee
        {
            get
            {
                // Nothing chosen, which New forces by clearing the lookup, means the save creates
                // a new employee.
                if (lookUpEditEmployees.EditValue == null) return null;
                // The list is read from the main form on each access and matched by comparing ids
                // as strings.
                return main.getEmployees().Rows.Cast<DataRow>().FirstOrDefault(r => r["idEmployees"].ToString() == lookUpEditEmployees.EditValue.ToString());
            }
        }

        /// <summary>
        /// Shows the fingerprints the database holds for the employee chosen.
        /// </summary>
        public void LoadFingerPrints()
        {
            // The list and the count are reset first so an employee without fingerprints, or none
            // chosen, shows an empty list and 0.
            listBoxControlFingerPrints.Items.Clear();
            QuantityFinger = 0;
            DataRow employee = Employee;
            if (employee != null)
            {
                DataTable fingers = main.database.GetEmployeeFingerPrint(employee["idEmployees"].ToString());
                if (fingers != null)
                {
                    foreach (DataRow finger in fingers.Rows)
                    {
                        // The stored index starts at 0, so a row with index 0 is listed as
                        // fingerprint 1 and index 4 as fingerprint 5.
                        listBoxControlFingerPrints.Items.Add(Resx.Fingerprint + " " + (Convert.ToInt32(finger["index"]) + 1));
                    }
                    QuantityFinger = fingers.Rows.Count;
                }
            }
            labelControlFingerPrints.Text = QuantityFinger.ToString();
        }

        private void lookUpEditEmployees_EditValueChanged(object sender, EventArgs e)
        {
            LoadFingerPrints();
            // The fingerprints are loaded before the early return so clearing the choice still
            // empties that list, while the detail fields keep their text; New therefore clears
            // them itself.
            DataTable dtEmployee = Employee == null ? null : main.database.getEmployee(Employee["idEmployees"].ToString(), true);
            if (dtEmployee == null || dtEmployee.Rows.Count == 0) return;
            DataRow row = dtEmployee.Rows[0];
            textEditNumber.Text = row["number"].ToString();
            textEditName.Text = row["name"].ToString();
            lookUpEditDepartment.EditValue = row["idDepartment"].ToString();
            lookUpEditProfile.EditValue = row["idProfile"].ToString();
            dateEditBirthdate.EditValue = row["dateBirth"];
            dateEditJoinDate.EditValue = row["joinDate"];
            dateEditExitDate.EditValue = row["exitDate"];
            // The card number is read separately, not from the employee row.
            textEditCard.Text = main.database.getEmployeeCardNumber(row["idEmployees"].ToString());
            textEditAddress.Text = row["address"].ToString();
            textEditPostalCode.Text = row["postalCode"].ToString();
            textEditPhone.Text = row["personalHousePhone"].ToString();
            textEditMobilePhone.Text = row["personalMobilePhone"].ToString();
            textEditEmail.Text = row["personalEmail"].ToString();
            textEditCompanyEmail.Text = row["companyEmail"].ToString();
            // Only this handler and the constructor tie Save to the update function; New enables
            // it unconditionally.
            simpleButtonSave.Enabled = HasFunction(time.track.logic.Oids.oidFunctionstimetrackAppEmployeesUpdate);
        }

        /// <summary>
        /// A new employee: the fields emptied, the next number and today's admission date given.
        /// </summary>
        private void simpleButtonNew_Click(object sender, EventArgs e)
        {
            // Clearing the choice makes the save treat the form as a new employee.
            lookUpEditEmployees.EditValue = null;
            foreach (BaseEdit edit in new BaseEdit[] { textEditName, lookUpEditDepartment, lookUpEditProfile, dateEditBirthdate, dateEditExitDate, textEditCard, textEditAddress, textEditPostalCode, textEditPhone, textEditMobilePhone, textEditEmail, textEditCompanyEmail })
            {
                edit.EditValue = null;
            }
            // The next free number follows the highest in use: a last number of 57 proposes 58.
            textEditNumber.Text = (main.database.getEmployeeLastNumber() + 1).ToString();
            dateEditJoinDate.DateTime = DateTime.Now.Date;
            LoadFingerPrints();
            simpleButtonSave.Enabled = true;
        }

        /// <summary>
        /// Saves the new employee (none chosen) or the one chosen, as the portal's AddNewEmployee
        /// does: a number, a name and a department are required and the number is no other active
        /// employee's; his profile from the admission date (from today when changed), his card, the
        /// audit; the list read again with him chosen.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // "-1" marks a new employee; it also stands in the duplicate check below as an id no
            // row has, so any row with the number conflicts.
            string idEmployee = Employee == null ? "-1" : Employee["idEmployees"].ToString();
            bool created = idEmployee == "-1";
            // Creating and updating need different functions, checked here again whatever enabled
            // the button.
            if (!HasFunction(created ? time.track.logic.Oids.oidFunctionstimetrackAppEmployeesCreate : time.track.logic.Oids.oidFunctionstimetrackAppEmployeesUpdate))
            {
                Warn(Resx.YouAreNotAllowedToAccessThisPage);
                return;
            }
            int number;
            // The number must parse as an integer: "12a" or an empty field stops the save.
            if (!int.TryParse(textEditNumber.Text, out number))
            {
                Warn(Resx.YouHaveToFillInTheNumber);
                return;
            }
            if (textEditName.Text.Trim() == "")
            {
                Warn(Resx.YouHaveToFillInTheNameField);
                return;
            }
            if (lookUpEditDepartment.EditValue == null || lookUpEditDepartment.EditValue.ToString() == "")
            {
                Warn(Resx.RequiredFields);
                return;
            }
            // The number identifies the employee on the terminals: no other active employee holds it.
            DataTable dtSameNumber = main.database.GetEmployeeFromNumber(number, false, false);
            // The employee's own row is skipped, so saving an unchanged number passes while a new
            // employee conflicts with any match.
            if (dtSameNumber != null && dtSameNumber.Rows.Cast<DataRow>().Any(r => r["idEmployees"].ToString() != idEmployee))
            {
                Warn(Resx.EmployeeNumberAlreadyExists);
                return;
            }

            string name = textEditName.Text.Trim();
            string idDepartment = lookUpEditDepartment.EditValue.ToString();
            // An empty profile is passed on as an empty string; creation then falls back to the
            // default profile.
            string idProfile = lookUpEditProfile.EditValue == null ? "" : lookUpEditProfile.EditValue.ToString();
            DateTime birthdate = dateEditBirthdate.EditValue == null ? DateTime.MinValue : dateEditBirthdate.DateTime;
            // Empty birth, join or exit dates are replaced by the fixed values written here rather
            // than stored as empty.
            DateTime joinDate = dateEditJoinDate.EditValue == null ? DateTime.Now.Date : dateEditJoinDate.DateTime.Date;
            DateTime exitDate = dateEditExitDate.EditValue == null ? new DateTime(2100, 12, 31) : dateEditExitDate.DateTime.Date;
            string card = textEditCard.Text.Trim();
            string idUser = main.userConfigs != null ? main.userConfigs.IdUser : "";
            string application = time.track.logic.Globals.GetApplicationName(Parametro.appParameters.BrandConfig, Parametro.appParameters.BrandAppName);
            time.track.logic.Logic logic = main.logicLayer;

            if (created)
            {
                // The description is built from the display texts, so the audit shows department
                // and profile names, not ids.
                string description = number + " - " + name + " ; " + lookUpEditDepartment.Text + " ; " + lookUpEditProfile.Text + " ; " + dateEditJoinDate.Text + " ; " + card;
                // The name kept for the terminal is at most ten characters: "ABCDEFGHIJKL" becomes
                // "ABCDEFGHIJ".
                string deviceName = name.Length > 10 ? name.Substring(0, 10) : name;
                idEmployee = main.database.AddOrUpdateEmployee(number, name, 0, 0, birthdate, idDepartment,
                    "", "", new DateTime(1900, 1, 1), time.track.logic.Oids.oidCity, "", time.track.logic.Oids.oidCountry,
                    joinDate, "", textEditAddress.Text, textEditPostalCode.Text, "", "", time.track.logic.Oids.oidCountry,
                    textEditPhone.Text, textEditMobilePhone.Text, textEditEmail.Text, "", textEditCompanyEmail.Text, "", "", "", "", "", "", "", true,
                    "", "-1", true, idProfile == "" ? time.track.logic.Oids.oidProfile : idProfile, "", time.track.logic.Oids.oidAcademicDegree,
                    "", deviceName, 0, "", "", "", 0, 0, "", "", 0, 0, 0, "",
                    0, "0", 0, "", "", "", time.track.logic.Oids.oidCity, logic.Parameters.ParametersDto.IgnoreHolidays, new DateTime(1900, 1, 1), "", "", logic.Parameters.ParametersDto.IgnoreExtraHours, false, 0, 0, 0, false, false, "", true, true, "", time.track.logic.Oids.oidCostCenter, "",
                    "", "", "", "", new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), exitDate, new DateTime(2100, 12, 31),
                    false, false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false, false, true, "", true, true);
                // "-2" means the number is taken and "-1" a failed insert; either way nothing
                // further is written.
                if (idEmployee == "-2" || idEmployee == "-1")
                {
                    Warn(idEmployee == "-2" ? Resx.EmployeeNumberAlreadyExists : Resx.ErrorAddingData);
                    return;
                }
                // The profile history row starts on the admission date.
                if (idProfile != "")
                {
                    main.database.addEmployeeProfile(idEmployee, idProfile, joinDate, new DateTime(2100, 1, 1, 0, 0, 0));
                }
                // A card failure only warns: the employee is already saved, so the audit and
                // reload still run.
                if (card != "" && main.database.addRfidCards(idEmployee, card, true, "") == -1)
                {
                    Warn(Resx.ErrorAddingRfidCardInformation);
                }
                logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", Audit("EmployeeCreated", "PT", description), Audit("EmployeeCreated", "EN", description),
                    Audit("EmployeeCreated", "FR", description), Audit("EmployeeCreated", "ES", description), idUser, application);
            }
            else
            {
                DataTable dtEmployee = main.database.getEmployee(idEmployee, true);
                // The old row is read before ChangeEmployeeWeb so it still holds the previous
                // values used for the profile comparison and the audit; a missing row or a
                // negative result stops the save.
                if (dtEmployee == null || dtEmployee.Rows.Count == 0 || main.database.ChangeEmployeeWeb(idEmployee, number, name, idDepartment, idProfile, birthdate, joinDate, exitDate, textEditAddress.Text, textEditPostalCode.Text,
                    textEditPhone.Text, textEditMobilePhone.Text, textEditEmail.Text, textEditCompanyEmail.Text) < 0)
                {
                    Warn(Resx.ErrorSavingData);
                    return;
                }
                DataRow old = dtEmployee.Rows[0];
                // The profile holds from today.
                if (idProfile != "" && idProfile != old["idProfile"].ToString())
                {
                    main.database.addEmployeeProfile(idEmployee, idProfile, DateTime.Now.Date, new DateTime(2100, 1, 1, 0, 0, 0));
                }
                // The card is touched only when its text differs from the stored card number.
                if (card != main.database.getEmployeeCardNumber(idEmployee))
                {
                    DataTable dtCards = main.database.GetEmployeeRfidCards(idEmployee, true);
                    if (dtCards != null && dtCards.Rows.Count > 0)
                    {
                        // The first card found is rewritten in place; an emptied field keeps the
                        // row but marks it inactive.
                        main.database.UpdateRfidCard(dtCards.Rows[0]["idRfidCard"].ToString(), card, card != "", dtCards.Rows[0]["customID"].ToString());
                    }
                    else if (card != "")
                    {
                        main.database.addRfidCards(idEmployee, card, true, "");
                    }
                }
                // Each language gets its own list of changed fields, since labels and format are
                // localized.
                logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", Audit("EmployeeChanged", "PT", ChangedFields(old, "PT")), Audit("EmployeeChanged", "EN", ChangedFields(old, "EN")),
                    Audit("EmployeeChanged", "FR", ChangedFields(old, "FR")), Audit("EmployeeChanged", "ES", ChangedFields(old, "ES")), idUser, application);
            }

            // The main form's list is reloaded and rebound before choosing the saved id, so a new
            // employee can be found in it; choosing him refills the form.
            main.LoadEmployees();
            lookUpEditEmployees.Properties.DataSource = main.getEmployees();
            lookUpEditEmployees.EditValue = idEmployee;
            XtraMessageBox.Show(created ? Resx.DataAddedSuccessfully : Resx.DataUpdatedSuccessfully, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Warn(string text)
        {
            XtraMessageBox.Show(text, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The localized text for the key in the language given, followed by the description.
        /// </summary>
        private static string Audit(string key, string language, string description)
        {
            return time.track.logic.Shared.Rm_GetString(key, language) + " " + description;
        }

        /// <summary>
        /// The fields the save changed, old and new value, for the audit.
        /// </summary>
        private string ChangedFields(DataRow old, string language)
        {
            // The line opens with the old number and name so the audit names the employee even
            // when those two changed.
            string changed = old["number"] + " - " + old["name"] + " ; ";
            // Each row holds the resource key of the label, the column in the old row, and the
            // text now in the form.
            string[,] fields =
            {
                { "Number", "number", textEditNumber.Text }, { "Name", "name", textEditName.Text.Trim() }, { "Department", "department", lookUpEditDepartment.Text },
                { "Address", "address", textEditAddress.Text }, { "PostalCode", "postalCode", textEditPostalCode.Text }, { "Phone", "personalHousePhone", textEditPhone.Text },
                { "MobilePhone", "personalMobilePhone", textEditMobilePhone.Text }, { "Email", "personalEmail", textEditEmail.Text }, { "CompanyEmail", "companyEmail", textEditCompanyEmail.Text }
            };
            // The department is compared by display text against the row's department column, not
            // by id.
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                // Only differing fields are added: an address changed from "A" to "B" adds one
                // entry with label, old and new value, followed by " ; ".
                if (old[fields[i, 1]].ToString() != fields[i, 2])
                {
                    changed += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", language), time.track.logic.Shared.Rm_GetString(fields[i, 0], language), old[fields[i, 1]].ToString(), fields[i, 2]) + " ; ";
                }
            }
            return changed;
        }

        /// <summary>
        /// Opens the fingerprint panel for the employee chosen on the terminal chosen (connected).
        /// </summary>
        private void simpleButtonFingerPrints_Click(object sender, EventArgs e)
        {
            DataRow employee = Employee;
            // Nothing happens without both an employee and a terminal chosen; no message is shown.
            if (employee == null || lookUpEditDevices.EditValue == null)
            {
                return;
            }
            ArrayList devices = Parametro.appLogic.Logic.Parameters.AllDevices;
            // The terminal's connection is looked up by id among the devices the logic layer
            // keeps, not in the list bound to the lookup, so both must share ids.
            DeviceConnection dev = devices == null ? null : devices.Cast<DeviceConnection>().FirstOrDefault(d => d.IdDevice == lookUpEditDevices.EditValue.ToString());
            // A terminal not yet connected is tried once over Ethernet; failing that, a warning
            // and no panel.
            if (dev == null || (!dev.Connected && !dev.ConnectEthernet()))
            {
                XtraMessageBox.Show(Resx.ErrorDeviceConnection, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Every device type whose name starts with "Zk", in any case, shares the "Zk" plugin;
            // other types use their own name.
            main.PluginName = dev.TimeTrackDeviceType.ToString().StartsWith("Zk", StringComparison.OrdinalIgnoreCase) ? "Zk" : dev.TimeTrackDeviceType.ToString();
            int number = Convert.ToInt32(employee["number"]);
            // The table takes its columns from the FingerPrints schema of DtsEmployees, so the row
            // below must match its column order.
            DataTable fingers = new DtsEmployees().FingerPrints;
            // One row for the finger to enrol: hand and finger 0 until it is chosen.
            fingers.Rows.Add(null, number, 0, 0, DBNull.Value, DBNull.Value, 1, 0);
            FormDefault fd = new FormDefault();
            AddFingerPrint addFingerPrint = new AddFingerPrint();
            addFingerPrint.SetFormMainReference(main);
            // The panel gets the connection, the table, the employee's id and number, this form
            // and its host window.
            addFingerPrint.SetData(dev, fingers, employee["idEmployees"].ToString(), number, this, fd);
            addFingerPrint.Refresh();
            // The panel's closing handler is attached to the host window so it runs when that
            // window closes.
            fd.FormClosing += addFingerPrint.fDefault_FormClosing;
            // The host window is sized 420 by 640 and titled with the employee's name.
            fd.setMainParametro(Resx.AddFingerprints + " - " + employee["name"], 420, 640, addFingerPrint);
            // The window is modeless and owned by this form, so this method returns at once.
            fd.Show(this);
        }

        /// <summary>
        /// Releases the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form by hand: the employee lookup first, then the detail editors, then the
        /// terminal and fingerprint items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.lookUpEditEmployees = new LookUpEdit();
            this.lookUpEditDevices = new LookUpEdit();
            this.cboFingersState = new ComboBoxEdit();
            this.listBoxControlFingerPrints = new ListBox();
            this.labelControlFingerPrints = new LabelControl();
            this.simpleButtonFingerPrints = new SimpleButton();
            this.layoutControlItemEmployee = new LayoutControlItem();
            this.layoutControlItemDevice = new LayoutControlItem();
            this.layoutControlItemFingersState = new LayoutControlItem();
            this.layoutControlItemFingerPrints = new LayoutControlItem();
            this.layoutControlItemFingerPrintsCount = new LayoutControlItem();
            this.layoutControlItemButtonFingerPrints = new LayoutControlItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            this.lookUpEditEmployees.Name = "lookUpEditEmployees";
            this.lookUpEditEmployees.EditValueChanged += new EventHandler(this.lookUpEditEmployees_EditValueChanged);
            this.lookUpEditDevices.Name = "lookUpEditDevices";
            this.cboFingersState.Name = "cboFingersState";
            this.cboFingersState.Properties.Items.AddRange(new object[] { 0, 1, 2 });
            this.cboFingersState.EditValue = 0;
            this.listBoxControlFingerPrints.Name = "listBoxControlFingerPrints";
            this.listBoxControlFingerPrints.Size = new Size(300, 120);
            this.labelControlFingerPrints.Name = "labelControlFingerPrints";
            this.simpleButtonFingerPrints.Name = "simpleButtonFingerPrints";
            this.simpleButtonFingerPrints.Text = Resx.AddFingerprints;
            this.simpleButtonFingerPrints.Click += new EventHandler(this.simpleButtonFingerPrints_Click);
            this.textEditNumber = new TextEdit { Name = "textEditNumber" };
            this.textEditName = new TextEdit { Name = "textEditName" };
            this.lookUpEditDepartment = new LookUpEdit { Name = "lookUpEditDepartment" };
            this.lookUpEditProfile = new LookUpEdit { Name = "lookUpEditProfile" };
            this.dateEditBirthdate = new DateEdit { Name = "dateEditBirthdate" };
            this.dateEditJoinDate = new DateEdit { Name = "dateEditJoinDate" };
            this.dateEditExitDate = new DateEdit { Name = "dateEditExitDate" };
            this.textEditCard = new TextEdit { Name = "textEditCard" };
            this.textEditAddress = new TextEdit { Name = "textEditAddress" };
            this.textEditPostalCode = new TextEdit { Name = "textEditPostalCode" };
            this.textEditPhone = new TextEdit { Name = "textEditPhone" };
            this.textEditMobilePhone = new TextEdit { Name = "textEditMobilePhone" };
            this.textEditEmail = new TextEdit { Name = "textEditEmail" };
            this.textEditCompanyEmail = new TextEdit { Name = "textEditCompanyEmail" };
            this.simpleButtonNew = new SimpleButton { Name = "simpleButtonNew", Text = Resx.NewEmployee };
            this.simpleButtonNew.Click += new EventHandler(this.simpleButtonNew_Click);
            this.simpleButtonSave = new SimpleButton { Name = "simpleButtonSave", Text = Resx.Save };
            this.simpleButtonSave.Click += new EventHandler(this.simpleButtonSave_Click);
            Control[] details = { this.simpleButtonNew, this.textEditNumber, this.textEditName, this.lookUpEditDepartment, this.lookUpEditProfile, this.dateEditBirthdate, this.dateEditJoinDate, this.dateEditExitDate,
                this.textEditCard, this.textEditAddress, this.textEditPostalCode, this.textEditPhone, this.textEditMobilePhone, this.textEditEmail, this.textEditCompanyEmail, this.simpleButtonSave };
            string[] captions = { null, "*" + Resx.Number, "*" + Resx.Name, "*" + Resx.Department, Resx.Profile, Resx.Birthdate, Resx.AdmissionDate, Resx.ExitDate,
                Resx.CardNumber, Resx.Address, Resx.PostalCode, Resx.Phone, Resx.MobilePhone, Resx.Email, Resx.CompanyEmail, null };

            this.layoutControl1.Controls.AddRange(new Control[] { this.lookUpEditEmployees, this.lookUpEditDevices, this.cboFingersState, this.listBoxControlFingerPrints, this.labelControlFingerPrints, this.simpleButtonFingerPrints });
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlItemEmployee.Control = this.lookUpEditEmployees;
            this.layoutControlItemEmployee.Text = Resx.Employee;
            this.layoutControlItemDevice.Control = this.lookUpEditDevices;
            this.layoutControlItemDevice.Text = Resx.Terminal;
            this.layoutControlItemFingersState.Control = this.cboFingersState;
            this.layoutControlItemFingersState.Text = Resx.ActiveFingerprints;
            this.layoutControlItemFingerPrints.Control = this.listBoxControlFingerPrints;
            this.layoutControlItemFingerPrints.Text = Resx.Fingerprints;
            this.layoutControlItemFingerPrintsCount.Control = this.labelControlFingerPrints;
            this.layoutControlItemFingerPrintsCount.Text = Resx.FingerprintsNumber;
            this.layoutControlItemButtonFingerPrints.Control = this.simpleButtonFingerPrints;
            this.layoutControlItemButtonFingerPrints.TextVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.Items.Add(this.layoutControlItemEmployee);
            for (int i = 0; i < details.Length; i++)
            {
                this.layoutControl1.Controls.Add(details[i]);
                this.layoutControlGroup1.Items.Add(new LayoutControlItem { Control = details[i], Text = captions[i], TextVisible = captions[i] != null });
            }
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItemDevice, this.layoutControlItemFingersState, this.layoutControlItemFingerPrints, this.layoutControlItemFingerPrintsCount, this.layoutControlItemButtonFingerPrints });

            this.Controls.Add(this.layoutControl1);
            this.Name = "DetailEmployees";
            this.ClientSize = new Size(640, 480);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
