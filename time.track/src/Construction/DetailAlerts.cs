/*
 * Edits one alert record. AddAlertsDataToForm fills the type and template lookups, the weekday
 * list and the employee tree from the data layer. It then either sets defaults for a new alert or
 * copies a stored row into the editors, decoding the properties text by type. ShowType switches
 * the property editors whenever the type changes, and the check-box handlers enable only the
 * scheduling editors that apply. Saving validates the name, type and employees, encodes the
 * properties and a start date chosen from the type arrays, writes the alert, relinks its employees
 * and disposes the control, which tells the hosting list that the editor closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic.Resources.Localization;
using time.track.logic;

namespace time.track.Construction
{
    /// <summary>
    /// Derives from the plain Windows Forms UserControl, unlike the two list screens, so it has no
    /// XtraUserControl look-and-feel properties of its own.
    /// </summary>
    public class DetailAlerts : UserControl
    {
        /// <summary>
        /// Host window reference, supplied by the list that opens this editor.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Employee details last read by LoadEmployees, one row per employee with its department
        /// columns; each load replaces it and rebuilds the tree from it.
        /// </summary>
        private DataTable dtResult;
        /// <summary>
        /// Readonly fixes only which list the field points to after construction; items can still
        /// be added and removed. Elements are untyped objects, so a wrong type shows up only when
        /// an element is cast on reading.
        /// </summary>
        private readonly ArrayList selectedDepartments;
        /// <summary>
        /// The same rules apply as for the department list above.
        /// </summary>
        private readonly ArrayList selectedEmployees;
        /// <summary>
        /// Holds "-1" while the alert is new and the stored id otherwise. AddAlertsDataToForm sets
        /// it, and the save uses it to choose between insert and update and to pick the error
        /// message.
        /// </summary>
        private string _idAlerts;
        /// <summary>
        /// True when the employees' body was the last of the two bodies to get focus. It starts
        /// true, so a template added before either body is entered goes to the employees' body.
        /// </summary>
        private bool bodyEmployee;
        /// <summary>
        /// Components registered here are disposed together with this container.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// An error set on an editor stays displayed until that editor's error is cleared, so each
        /// validation must reset its own entry.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private ImageCollection imageCollection1;
        private GroupControl groupControl1;
        private LayoutControl layoutControl1;
        private SimpleButton simpleButtonClose;
        private SimpleButton simpleButtonSave;
        private CheckEdit checkEditActive;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlItem layoutControlItemActive;
        private DateEdit dateEditDate;
        private TimeEdit timeEditTime;
        private LookUpEdit lookUpEditType;
        private TextEdit textEditName;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private CheckEdit checkEditRepeat;
        /// <summary>
        /// The edit value joins the checked items with the separator character. An item containing
        /// that character would be split apart when read back.
        /// </summary>
        private CheckedComboBoxEdit checkedComboBoxEditDaysToRepeat;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItemRepeat;
        private SimpleButton simpleButtonAddTemplate;
        private LookUpEdit lookUpEditTemplate;
        private SpinEdit spinEditDay;
        private CheckEdit checkEditOneTimeMonth;
        private MemoEdit memoEditBodySuperior;
        private MemoEdit memoEditBodyEmployee;
        private TextEdit textEditSubjectSuperior;
        private TextEdit textEditSubjectEmployee;
        private CheckEdit checkEditSendToSuperior;
        private CheckEdit checkEditSendEmployees;
        /// <summary>
        /// Shows the names of the checked employees; its popup holds treeList1.
        /// </summary>
        private PopupContainerEdit popupContainerEditEmployees;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItemSendEmployees;
        private LayoutControlItem layoutControlItemSendToSuperior;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlItem layoutControlItemOneTimeMonth;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlItem layoutControlItem20;
        /// <summary>
        /// Holds the list part of the alert properties; ShowType rebuilds its items for each type.
        /// </summary>
        private CheckedComboBoxEdit checkedComboBoxEditProperties;
        /// <summary>
        /// Holds the numeric part of the alert properties.
        /// </summary>
        private SpinEdit spinEditProperties;
        private LayoutControlItem layoutControlItemSpin;
        private LayoutControlItem layoutControlItemChecked;
        private PopupContainerControl popupContainerControl1;
        private TreeList treeList1;
        private TreeListColumn treeListColumnId;
        private TreeListColumn treeListColumnType;
        private TreeListColumn treeListColumnName;
        private TreeListColumn treeListColumnNumber;
        private TextEdit textEditSpecificEmail;
        private LayoutControlItem layoutControlItem21;
        private TextEdit textEditSSpecificSMS;
        private CheckEdit checkEditSendSuperiorSMS;
        private CheckEdit checkEditSendEmployeesSMS;
        private LayoutControlItem layoutControlItemSendEmployeesSMS;
        private LayoutControlItem layoutControlItemSendSuperiorSMS;
        private LayoutControlItem layoutControlItem24;
        private SpinEdit spinEditResend;
        /// <summary>
        /// The same joined-value rule as the repeat-days list applies to the checked devices.
        /// </summary>
        private CheckedComboBoxEdit checkedComboBoxEditToDevices;
        private LayoutControlItem layoutControlItemDevice;
        private LayoutControlItem layoutControlItemResend;
        private CheckEdit checkEditGroup;
        private LayoutControlItem layoutControlItemGroup;
        private EmptySpaceItem emptySpaceItem6;
        private CheckEdit checkEditAssociateWithNewEmployees;
        private LayoutControlItem layoutControlItemAssociateWithNewEmployees;
        private CheckEdit checkEditonlySendIfEmployeeHasFingerPrint;
        private LayoutControlItem layoutControlItemonlySendIfEmployeeHasFingerPrint;
        private CheckEdit checkEditmergeEmailsIntoOne;
        private CheckEdit checkEditonlySendOnScheduledTime;
        private LayoutControlItem layoutControlItemonlySendOnScheduledTime;
        private LayoutControlItem layoutControlItemmergeEmailsIntoOne;

        #region Alert types

        // What each alert type keeps in its properties and from when its employees are computed, as
        // the portal's AddAlerts saves them.
        private static readonly string[] typesStartIn100Years = { Oids.oidAlertsTypeApprovedRejectedInfo, Oids.oidAlertsTypeEmployeesVacationsFaults, Oids.oidAlertsTypeApproveVacations, Oids.oidAlertsTypeMarkAbsences, Oids.oidAlertsTypeApproveAbences, Oids.oidAlertsTypeMarkMoviments, Oids.oidAlertsTypeApproveMoviments, Oids.oidAlertsTypeProofOfLifeSuccess, Oids.oidAlertsTypeVacationsExceeded };
        /// <summary>
        /// The save tests this array second, so a type also listed for the 100-year start keeps
        /// that start. A match here moves the start to 04:00 on the next day.
        /// </summary>
        private static readonly string[] typesStartTomorrow = { Oids.oidAlertsTypeConsecutiveFaults, Oids.oidAlertsTypeConsecutivesLates, Oids.oidAlertsTypeDayExtraHours, Oids.oidAlertsTypeLateLimite, Oids.oidAlertsTypeMonthExtraHours, Oids.oidAlertsTypeMonthFaults, Oids.oidAlertsTypeYearExtraHours, Oids.oidAlertsTypeYearFaults, Oids.oidAlertsTypeMonthlyPayment, Oids.oidAlertsTypeUntrainedDays, Oids.oidAlertsTypeHomeYears, Oids.oidAlertsTypeMovementsTasksToBeApproved, Oids.oidAlertsTypeProofOfLifeApproachingDate, Oids.oidAlertsTypeTravelBreakYearLimit, Oids.oidAlertsTypeTravelBreakDaysWithoutBreak, Oids.oidAlertsTypeTravelBreakOutsideHomeArea, Oids.oidAlertsTypeMovimentFailure, Oids.oidAlertsTypeMarkVacations, Oids.oidAlertsTypeAnnuity, Oids.oidAlertsTypeBirthday, Oids.oidAlertsTypeScheduleFailure, Oids.oidAlertsTypeLate, Oids.oidAlertsTypeWeekScheduleFailure, Oids.oidAlertsTypeFixedScheduleFailure, Oids.oidAlertsTypeUnmarkVacations, Oids.oidAlertsTypeMovimentMissing, Oids.oidAlertsTypeProofOfLifeSuspended };
        /// <summary>
        /// The save tests this array last among the start arrays. A match uses the current moment
        /// instead of 04:00.
        /// </summary>
        private static readonly string[] typesStartNow = { Oids.oidAlertsTypeDocumentsEnding, Oids.oidAlertsTypePackageHoursAvailable, Oids.oidAlertsTypeVisitorRegister, Oids.oidAlertsTypeAccessOnUnauthorizedDoors, Oids.oidAlertsTypeImmediateLate, Oids.oidAlertsTypeImmediateWhenMovementsOutsideSchedule, Oids.oidAlertsTypeImmediateWhenMissingMovementsOnSchedule, Oids.oidAlertsTypeImmediateMovimentFailure, Oids.oidAlertsTypeTemperature, Oids.oidAlertsTypeMovementsWithReasons, Oids.oidAlertsTypeReportsAvailaible, Oids.oidAlertsTypeDocumentsNotFilled, Oids.oidAlertsTypeNetworkFailure };
        /// <summary>
        /// Membership here decides only the properties format, a single whole number from the spin
        /// editor. The start date is decided by the start arrays, which is why a type can appear
        /// here and in one of them.
        /// </summary>
        private static readonly string[] typesWithValue = { Oids.oidAlertsTypeConsecutiveFaults, Oids.oidAlertsTypeConsecutivesLates, Oids.oidAlertsTypeDayExtraHours, Oids.oidAlertsTypeLateLimite, Oids.oidAlertsTypeMonthExtraHours, Oids.oidAlertsTypeMonthFaults, Oids.oidAlertsTypeYearExtraHours, Oids.oidAlertsTypeYearFaults, Oids.oidAlertsTypeMonthlyPayment, Oids.oidAlertsTypeUntrainedDays, Oids.oidAlertsTypeHomeYears, Oids.oidAlertsTypeMovementsTasksToBeApproved, Oids.oidAlertsTypeProofOfLifeApproachingDate, Oids.oidAlertsTypeTravelBreakYearLimit, Oids.oidAlertsTypeTravelBreakDaysWithoutBreak, Oids.oidAlertsTypeTravelBreakOutsideHomeArea, Oids.oidAlertsTypeMonthLate, Oids.oidAlertsTypeReactivation, Oids.oidAlertsTypeNetworkFailure };
        /// <summary>
        /// The one type whose properties hold both a day count and a document list. It is tested
        /// before typesWithValue both when loading and when saving.
        /// </summary>
        private const string typeDocumentsToExpire = Oids.oidAlertsTypeDocumentsEnding;
        /// <summary>
        /// Together with typeDocumentsToExpire, these are the types whose properties include a list
        /// of checked item numbers.
        /// </summary>
        private const string typeReports = Oids.oidAlertsTypeReportsAvailaible;
        private const string typeEmployeeData = Oids.oidAlertsTypeDocumentsNotFilled;

        /// <summary>
        /// Uses a case-insensitive ordinal match, so ids that differ only in letter case still
        /// match. A null id matches nothing.
        /// </summary>
        private static bool IsType(string[] types, string idType)
        {
            return types.Any(t => t.Equals(idType, System.StringComparison.OrdinalIgnoreCase));
        }

        #endregion

        /// <summary>
        /// The editor of one alert (the portal's AddAlerts): its type and what it counts, when it is
        /// processed, what is sent to whom, and the employees it watches.
        /// </summary>
        public DetailAlerts()
        {
            selectedDepartments = new ArrayList();
            selectedEmployees = new ArrayList();
            bodyEmployee = true;
            InitializeComponent();
            // Runs after InitializeComponent because it writes captions into the controls created
            // there. No alert data is read yet, so AddAlertsDataToForm must be called afterwards,
            // as the list screen does.
            InitializeLanguageResource();
        }

        /// <summary>
        /// ShowAlerts calls this before it loads the alert.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }

        /// <summary>
        /// Only assigns text, so it can be called again to refresh the captions.
        /// </summary>
        public void InitializeLanguageResource()
        {
            groupControl1.Text = Resx.Alerts;
            // The asterisk marks the name as required, which matches the first check in the save.
            layoutControlItem4.Text = "*" + Resx.Name;
            layoutControlItem5.Text = Resx.AlertType;
            layoutControlItem6.Text = Resx.TimeAlertWillBeSent;
            layoutControlItem7.Text = Resx.AlertsSendDate;
            layoutControlItem8.Text = Resx.DaysOfTheWeekTheAlertIsRepeated;
            layoutControlItem10.Text = Resx.Employees;
            layoutControlItem13.Text = Resx.SubjectTemplateToSendEmployees;
            layoutControlItem14.Text = Resx.BodyTemplateToSendEmployees;
            layoutControlItem15.Text = Resx.SubjectTemplateToSendSuperiors;
            layoutControlItem16.Text = Resx.BodyTemplateToSendSuperiors;
            layoutControlItem18.Text = Resx.DayOfMonthAlertWillBeSent;
            layoutControlItem19.Text = Resx.Template;
            layoutControlItem21.Text = Resx.SendToSpecificEmail;
            layoutControlItem24.Text = Resx.SendSMSToASpecificNumber;
            layoutControlItemSpin.Text = Resx.AlertProperties;
            layoutControlItemChecked.Text = Resx.Documents;
            checkEditActive.Properties.Caption = Resx.ActiveM;
            checkEditRepeat.Properties.Caption = Resx.RepeatAlertOnMoreThanOneDayOfTheWeek;
            checkEditOneTimeMonth.Properties.Caption = Resx.SendAlertOnlyOnceAMonth;
            checkEditSendEmployees.Properties.Caption = Resx.SendEmailToEmployeesAssociatedWithTheAlert;
            checkEditSendToSuperior.Properties.Caption = Resx.SendEmailToTheSuperiorsOfTheEmployeesAssociatedWithTheAlert;
            checkEditSendEmployeesSMS.Properties.Caption = Resx.SendSMSToEmployeesAssociatedWithAlert;
            checkEditSendSuperiorSMS.Properties.Caption = Resx.SendSMSToTheSuperiorsOfTheEmployeesAssociatedWithTheAlert;
            checkEditAssociateWithNewEmployees.Properties.Caption = Resx.AssociateWithNewEmployees;
            // These three captions are fixed text and do not follow the resource language.
            checkEditonlySendIfEmployeeHasFingerPrint.Properties.Caption = "Enviar só se o colaborador tiver impressão digital";
            checkEditonlySendOnScheduledTime.Properties.Caption = "Enviar só à hora marcada";
            checkEditmergeEmailsIntoOne.Properties.Caption = "Juntar os emails num só";
            simpleButtonAddTemplate.Text = Resx.Add;
            simpleButtonSave.Text = Resx.Save;
            simpleButtonClose.Text = Resx.Close;
            treeListColumnName.Caption = Resx.Name;
            treeListColumnNumber.Caption = Resx.Number;
        }

        /// <summary>
        /// Loads the alert with this id into the form ("-1": a new alert with its defaults): the
        /// types, templates, days and employees first.
        /// </summary>
        public void AddAlertsDataToForm(string idAlerts)
        {
            // Null or empty ids are normalized to "-1", so the rest of the code only compares
            // against that marker.
            _idAlerts = string.IsNullOrEmpty(idAlerts) ? "-1" : idAlerts;
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;

            // Type values are idAlertType strings, which ShowType and the save compare with the
            // Oids constants.
            lookUpEditType.Properties.DataSource = db.getAllAlertsType();
            lookUpEditType.Properties.ValueMember = "idAlertType";
            lookUpEditType.Properties.DisplayMember = "name";
            // The name serves as both the value and the display text, so the add button appends
            // the template's name to the body.
            lookUpEditTemplate.Properties.DataSource = db.getAllAlertsEmailTemplates();
            lookUpEditTemplate.Properties.ValueMember = "name";
            lookUpEditTemplate.Properties.DisplayMember = "name";

            // The separator must be ';' to match the stored daysToRepeat text that is trimmed and
            // assigned below.
            checkedComboBoxEditDaysToRepeat.Properties.SeparatorChar = ';';
            checkedComboBoxEditDaysToRepeat.Properties.Items.Clear();
            string[] days = { Resx.Sunday, Resx.Monday, Resx.Tuesday, Resx.Wednesday, Resx.Thursday, Resx.Friday, Resx.Saturday };
            // Days get the values "1" to "7", starting with Sunday. Stored text is built from
            // these numbers, so the order of the days array fixes their meaning.
            for (int d = 0; d < days.Length; d++)
            {
                checkedComboBoxEditDaysToRepeat.Properties.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem((d + 1).ToString(), days[d]));
            }
            // The tree is filled before the stored links are applied, because checking them needs
            // the nodes to exist.
            LoadEmployees();

            // A new alert skips the query. A stored id that returns no rows falls into the same
            // branch and is reset to "-1", so saving inserts a new alert instead of updating.
            DataTable dtAlert = _idAlerts == "-1" ? null : db.getAlertsById(_idAlerts);
            if (dtAlert == null || dtAlert.Rows.Count == 0)
            {
                _idAlerts = "-1";
                // Defaults for a new alert are 08:00 today, active, repeating on all seven days,
                // day 1 of the month, and email to the employees.
                timeEditTime.EditValue = DateTime.Today.AddHours(8);
                dateEditDate.EditValue = DateTime.Today;
                checkEditActive.Checked = true;
                checkEditRepeat.Checked = true;
                checkedComboBoxEditDaysToRepeat.CheckAll();
                spinEditDay.Value = 1;
                checkEditSendEmployees.Checked = true;
                // With no type chosen yet, ShowType disables both property editors.
                ShowType();
                return;
            }

            DataRow row = dtAlert.Rows[0];
            textEditName.EditValue = row["name"].ToString();
            lookUpEditType.EditValue = row["idAlertType"].ToString();
            DateTime time;
            // Only the time of day is kept and moved onto today; for example, a stored "14:30"
            // becomes today at 14:30. Text that cannot be parsed falls back to today at midnight.
            timeEditTime.EditValue = DateTime.TryParse(row["time"].ToString(), out time) ? DateTime.Today.Add(time.TimeOfDay) : DateTime.Today;
            // A null date falls back to today; any other value goes through Convert.ToDateTime.
            dateEditDate.EditValue = row["date"] == DBNull.Value ? DateTime.Today : Convert.ToDateTime(row["date"]);
            checkEditActive.Checked = Flag(row["active"]);
            checkEditRepeat.Checked = Flag(row["repeat"]);
            // A stored "1;3;" is trimmed to "1;3", which checks Sunday and Tuesday.
            checkedComboBoxEditDaysToRepeat.EditValue = row["daysToRepeat"].ToString().TrimEnd(';');
            checkEditOneTimeMonth.Checked = Flag(row["oneTimePerMonth"]);
            // A null day of the month falls back to 1.
            spinEditDay.Value = row["dayOfMonth"] == DBNull.Value ? 1 : Convert.ToDecimal(row["dayOfMonth"]);
            checkEditSendEmployees.Checked = Flag(row["sendToEmployees"]);
            textEditSubjectEmployee.EditValue = row["employeesSubjectTemplate"].ToString();
            memoEditBodyEmployee.EditValue = row["employeesBodyTemplate"].ToString();
            checkEditSendToSuperior.Checked = Flag(row["sendToSuperior"]);
            textEditSubjectSuperior.EditValue = row["superiorSubjectTemplate"].ToString();
            memoEditBodySuperior.EditValue = row["superiorBodyTemplate"].ToString();
            textEditSpecificEmail.EditValue = row["sendToSpecificEmail"].ToString();
            textEditSSpecificSMS.EditValue = row["sendToSpecificSMS"].ToString();
            checkEditSendEmployeesSMS.Checked = Flag(row["sendToEmployeesSMS"]);
            checkEditSendSuperiorSMS.Checked = Flag(row["sendToSuperiorSMS"]);
            checkEditAssociateWithNewEmployees.Checked = Flag(row["associateWithNewEmployees"]);
            checkEditonlySendIfEmployeeHasFingerPrint.Checked = Flag(row["onlySendIfEmployeeHasFingerPrint"]);
            checkEditonlySendOnScheduledTime.Checked = Flag(row["onlySendOnScheduledTime"]);
            checkEditmergeEmailsIntoOne.Checked = Flag(row["mergeEmailsIntoOne"]);
            // Runs after the type is set and before the properties are applied, because it clears
            // and rebuilds the checked items that the properties refer to.
            ShowType();

            // The properties: a value, a list of ids ("1;3;"), or both ("Days=30:Documents=1;4;").
            string properties = row["properties"].ToString();
            string idType = row["idAlertType"].ToString();
            // For example, "Days=30:Documents=1;4;" loses its first five characters and becomes
            // "30:Documents=1;4;". That splits into "30" and "1;4;", so the spin gets 30 and the
            // list gets "1;4". Without the "Days=" prefix, this type falls through to the list
            // branch.
            if (idType.Equals(typeDocumentsToExpire, System.StringComparison.OrdinalIgnoreCase) && properties.StartsWith("Days="))
            {
                string[] parts = properties.Substring(5).Split(new[] { ":Documents=" }, System.StringSplitOptions.None);
                decimal value;
                // Text that is not a number sets 0 instead of failing the load.
                spinEditProperties.Value = decimal.TryParse(parts[0], out value) ? value : 0;
                checkedComboBoxEditProperties.EditValue = parts.Length > 1 ? parts[1].TrimEnd(';') : "";
            }
            else if (IsType(typesWithValue, idType))
            {
                decimal value;
                // Empty or non-numeric text leaves the spin at 0.
                spinEditProperties.Value = decimal.TryParse(properties, out value) ? value : 0;
            }
            else
            {
                // Every other type lands here, including types that store nothing; empty text
                // checks no items.
                checkedComboBoxEditProperties.EditValue = properties.TrimEnd(';');
            }

            // The employees the alert watches are checked in the tree.
            DataTable dtEmployees = db.getEmployeesAlertsByAlerts(_idAlerts);
            // A null table leaves the selection empty and no node checked.
            if (dtEmployees != null)
            {
                foreach (DataRow employee in dtEmployees.Rows)
                {
                    // Ids are lowercased here and on the tree side, so ids that differ only in
                    // case still match.
                    selectedEmployees.Add(employee["idEmployees"].ToString().ToLower());
                }
            }
            // Only employee nodes are checked from the stored links; department nodes stay
            // unchecked even when all their employees are linked.
            foreach (TreeListNode node in treeList1.GetNodeList())
            {
                if (node.GetValue(treeListColumnType).ToString() == "E" && selectedEmployees.Contains(node.GetValue(treeListColumnId).ToString().ToLower()))
                {
                    node.Checked = true;
                }
            }
            // The popup text lists the checked names, so the selection is visible without opening
            // the tree.
            popupContainerEditEmployees.Text = SelectedEmployeesText();
        }

        /// <summary>
        /// DBNull reads as false. Any other value goes through Convert.ToBoolean, so a stored true
        /// or a nonzero number gives true and 0 gives false.
        /// </summary>
        private static bool Flag(object value)
        {
            return value != DBNull.Value && Convert.ToBoolean(value);
        }

        /// <summary>
        /// The tree of the employees, under their departments; the employees checked are those the
        /// alert watches.
        /// </summary>
        private void LoadEmployees()
        {
            // An empty filter string is passed. Each row carries idDepartment, department,
            // idEmployees, name and number.
            dtResult = Parametro.appLogic.Logic.DbMethods.getAllEmployeesDetails("");
            // Wraps the rebuild in one batch; ClearNodes drops the previous nodes first, and a
            // null table leaves the tree empty.
            treeList1.BeginUnboundLoad();
            treeList1.ClearNodes();
            if (dtResult != null)
            {
                // GroupBy keeps departments in the order their first employee appears, and rows
                // keep their order within each group. A department node takes its name from its
                // first row.
                foreach (var department in dtResult.Rows.Cast<DataRow>().GroupBy(r => r["idDepartment"].ToString()))
                {
                    DataRow first = department.First();
                    // Values follow the column order id, type, name, number set in
                    // InitializeComponent. "D" and "E" are the type markers that the selection
                    // code filters on.
                    TreeListNode parent = treeList1.AppendNode(new object[] { department.Key, "D", first["department"].ToString(), "" }, null);
                    foreach (DataRow employee in department)
                    {
                        treeList1.AppendNode(new object[] { employee["idEmployees"].ToString(), "E", employee["name"].ToString(), employee["number"].ToString() }, parent);
                    }
                }
            }
            treeList1.EndUnboundLoad();
        }

        /// <summary>
        /// The ids of the employees checked in the tree.
        /// </summary>
        private List<string> GetSelectedEmployees()
        {
            // Department nodes are excluded even when checked, so a department counts only through
            // its employee nodes. Ids keep the case they have in the tree.
            return treeList1.GetNodeList().Where(n => n.Checked && n.GetValue(treeListColumnType).ToString() == "E").Select(n => n.GetValue(treeListColumnId).ToString()).ToList();
        }

        private string SelectedEmployeesText()
        {
            // Names are joined with "; ", so two checked employees named A and B give "A; B".
            return string.Join("; ", treeList1.GetNodeList().Where(n => n.Checked && n.GetValue(treeListColumnType).ToString() == "E").Select(n => n.GetValue(treeListColumnName).ToString()));
        }

        /// <summary>
        /// Shows what the chosen type keeps: a value, a list, both or nothing.
        /// </summary>
        private void ShowType()
        {
            // A null type yields "", which matches no list, so both property editors end up
            // disabled.
            string idType = lookUpEditType.EditValue == null ? "" : lookUpEditType.EditValue.ToString();
            bool list = idType.Equals(typeDocumentsToExpire, System.StringComparison.OrdinalIgnoreCase) || idType.Equals(typeReports, System.StringComparison.OrdinalIgnoreCase) || idType.Equals(typeEmployeeData, System.StringComparison.OrdinalIgnoreCase);
            // The spin is enabled for value types and for documents-to-expire, which also stores a
            // day count.
            spinEditProperties.Enabled = IsType(typesWithValue, idType) || idType.Equals(typeDocumentsToExpire, System.StringComparison.OrdinalIgnoreCase);
            checkedComboBoxEditProperties.Enabled = list;
            // Types without a list return before the items are touched, so the previous items stay
            // in the disabled combo.
            if (!list)
            {
                return;
            }

            checkedComboBoxEditProperties.Properties.SeparatorChar = ';';
            // Items are rebuilt every time, so a type change never keeps entries from the previous
            // list.
            checkedComboBoxEditProperties.Properties.Items.Clear();
            string[] items;
            if (idType.Equals(typeDocumentsToExpire, System.StringComparison.OrdinalIgnoreCase))
            {
                layoutControlItemChecked.Text = Resx.Documents;
                items = new[] { Resx.Contracts, Resx.Competencies, Resx.ProfessionalCategory, Resx.Exam, Resx.OperationalSkills, Resx.Documents, Resx.DocumentDelivered };
            }
            else if (idType.Equals(typeReports, System.StringComparison.OrdinalIgnoreCase))
            {
                layoutControlItemChecked.Text = Resx.Reports;
                items = new[] { Resx.ReportDailySummary, Resx.WeekReport, Resx.MonthResume, Resx.FaultsAndExceptionsReport };
            }
            else
            {
                layoutControlItemChecked.Text = Resx.Documents;
                // Fixed labels, not resource strings, for the employee data fields.
                items = new[] { "NIF", "CC/BI", "Passaporte", "Morada", "Código-postal", "Telemovel pessoal", "Telemovel empresa", "Telefone pessoal", "Telefone empresa", "Email pessoal", "Email empresa", "NIB", "Segurança Social" };
            }
            // Each item's value is its 1-based position, so the fourth entry is "4". Stored
            // properties hold these numbers, so the order of the arrays fixes their meaning.
            for (int i = 0; i < items.Length; i++)
            {
                checkedComboBoxEditProperties.Properties.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem((i + 1).ToString(), items[i]));
            }
        }

        private void lookUpEditType_EditValueChanged(object sender, System.EventArgs e)
        {
            // Also runs when AddAlertsDataToForm assigns the stored type.
            ShowType();
        }

        private void checkEditRepeat_CheckedChanged(object sender, System.EventArgs e)
        {
            // A repeated alert is processed on the days chosen; otherwise on its date.
            checkedComboBoxEditDaysToRepeat.Enabled = checkEditRepeat.Checked;
            // The date applies only to a one-off alert, so it is enabled only when neither repeat
            // nor once-a-month is checked.
            dateEditDate.Enabled = !checkEditRepeat.Checked && !checkEditOneTimeMonth.Checked;
        }

        private void checkEditOneTimeMonth_CheckedChanged(object sender, System.EventArgs e)
        {
            // Once a month: on the day of the month chosen.
            spinEditDay.Enabled = checkEditOneTimeMonth.Checked;
            // The date's state depends on both check boxes, so this handler reuses the repeat
            // handler to recompute it.
            checkEditRepeat_CheckedChanged(sender, e);
        }

        private void memoEditBodyEmployee_Enter(object sender, System.EventArgs e)
        {
            // The last body entered is remembered because clicking the add button takes focus away
            // from the memo before the click handler runs.
            bodyEmployee = true;
        }

        private void memoEditBodySuperior_Enter(object sender, System.EventArgs e)
        {
            bodyEmployee = false;
        }

        /// <summary>
        /// Adds the chosen template field to the body last written (the employees' or the
        /// superiors').
        /// </summary>
        private void simpleButtonAddTemplate_Click(object sender, System.EventArgs e)
        {
            // Nothing is added when no template is chosen.
            if (lookUpEditTemplate.EditValue == null)
            {
                return;
            }
            MemoEdit body = bodyEmployee ? memoEditBodyEmployee : memoEditBodySuperior;
            // The name is appended at the end of the text, not at the cursor.
            body.Text = body.Text + lookUpEditTemplate.EditValue.ToString();
        }

        private void treeList1_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // A department checks or unchecks its employees.
            if (e.Node.GetValue(treeListColumnType).ToString() == "D")
            {
                // Only direct children are set; the tree has two levels, so these are the
                // department's employees.
                foreach (TreeListNode child in e.Node.Nodes)
                {
                    child.Checked = e.Node.Checked;
                }
            }
            // Refreshed after every check, whether the node is a department or an employee.
            popupContainerEditEmployees.Text = SelectedEmployeesText();
        }

        /// <summary>
        /// Saves the alert as the portal's AddAlerts does: a name and a type are required, and at
        /// least one employee; the alert is stored, then its employees linked from the date its
        /// type starts counting.
        /// </summary>
        private void simpleButtonSave_Click(object sender, System.EventArgs e)
        {
            // Old errors are cleared first. The checks stop at the first failure, so only one
            // error shows at a time.
            dxErrorProvider1.ClearErrors();
            if (textEditName.Text == string.Empty)
            {
                dxErrorProvider1.SetError(textEditName, Resx.YouHaveToFillInTheNameField);
                return;
            }
            if (lookUpEditType.EditValue == null || lookUpEditType.EditValue.ToString() == "")
            {
                dxErrorProvider1.SetError(lookUpEditType, Resx.ThisFieldIsRequired);
                return;
            }
            // Only checked employee nodes count.
            List<string> employees = GetSelectedEmployees();
            if (employees.Count == 0)
            {
                dxErrorProvider1.SetError(popupContainerEditEmployees, Resx.YouMustSelectAtLeastOneEmployee);
                return;
            }

            string idType = lookUpEditType.EditValue.ToString();
            // Each checked item value gets a trailing ';', so Monday and Friday give "2;6;". The
            // text is saved even when repeat is off.
            string daysToRepeat = string.Concat(checkedComboBoxEditDaysToRepeat.Properties.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value + ";"));
            // Built the same way, so items 1 and 4 give "1;4;".
            string checkedProperties = string.Concat(checkedComboBoxEditProperties.Properties.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value + ";"));
            string propertiesValue = "";
            // For example, a spin value of 30 with items 1 and 4 checked saves
            // "Days=30:Documents=1;4;", the format that AddAlertsDataToForm splits.
            // Convert.ToInt32 rounds the decimal to the nearest whole number, with halves going to
            // even.
            if (idType.Equals(typeDocumentsToExpire, System.StringComparison.OrdinalIgnoreCase))
            {
                propertiesValue = "Days=" + Convert.ToInt32(spinEditProperties.Value) + ":Documents=" + checkedProperties;
            }
            else if (IsType(typesWithValue, idType))
            {
                propertiesValue = Convert.ToInt32(spinEditProperties.Value).ToString();
            }
            else if (idType.Equals(typeReports, System.StringComparison.OrdinalIgnoreCase) || idType.Equals(typeEmployeeData, System.StringComparison.OrdinalIgnoreCase))
            {
                propertiesValue = checkedProperties;
            }

            // The default start is 04:00 today. The arrays are tested in order and the first match
            // wins, so a start-tomorrow type gets 04:00 the next day and a type in no array keeps
            // 04:00 today.
            DateTime startComputingDate = DateTime.Today.AddHours(4);
            if (IsType(typesStartIn100Years, idType))
            {
                startComputingDate = startComputingDate.AddYears(100);
            }
            else if (IsType(typesStartTomorrow, idType))
            {
                startComputingDate = startComputingDate.AddDays(1);
            }
            else if (IsType(typesStartNow, idType))
            {
                // Start-now types use the current moment, without the 04:00 offset.
                startComputingDate = DateTime.Now;
            }

            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // A cleared date is saved as today.
            DateTime date = dateEditDate.EditValue == null ? DateTime.Today : dateEditDate.DateTime;
            // Active and repeat are sent as 1/0 integers, the other flags as booleans, and the
            // time as "HH:mm" text. A return of "-1" means failure; for an insert, any other value
            // is taken as the new alert's id.
            string returnValue = db.newOrUpdateAlerts(_idAlerts, idType, textEditName.Text, timeEditTime.Time.ToString("HH:mm"), date,
                checkEditActive.Checked ? 1 : 0, checkEditRepeat.Checked ? 1 : 0, daysToRepeat,
                checkEditSendEmployees.Checked, textEditSubjectEmployee.Text, memoEditBodyEmployee.Text,
                checkEditSendToSuperior.Checked, textEditSubjectSuperior.Text, memoEditBodySuperior.Text,
                checkEditOneTimeMonth.Checked, Convert.ToInt32(spinEditDay.Value), propertiesValue, DateTime.Now,
                textEditSpecificEmail.Text, textEditSSpecificSMS.Text, checkEditSendEmployeesSMS.Checked, checkEditSendSuperiorSMS.Checked,
                checkEditAssociateWithNewEmployees.Checked, checkEditonlySendIfEmployeeHasFingerPrint.Checked, checkEditonlySendOnScheduledTime.Checked, checkEditmergeEmailsIntoOne.Checked);
            if (returnValue == "-1")
            {
                // The editor stays open with its values so the user can try again.
                XtraMessageBox.Show(_idAlerts == "-1" ? Resx.ErrorAddingAlert : Resx.ErrorUpdatingAlert, Resx.Alerts, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // An update links the employees anew; an insert links them to the new alert.
            string idAlerts = _idAlerts;
            if (idAlerts != "-1")
            {
                db.deleteEmployeesAlerts(idAlerts);
            }
            else
            {
                // For an insert, the id returned by the data layer becomes the link target.
                idAlerts = returnValue;
            }
            foreach (string idEmployee in employees)
            {
                // Every link gets the same start date computed above.
                db.AddEmployeesAlerts(idEmployee, idAlerts, startComputingDate);
            }
            // Disposing ends the editor. The list that opened it reacts to the Disposed event by
            // removing the page and reloading.
            Dispose();
        }

        /// <summary>
        /// Closing disposes the editor; the list it came from shows again.
        /// </summary>
        private void simpleButtonClose_Click(object sender, System.EventArgs e)
        {
            // Nothing is saved; disposal alone triggers the cleanup in the list.
            Dispose();
        }

        /// <summary>
        /// Disposes the components container, which holds the error provider and image collection,
        /// then the base control and its children.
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
        /// Builds the controls in code: the employee tree inside its popup, the event wiring, the
        /// layout items each tied to one editor, and the layout placed in the group box that fills
        /// the control. The tree's column order must match the value arrays that LoadEmployees
        /// appends. spinEditDay starts disabled to match once-a-month being unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            imageCollection1 = new ImageCollection(components);
            groupControl1 = new GroupControl();
            layoutControl1 = new LayoutControl();
            layoutControlGroup1 = new LayoutControlGroup();
            simpleButtonClose = new SimpleButton();
            simpleButtonSave = new SimpleButton();
            simpleButtonAddTemplate = new SimpleButton();
            checkEditActive = new CheckEdit();
            dateEditDate = new DateEdit();
            timeEditTime = new TimeEdit();
            lookUpEditType = new LookUpEdit();
            lookUpEditTemplate = new LookUpEdit();
            textEditName = new TextEdit();
            checkEditRepeat = new CheckEdit();
            checkedComboBoxEditDaysToRepeat = new CheckedComboBoxEdit();
            spinEditDay = new SpinEdit();
            checkEditOneTimeMonth = new CheckEdit();
            memoEditBodySuperior = new MemoEdit();
            memoEditBodyEmployee = new MemoEdit();
            textEditSubjectSuperior = new TextEdit();
            textEditSubjectEmployee = new TextEdit();
            checkEditSendToSuperior = new CheckEdit();
            checkEditSendEmployees = new CheckEdit();
            popupContainerEditEmployees = new PopupContainerEdit();
            popupContainerControl1 = new PopupContainerControl();
            treeList1 = new TreeList();
            treeListColumnId = new TreeListColumn();
            treeListColumnType = new TreeListColumn();
            treeListColumnName = new TreeListColumn();
            treeListColumnNumber = new TreeListColumn();
            checkedComboBoxEditProperties = new CheckedComboBoxEdit();
            spinEditProperties = new SpinEdit();
            textEditSpecificEmail = new TextEdit();
            textEditSSpecificSMS = new TextEdit();
            checkEditSendSuperiorSMS = new CheckEdit();
            checkEditSendEmployeesSMS = new CheckEdit();
            spinEditResend = new SpinEdit();
            checkedComboBoxEditToDevices = new CheckedComboBoxEdit();
            checkEditGroup = new CheckEdit();
            checkEditAssociateWithNewEmployees = new CheckEdit();
            checkEditonlySendIfEmployeeHasFingerPrint = new CheckEdit();
            checkEditmergeEmailsIntoOne = new CheckEdit();
            checkEditonlySendOnScheduledTime = new CheckEdit();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItemActive = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlItem6 = new LayoutControlItem();
            layoutControlItem7 = new LayoutControlItem();
            layoutControlItem8 = new LayoutControlItem();
            layoutControlItemRepeat = new LayoutControlItem();
            layoutControlItem10 = new LayoutControlItem();
            layoutControlItemSendEmployees = new LayoutControlItem();
            layoutControlItemSendToSuperior = new LayoutControlItem();
            layoutControlItem13 = new LayoutControlItem();
            layoutControlItem14 = new LayoutControlItem();
            layoutControlItem15 = new LayoutControlItem();
            layoutControlItem16 = new LayoutControlItem();
            layoutControlItem18 = new LayoutControlItem();
            layoutControlItemOneTimeMonth = new LayoutControlItem();
            layoutControlItem19 = new LayoutControlItem();
            layoutControlItem20 = new LayoutControlItem();
            layoutControlItemSpin = new LayoutControlItem();
            layoutControlItemChecked = new LayoutControlItem();
            layoutControlItem21 = new LayoutControlItem();
            layoutControlItemSendEmployeesSMS = new LayoutControlItem();
            layoutControlItemSendSuperiorSMS = new LayoutControlItem();
            layoutControlItem24 = new LayoutControlItem();
            layoutControlItemDevice = new LayoutControlItem();
            layoutControlItemResend = new LayoutControlItem();
            layoutControlItemGroup = new LayoutControlItem();
            layoutControlItemAssociateWithNewEmployees = new LayoutControlItem();
            layoutControlItemonlySendIfEmployeeHasFingerPrint = new LayoutControlItem();
            layoutControlItemonlySendOnScheduledTime = new LayoutControlItem();
            layoutControlItemmergeEmailsIntoOne = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            emptySpaceItem2 = new EmptySpaceItem();
            emptySpaceItem6 = new EmptySpaceItem();
            SuspendLayout();

            // The tree of the employees, shown in the employees' popup.
            treeListColumnId.FieldName = "id";
            treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            treeListColumnId.Name = "treeListColumnId";
            treeListColumnType.FieldName = "type";
            treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            treeListColumnType.Name = "treeListColumnType";
            treeListColumnName.FieldName = "name";
            treeListColumnName.Name = "treeListColumnName";
            treeListColumnName.Visible = true;
            treeListColumnNumber.FieldName = "number";
            treeListColumnNumber.Name = "treeListColumnNumber";
            treeListColumnNumber.Visible = true;
            treeList1.Columns.AddRange(new TreeListColumn[] { treeListColumnId, treeListColumnType, treeListColumnName, treeListColumnNumber });
            treeList1.OptionsView.ShowCheckBoxes = true;
            treeList1.Name = "treeList1";
            treeList1.Dock = DockStyle.Fill;
            treeList1.AfterCheckNode += treeList1_AfterCheckNode;
            popupContainerControl1.Controls.Add(treeList1);
            popupContainerControl1.Name = "popupContainerControl1";
            popupContainerControl1.Size = new System.Drawing.Size(400, 300);
            popupContainerEditEmployees.Properties.PopupControl = popupContainerControl1;

            textEditName.Name = "textEditName";
            lookUpEditType.Name = "lookUpEditType";
            lookUpEditType.EditValueChanged += lookUpEditType_EditValueChanged;
            lookUpEditTemplate.Name = "lookUpEditTemplate";
            timeEditTime.Name = "timeEditTime";
            dateEditDate.Name = "dateEditDate";
            checkEditActive.Name = "checkEditActive";
            checkEditRepeat.Name = "checkEditRepeat";
            checkEditRepeat.CheckedChanged += checkEditRepeat_CheckedChanged;
            checkedComboBoxEditDaysToRepeat.Name = "checkedComboBoxEditDaysToRepeat";
            checkEditOneTimeMonth.Name = "checkEditOneTimeMonth";
            checkEditOneTimeMonth.CheckedChanged += checkEditOneTimeMonth_CheckedChanged;
            spinEditDay.Name = "spinEditDay";
            spinEditDay.Enabled = false;
            spinEditProperties.Name = "spinEditProperties";
            checkedComboBoxEditProperties.Name = "checkedComboBoxEditProperties";
            popupContainerEditEmployees.Name = "popupContainerEditEmployees";
            checkEditSendEmployees.Name = "checkEditSendEmployees";
            textEditSubjectEmployee.Name = "textEditSubjectEmployee";
            memoEditBodyEmployee.Name = "memoEditBodyEmployee";
            memoEditBodyEmployee.Enter += memoEditBodyEmployee_Enter;
            checkEditSendToSuperior.Name = "checkEditSendToSuperior";
            textEditSubjectSuperior.Name = "textEditSubjectSuperior";
            memoEditBodySuperior.Name = "memoEditBodySuperior";
            memoEditBodySuperior.Enter += memoEditBodySuperior_Enter;
            simpleButtonAddTemplate.Name = "simpleButtonAddTemplate";
            simpleButtonAddTemplate.Click += simpleButtonAddTemplate_Click;
            textEditSpecificEmail.Name = "textEditSpecificEmail";
            textEditSSpecificSMS.Name = "textEditSSpecificSMS";
            checkEditSendEmployeesSMS.Name = "checkEditSendEmployeesSMS";
            checkEditSendSuperiorSMS.Name = "checkEditSendSuperiorSMS";
            checkEditAssociateWithNewEmployees.Name = "checkEditAssociateWithNewEmployees";
            checkEditonlySendIfEmployeeHasFingerPrint.Name = "checkEditonlySendIfEmployeeHasFingerPrint";
            checkEditonlySendOnScheduledTime.Name = "checkEditonlySendOnScheduledTime";
            checkEditmergeEmailsIntoOne.Name = "checkEditmergeEmailsIntoOne";
            spinEditResend.Name = "spinEditResend";
            checkedComboBoxEditToDevices.Name = "checkedComboBoxEditToDevices";
            checkEditGroup.Name = "checkEditGroup";
            simpleButtonSave.Name = "simpleButtonSave";
            simpleButtonSave.Click += simpleButtonSave_Click;
            simpleButtonClose.Name = "simpleButtonClose";
            simpleButtonClose.Click += simpleButtonClose_Click;

            layoutControlItem4.Control = textEditName;
            layoutControlItem5.Control = lookUpEditType;
            layoutControlItemSpin.Control = spinEditProperties;
            layoutControlItemChecked.Control = checkedComboBoxEditProperties;
            layoutControlItem6.Control = timeEditTime;
            layoutControlItem7.Control = dateEditDate;
            layoutControlItemRepeat.Control = checkEditRepeat;
            layoutControlItemRepeat.TextVisible = false;
            layoutControlItem8.Control = checkedComboBoxEditDaysToRepeat;
            layoutControlItemOneTimeMonth.Control = checkEditOneTimeMonth;
            layoutControlItemOneTimeMonth.TextVisible = false;
            layoutControlItem18.Control = spinEditDay;
            layoutControlItem10.Control = popupContainerEditEmployees;
            layoutControlItemSendEmployees.Control = checkEditSendEmployees;
            layoutControlItemSendEmployees.TextVisible = false;
            layoutControlItem13.Control = textEditSubjectEmployee;
            layoutControlItem14.Control = memoEditBodyEmployee;
            layoutControlItemSendToSuperior.Control = checkEditSendToSuperior;
            layoutControlItemSendToSuperior.TextVisible = false;
            layoutControlItem15.Control = textEditSubjectSuperior;
            layoutControlItem16.Control = memoEditBodySuperior;
            layoutControlItem19.Control = lookUpEditTemplate;
            layoutControlItem20.Control = simpleButtonAddTemplate;
            layoutControlItem20.TextVisible = false;
            layoutControlItem21.Control = textEditSpecificEmail;
            layoutControlItem24.Control = textEditSSpecificSMS;
            layoutControlItemSendEmployeesSMS.Control = checkEditSendEmployeesSMS;
            layoutControlItemSendEmployeesSMS.TextVisible = false;
            layoutControlItemSendSuperiorSMS.Control = checkEditSendSuperiorSMS;
            layoutControlItemSendSuperiorSMS.TextVisible = false;
            layoutControlItemAssociateWithNewEmployees.Control = checkEditAssociateWithNewEmployees;
            layoutControlItemAssociateWithNewEmployees.TextVisible = false;
            layoutControlItemonlySendIfEmployeeHasFingerPrint.Control = checkEditonlySendIfEmployeeHasFingerPrint;
            layoutControlItemonlySendIfEmployeeHasFingerPrint.TextVisible = false;
            layoutControlItemonlySendOnScheduledTime.Control = checkEditonlySendOnScheduledTime;
            layoutControlItemonlySendOnScheduledTime.TextVisible = false;
            layoutControlItemmergeEmailsIntoOne.Control = checkEditmergeEmailsIntoOne;
            layoutControlItemmergeEmailsIntoOne.TextVisible = false;
            // The device, resend and group options belong to alert kinds this screen does not
            // save (the portal's AddAlerts has none of them): they stay hidden.
            layoutControlItemDevice.Control = checkedComboBoxEditToDevices;
            layoutControlItemDevice.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItemResend.Control = spinEditResend;
            layoutControlItemResend.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItemGroup.Control = checkEditGroup;
            layoutControlItemGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItemActive.Control = checkEditActive;
            layoutControlItemActive.TextVisible = false;
            layoutControlItem1.Control = simpleButtonSave;
            layoutControlItem1.TextVisible = false;
            layoutControlItem2.Control = simpleButtonClose;
            layoutControlItem2.TextVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItem4, layoutControlItem5, layoutControlItemSpin, layoutControlItemChecked, layoutControlItem6, layoutControlItem7,
                layoutControlItemRepeat, layoutControlItem8, layoutControlItemOneTimeMonth, layoutControlItem18, layoutControlItem10,
                layoutControlItemSendEmployees, layoutControlItem13, layoutControlItem14, layoutControlItemSendToSuperior, layoutControlItem15,
                layoutControlItem16, layoutControlItem19, layoutControlItem20, layoutControlItem21, layoutControlItem24,
                layoutControlItemSendEmployeesSMS, layoutControlItemSendSuperiorSMS, layoutControlItemAssociateWithNewEmployees,
                layoutControlItemonlySendIfEmployeeHasFingerPrint, layoutControlItemonlySendOnScheduledTime, layoutControlItemmergeEmailsIntoOne,
                layoutControlItemDevice, layoutControlItemResend, layoutControlItemGroup, layoutControlItemActive, emptySpaceItem1,
                layoutControlItem1, layoutControlItem2, emptySpaceItem2, emptySpaceItem6 });
            layoutControl1.Controls.AddRange(new Control[] {
                textEditName, lookUpEditType, spinEditProperties, checkedComboBoxEditProperties, timeEditTime, dateEditDate, checkEditRepeat,
                checkedComboBoxEditDaysToRepeat, checkEditOneTimeMonth, spinEditDay, popupContainerEditEmployees, checkEditSendEmployees,
                textEditSubjectEmployee, memoEditBodyEmployee, checkEditSendToSuperior, textEditSubjectSuperior, memoEditBodySuperior,
                lookUpEditTemplate, simpleButtonAddTemplate, textEditSpecificEmail, textEditSSpecificSMS, checkEditSendEmployeesSMS,
                checkEditSendSuperiorSMS, checkEditAssociateWithNewEmployees, checkEditonlySendIfEmployeeHasFingerPrint,
                checkEditonlySendOnScheduledTime, checkEditmergeEmailsIntoOne, checkedComboBoxEditToDevices, spinEditResend, checkEditGroup,
                checkEditActive, simpleButtonSave, simpleButtonClose, popupContainerControl1 });
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Dock = DockStyle.Fill;
            groupControl1.Name = "groupControl1";
            groupControl1.Dock = DockStyle.Fill;
            groupControl1.Controls.Add(layoutControl1);
            Controls.Add(groupControl1);
            Name = "DetailAlerts";
            Size = new System.Drawing.Size(700, 900);
            ResumeLayout(false);
        }
    }
}
