/*
 * Builds the body of a modal dialog that adds or edits an employee absence or vacation. The
 * constructor fills a tree of departments and their employees and loads the reason and
 * vacation-type lists. StartFormAction wraps the control in a FormDefault host, fills the fields
 * from the stored record when editing, and blocks in ShowDialog. While the dialog is open, the
 * dates, the employee choice and the continuous-days box drive day counts that come from named
 * queries in QueriesHash. Save builds a list of target employee ids, writes each one through the
 * logic layer or the database, recalculates that employee, then refreshes the caller's list and
 * the main search and closes the host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using time.track.logic;
using time.track.utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using System.Security.Principal;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using time.track.framework;
using DataLayer;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class OutsPopUpData : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The dialog's mode. Values 0 and 1 are absences and 2 and 3 are vacations. The code tests
        /// these only by equality. The mode sets the captions, decides which reason editor Save
        /// reads, and decides whether id is passed on as the record being edited.
        /// </summary>
        public enum OperationType
        {
            ADD_ABSENCE = 0,
            EDIT_ABSENCE = 1,
            ADD_VACATION = 2,
            EDIT_VACATION = 3,
        }

        /// <summary>
        /// Id of the record being edited. It is public so a caller can set it before
        /// StartFormAction runs in an edit mode, because fillObject(id) reads it there. In
        /// ADD_VACATION, CalculateNumbDaysVacations sets it to "-2" when it is still null.
        /// </summary>
        public string id;
        /// <summary>
        /// Set only by AddAbsenceDataToForm and AddVacationsDataToForm. While it is non-null, Save
        /// writes for this one employee alone, and the vacation queries use it in place of the
        /// radio or tree selection.
        /// </summary>
        private string idEmployee;
        public bool isVacancy = false;
        /// <summary>
        /// Caller lists set through setCallerForm. After a save, LoadData is called on whichever of
        /// the two is non-null.
        /// </summary>
        private EmployeesTreatmentVacations formEmployeesTreatmentVacations;
        private EmployeesTreatmentAbsences formEmployeesTreatmentAbsences;
        /// <summary>
        /// Fixed at construction. InitializeLanguageResource, AddAbsenceDataToForm and Save read
        /// this field. StartFormAction switches on its own argument instead, so the two are
        /// separate inputs.
        /// </summary>
        private readonly OperationType _opType;
        /// <summary>
        /// The host dialog. It is created in StartFormAction or handed in by setCallerForm.
        /// radioGroup1_SelectedIndexChanged resizes it without a null check, so it must be set
        /// before the user changes the radio choice.
        /// </summary>
        private FormDefault _formDefault;
        private readonly FormMain main;

        private ArrayList selectedDepartments = new ArrayList();
        /// <summary>
        /// Filled by fillTreeList with the employee numbers that match an entry of
        /// main.popUpSelectDivision.selectedPath under a matching root department. When the second
        /// radio choice is active, CalculateNumbDaysVacations joins it with commas as the
        /// idemployee parameter.
        /// </summary>
        private ArrayList selectedEmployees = new ArrayList();
        private bool manualChange = false;

        /// <summary>
        /// Holds the error provider and the image collection created in InitializeComponent;
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.MemoEdit memoEditDescription;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.LabelControl labelControlNumDays;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1Reasons;
        private DevExpress.XtraEditors.DateEdit dateEditEnd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemReason2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumDays;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LabelControl labelControlTotalDays;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTotalDays;
        private DevExpress.XtraEditors.LabelControl labelControlUsedDays;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUsedDays;
        private DevExpress.XtraEditors.TimeEdit timeEditEnd;
        private DevExpress.XtraEditors.TimeEdit timeEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEndTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStartTime;
        private DevExpress.XtraEditors.SpinEdit spinEditEmployeeNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEmpNr;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemAvailableDays;
        private DevExpress.XtraEditors.LabelControl labelControlAvaliableDays;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAvailableDays;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditEmployees;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private System.Windows.Forms.CheckBox checkBoxDiasSeguidos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDaysContinuous;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditVacType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVacType;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton buttonOpenFile;
        private DevExpress.XtraEditors.TextEdit textBoxDocPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDownloadJustification;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteJustification;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditEmployees;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEditReasons;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemReason;

        /// <summary>
        /// main must be stored first, because every later step reads main.resourceManager or
        /// main.database. InitializeComponent must come before the language and data loaders,
        /// because they write to its controls. The height follows the main form's height minus 170
        /// pixels.
        /// </summary>
        public OutsPopUpData(OperationType operationType, FormMain main)
        {
            this.main = main;
            this._opType = operationType;
            InitializeComponent();
            InitializeLanguageResource();
            Size = new System.Drawing.Size(Size.Width, main.Height - 170);
            LoadEmployees();
            loadReasonAbsences();
            loadAbsencesVacTypes();
            CalculateNumbDays();
        }

        private void OutsPopUpData_Load(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// fillTreeList builds the tree and returns the preselected employee numbers. Each root
        /// node is then passed to ConfigSchedules.selectChildsAndParentNode.
        /// </summary>
        private void LoadEmployees()
        {
            ConfigSchedules cs = new ConfigSchedules();
            selectedEmployees = fillTreeList();
            int i = 0;
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode child in treeList1.Nodes)
            {
                loadChildEmployees(child);
                cs.selectChildsAndParentNode(child);
            }

            // Clears the check on every descendant of each root. Whatever the loop above did, no
            // employee starts checked. This loop does not touch the root nodes themselves.
            for (i = 0; i < treeList1.Nodes.Count; i++)
            {
                selectDeselectChilds(treeList1.Nodes[i], false);
            }
        }

        /// <summary>
        /// Each case creates a 700x590 host, gives it a title built from the resource captions and
        /// passes the mode to init. Inside each case the ternary always yields c itself; for
        /// example, in the ADD_ABSENCE case the test c == ADD_ABSENCE is true. A value outside the
        /// four modes leaves _formDefault as it was before the call.
        /// </summary>
        internal void StartFormAction(OperationType c)
        {
            switch (c)
            {
                case OperationType.ADD_ABSENCE:
                    _formDefault = new FormDefault(700, 590);
                    _formDefault.Text = main.resourceManager.GetString("AbsenceData.Text") + " - " + main.resourceManager.GetString("strAdd");
                    _formDefault.FormMain = main;
                    _formDefault.init(c == OperationType.ADD_ABSENCE ? OperationType.ADD_ABSENCE : OperationType.EDIT_ABSENCE, this);
                    break;
                case OperationType.EDIT_ABSENCE:
                    _formDefault = new FormDefault(700, 590);
                    _formDefault.Text = main.resourceManager.GetString("AbsenceData.Text") + " - " + main.resourceManager.GetString("strEdit");
                    _formDefault.FormMain = main;
                    _formDefault.init(c == OperationType.ADD_ABSENCE ? OperationType.ADD_ABSENCE : OperationType.EDIT_ABSENCE, this);
                    break;
                case OperationType.ADD_VACATION:
                    _formDefault = new FormDefault(700, 590);
                    _formDefault.Text = main.resourceManager.GetString("VacationData.Text") + " - " + main.resourceManager.GetString("strAdd");
                    _formDefault.FormMain = main;
                    _formDefault.init(c == OperationType.ADD_VACATION ? OperationType.ADD_VACATION : OperationType.EDIT_VACATION, this);
                    break;
                case OperationType.EDIT_VACATION:
                    _formDefault = new FormDefault(700, 590);
                    _formDefault.Text = main.resourceManager.GetString("VacationData.Text") + " - " + main.resourceManager.GetString("strEdit");
                    _formDefault.FormMain = main;
                    _formDefault.init(c == OperationType.ADD_VACATION ? OperationType.ADD_VACATION : OperationType.EDIT_VACATION, this);
                    break;
            }

            // Runs for every mode after the switch has created the host. It hands this control,
            // its layout and its Save and Delete buttons to the host.
            _formDefault.setPopUp(this, this.layoutControl1, this.simpleButtonSave, this.simpleButtonDel);
            switch (c)
            {
                case OperationType.ADD_ABSENCE:
                    break;
                case OperationType.EDIT_ABSENCE:
                    // Loads the stored absence by id and copies it into the fields. A null
                    // document path or file name becomes an empty string before Path.Combine. For
                    // example, "docs" and "a.pdf" give "docs\a.pdf" on Windows, and two nulls give
                    // "". The justification id decides whether the download and delete buttons
                    // replace the file picker.
                    EmployeesAbsencesController empAbsences = new EmployeesAbsencesController();
                    empAbsences.fillObject(id);
                    AddAbsenceDataToForm(id, empAbsences.iidemployee, 
                        main.resourceManager.GetString("strEmployee"), 
                        empAbsences.inumber, empAbsences.dstartdate, empAbsences.dstopdate, 
                        empAbsences.scomments, empAbsences.sautojust,
                        Path.Combine(empAbsences.sdocpath != null ? empAbsences.sdocpath : "", empAbsences.sdoc != null ? empAbsences.sdoc : ""),
                        empAbsences.iidabsencesjustification, empAbsences.iidreasons);
                    break;
                case OperationType.ADD_VACATION:
                    break;
                case OperationType.EDIT_VACATION:
                    // Loads the stored vacation by id. Its ivalueday arrives as nDays, and a
                    // positive value checks the continuous-days box.
                    EmployeesVacationsController empVacations = new EmployeesVacationsController();
                    empVacations.fillObject(id);
                    AddVacationsDataToForm(id, empVacations.iidemployee,
                        main.resourceManager.GetString("strEmployee"),
                        empVacations.inumber, empVacations.dstartdate, empVacations.dstopdate,
                        empVacations.scomments, empVacations.ivalueday);
                    break;
            }

            // Blocks until the host closes. Save closes it after writing.
            _formDefault.ShowDialog();
        }

        /// <summary>
        /// Sets the title and captions from the main form's resource set, so main and
        /// main.resourceManager must be valid before this runs.
        /// </summary>
        public void InitializeLanguageResource()
        {
            switch (this._opType)
            {
                case OperationType.ADD_ABSENCE:
                    this.Text = main.resourceManager.GetString("AbsenceData.Text") + " - " + main.resourceManager.GetString("strAdd");
                    break;
                case OperationType.EDIT_ABSENCE:
                    this.Text = main.resourceManager.GetString("AbsenceData.Text") + " - " + main.resourceManager.GetString("strEdit");
                    break;
                case OperationType.ADD_VACATION:
                    this.Text = main.resourceManager.GetString("VacationData.Text") + " - " + main.resourceManager.GetString("strAdd");
                    break;
                case OperationType.EDIT_VACATION:
                    this.Text = main.resourceManager.GetString("VacationData.Text") + " - " + main.resourceManager.GetString("strEdit");
                    break;
            }

            layoutControl1.Text = main.resourceManager.GetString("strMainData");
            layoutControlGroup1.Text = main.resourceManager.GetString("strMainData");
            layoutControlGroup2.Text = main.resourceManager.GetString("strEmployees");

            layoutControlItem2.Text = main.resourceManager.GetString("strStartDate");
            layoutControlItem6.Text = main.resourceManager.GetString("strStopDate");

            layoutControlItem14.Text = main.resourceManager.GetString("strReason");

            // Only when adding an absence do the two radio items get their captions (all
            // employees, selected employees), and the captions of the three employee-picker items
            // are blanked. The other modes caption only the employee lookup.
            if (_opType == OperationType.ADD_ABSENCE)
            {
                this.radioGroup1.Properties.Items[0].Description = main.resourceManager.GetString("strAllEmpl");
                this.radioGroup1.Properties.Items[1].Description = main.resourceManager.GetString("strSelectEmpl");
                layoutControlItem5.Text = "";
                layoutControlItem4.Text = "";
                layoutControlItem3.Text = "";
            }
            else
            {
                layoutControlItem5.Text = main.resourceManager.GetString("strEmployee");
            }
        }

        /// <summary>
        /// Stores the vacations list for refresh after a save and replaces any host set earlier.
        /// </summary>
        internal void setCallerForm(EmployeesTreatmentVacations form, FormDefault formDefault)
        {
            formEmployeesTreatmentVacations = form;
            _formDefault = formDefault;
        }

        /// <summary>
        /// Stores the absences list for refresh after a save and replaces any host set earlier.
        /// </summary>
        internal void setCallerForm(EmployeesTreatmentAbsences form, FormDefault formDefault)
        {
            formEmployeesTreatmentAbsences = form;
            _formDefault = formDefault;
        }

        // The employee's outs (EmployeesOuts) and vacations (EmployeesVacations) lists are the
        // treatment's absences and vacations panels: the two overloads above.

        public void AddAbsenceDataToForm(string idAbsence, string idEmpl, string emplName, int empNumber, DateTime startDate, DateTime stopDate, string comments, string reason, string filename, string idAbsencesJustification, string idReasons)
        {
            // Storing idEmployee narrows Save and the vacation queries to this employee. The
            // employee lookup is locked so the user cannot change it.
            this.id = idAbsence;
            this.idEmployee = idEmpl;
            lookUpEditEmployees.Enabled = false;

            // In edit mode the searchable reason editor is hidden and the plain lookup is shown at
            // a fixed place and size. Save reads lookUpEdit1Reasons in this mode, so the shown
            // editor is the one that counts. When a justification id exists, the path box and the
            // open-file button are hidden and the download and delete buttons are shown.
            if (_opType == OperationType.EDIT_ABSENCE)
            {
                searchLookUpEditReasons.Visible = false;
                lookUpEdit1Reasons.Visible = true;
                lookUpEdit1Reasons.Location = new System.Drawing.Point(0, 51);
                lookUpEdit1Reasons.Size = new System.Drawing.Size(620, 22);
                layoutControlItem14.Control.Hide();
                layoutControlItem9.Control.Show();
                textBoxDocPath.Text = filename;
                if(!string.IsNullOrEmpty(idAbsencesJustification))
                {
                    layoutControlItem11.Control.Hide();
                    layoutControlItem7.Control.Hide();
                    layoutControlItem12.Control.Show();
                    layoutControlItem13.Control.Show();
                }
                lookUpEdit1Reasons.EditValue = idReasons;
            }
            else
            {
                // Outside edit mode, the path box receives the idAbsencesJustification argument
                // and the lookup receives the employee id.
                textBoxDocPath.Text = idAbsencesJustification;
                lookUpEditEmployees.EditValue = idEmpl;
            }

            dateEditStart.DateTime = startDate;
            // The times are shown as "HH:mm", so a start at 09:05:40 shows "09:05". Save later
            // rebuilds start and stop from each date editor plus its time editor.
            timeEditStart.Properties.Mask.EditMask = "HH:mm";
            timeEditStart.Text = startDate.ToString("HH:mm");
            dateEditEnd.DateTime = stopDate;
            timeEditEnd.Properties.Mask.EditMask = "HH:mm";
            timeEditEnd.Text = stopDate.ToString("HH:mm");
           
            memoEditDescription.Text = comments;

            // Setting the number can raise spin1_EditValueChanged, which sets the lookup from that
            // number. addEmployeeName then sets the lookup to the id passed in.
            addEmployeeNumber(empNumber);
            addEmployeeName(idEmpl);

            // Refreshes the day label for the absence range.
            CalculateNumbDaysAbsences(startDate, stopDate);
        }

        public void AddVacationsDataToForm(string idVacations, string idEmpl, string emplName, int empNumber, DateTime startDate, DateTime stopDate, string comments, double nDays)
        {
            // Same record-loading steps as for an absence, without the reason and justification
            // fields.
            this.id = idVacations;
            this.idEmployee = idEmpl;
            lookUpEditEmployees.Enabled = false;
            // Any positive value checks the box, while 0 or a negative value leaves it clear. The
            // box changes how VacationDays counts, so it is set before the counts are computed.
            checkBoxDiasSeguidos.Checked = nDays > 0 ? true : false;
            dateEditStart.DateTime = startDate;
            dateEditEnd.DateTime = stopDate;
            memoEditDescription.Text = comments;

            addEmployeeNumber(empNumber);
            addEmployeeName(idEmpl);

            CalculateNumbDaysVacations(startDate, stopDate);
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 means every employee. It clears the employee lookup and the popup text,
            // hides the employee group, shrinks the host to 260 pixels high and recomputes the
            // vacation figures. Index 1 shows the group again at the 590-pixel height that
            // StartFormAction uses.
            if(radioGroup1.SelectedIndex == 0)
            {
                lookUpEditEmployees.EditValue = "";
                popupContainerEdit1.EditValue = "";
                layoutControlGroup2.Hide();
                _formDefault.Height = 260;
                CalculateNumbDaysVacations(dateEditStart.DateTime, dateEditEnd.DateTime);
            }
            else
            {
                layoutControlGroup2.Show();
                _formDefault.Height = 590;
            }
        }

        private void layoutControlVacation_Click(object sender, EventArgs e)
        {
            // Toggles the employee tree popup on each click.
            if (popupContainerControl1.Visible == false)
            {
                popupContainerControl1.Show();
            }
            else
            {
                popupContainerControl1.Hide();
            }
        }

        private void addEmployeeNumber(int number)
        {
            // Tag keeps the last number that was set or accepted. spin1_EditValueChanged copies
            // each new value into it as well.
            spinEditEmployeeNumber.Tag = number;
            spinEditEmployeeNumber.EditValue = number;
        }

        /// <summary>
        /// The parameter is the employee id, the lookup's value, despite its name.
        /// </summary>
        private void addEmployeeName(string number)
        {
            lookUpEditEmployees.EditValue = number;
        }

        private void CalculateNumbDays()
        {
        }

        /// <summary>
        /// The label shows the "strDay" caption followed by the count. A count of 3 shows
        /// "&lt;caption&gt; 3", and showDays is not used here.
        /// </summary>
        private void CalculateNumbDaysAbsences(DateTime start, DateTime stop)
        {
            int totaldays = checkChargingWorkHours(start, stop);
            layoutControlItemNumDays.Text = $"{main.resourceManager.GetString("strDay")} {totaldays}";
        }

        /// <summary>
        /// Runs two scalar queries. The first returns the vacation total for the year, the employee
        /// or employees, and the date range. The second returns the days already consumed by the
        /// employee for the record passed as idvaction. Either one returning -1 is shown as 0. Four
        /// labels are then filled.
        /// </summary>
        public void CalculateNumbDaysVacations(DateTime start, DateTime stop)
        {
            float availableVacations = 0;
            var data = QueriesHash.Get("calculateAvaliableVacations");
            var totalDays = QueriesHash.Get("calculateTotalDaysVacations");

            // With no single employee loaded, the ids come from selectedEmployees when the second
            // radio choice is active, joined as "5,8". Otherwise they come from the checked tree
            // nodes, joined as "5, 8, " and cut to "5, 8". With nothing chosen, the parameter is
            // an empty string.
            if (idEmployee == null)
            {
                string idEmpl = "";
                if (radioGroup1.SelectedIndex == 1)
                {
                    idEmpl = string.Join(",", selectedEmployees.ToArray());
                }
                else
                {
                    var checkedChildNodes = treeList1.GetAllCheckedNodes();
                    foreach (var c in checkedChildNodes)
                    {
                        idEmpl = idEmpl + c.GetValue("iid").ToString() + ", ";
                    }

                    if (!String.IsNullOrEmpty(idEmpl))
                    {
                        idEmpl = idEmpl.Substring(0, idEmpl.Length - 2);
                    }
                }

                // Uses the later of the two years, so a range from December of one year to January
                // of the next queries the second year.
                var year = dateEditStart.DateTime.Year;
                if (dateEditEnd.DateTime.Year > year)
                    year = dateEditEnd.DateTime.Year;

                data.SetParameter("year", year);
                data.SetParameter("idemployee", idEmpl);
                data.SetParameter("date", $"{dateEditStart.DateTime:yyyy-MM-dd}");
                data.SetParameter("enddate", $"{dateEditEnd.DateTime:yyyy-MM-dd}");
            }
            else
            {
                // A single loaded employee uses the start date's year only.
                data.SetParameter("year", dateEditStart.DateTime.Year);
                data.SetParameter("idemployee", idEmployee);
                data.SetParameter("date", $"{dateEditStart.DateTime:yyyy-MM-dd}");
                data.SetParameter("enddate", $"{dateEditEnd.DateTime:yyyy-MM-dd}");
            }


            // A result of -1 makes the available figure 0. The total label still prints -1,
            // because it formats totalVacations rather than availableVacations.
            int totalVacations = Convert.ToInt32(data.ExecuteScalar());
            if (totalVacations == -1)
            {
                availableVacations = 0;
            }
            else
            {
                availableVacations = (float)totalVacations;
            }

            DateTime dateStart = dateEditStart.DateTime;
            DateTime dateStop = dateEditEnd.DateTime;

            // When adding a vacation, a null id becomes "-2", and "-2" is always passed as
            // idvaction. In the other modes the current id is passed. idEmployee may be null here
            // when several employees are chosen.
            if (_opType == OperationType.ADD_VACATION)
            {
                if (id == null)
                {
                    id = "-2";
                }
                totalDays.SetParameter("idemployee", idEmployee);
                totalDays.SetParameter("idvaction", "-2");
            }
            else
            {
                totalDays.SetParameter("idemployee", idEmployee);
                totalDays.SetParameter("idvaction", id);
            }

            // A consumed figure of -1 is shown as 0.
            Double consumedVacations = Convert.ToDouble(totalDays.ExecuteScalar());
            if (consumedVacations == -1)
            {
                consumedVacations = 0;
            }

            // The same day count fills both the layout caption and the vacation-days label.
            int nDays = VacationDays(dateStart, dateStop);
            layoutControlItemNumDays.Text = main.resourceManager.GetString("strDay") + " " + nDays;
            labelControlAvaliableDays.Text = main.resourceManager.GetString("strAvailableDays") + ": " + availableVacations.ToString();
            labelControlTotalDays.Text = main.resourceManager.GetString("strTotalDaysVacations") + " : " + Convert.ToString(totalVacations);
            labelControlUsedDays.Text = main.resourceManager.GetString("strConsumedVacationDays") + " : " + consumedVacations.ToString();
            labelControlNumDays.Text = main.resourceManager.GetString("strVacationsDays") + " : " + nDays;
        }

        /// <summary>
        /// The vacation days from start to stop, as the dialog shows them.
        /// </summary>
        private int VacationDays(DateTime dateStart, DateTime dateStop)
        {
            var numDays = QueriesHash.Get("calculateNumberDaysVacations");
            int nDays = 0;
            // A range that starts and ends on the same calendar date always takes the first
            // branch, whatever the box says.
            bool sameDay = dateStart.Date == dateStop.Date;
            // With continuous days checked, or on a single date, the count is the query's result
            // for the two dates. A result of 0 becomes 1, so a single date never counts as zero
            // days.
            if (checkBoxDiasSeguidos.Checked || sameDay)
            {
                numDays.SetParameter("date1", $"{dateStart:yyyy-MM-dd}");
                numDays.SetParameter("date2", $"{dateStop:yyyy-MM-dd}");
                nDays = Convert.ToInt32(numDays.ExecuteScalar());
                nDays = (nDays == 0) ? 1 : nDays;
            }

            // Otherwise the calendar span (stop minus start, plus 1) is compared with the query's
            // count. If the span does not exceed the count, the span is used; otherwise count plus
            // 1 is used. For example, midnight dates four days apart give a span of 5; a count of
            // 4 gives 5 and a count of 6 gives 5. A count of 0 falls back to the span.
            // Convert.ToInt32 rounds a fractional span to the nearest whole number.
            if (!checkBoxDiasSeguidos.Checked && !sameDay)
            {
                numDays.SetParameter("date1", $"{dateStart:yyyy-MM-dd}");
                numDays.SetParameter("date2", $@"{dateStop:yyyy-MM-dd}");

                var leastDays = Convert.ToInt32(numDays.ExecuteScalar());
                if (leastDays != 0)
                {
                    nDays = (double)(dateStop.Subtract(dateStart).TotalDays + 1) <= leastDays
                        ? Convert.ToInt32((dateStop.Subtract(dateStart).TotalDays + 1))
                        : leastDays + 1;
                }
                else
                    nDays = Convert.ToInt32((dateStop.Subtract(dateStart).TotalDays + 1));
            }

            return nDays;
        }

        private void popupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Forces the tree to build its nodes before they are read. Only roots that are checked
            // or partly checked are searched, and the root's own state does not count: a checked
            // descendant is needed. If no root has one, the editor text is cleared.
            treeList1.ForceInitialize();
            bool state = false;
            for (int i = 0; i < treeList1.Nodes.Count; i++)
            {
                if (treeList1.Nodes[i].CheckState == CheckState.Checked || treeList1.Nodes[i].CheckState == CheckState.Indeterminate)
                {
                    CheckedChildNodes(treeList1.Nodes[i], out state);
                    if (state == true) break;
                }
            }

            if (state == false)
            {
                popupContainerEdit1.Text = "";
            }
        }

        /// <summary>
        /// A depth-first search for any checked or partly checked descendant. state is reset to
        /// false at the start of each call, and each level stops at the first hit. A node with no
        /// children yields false.
        /// </summary>
        private void CheckedChildNodes(DevExpress.XtraTreeList.Nodes.TreeListNode tcNode, out bool state)
        {
            state = false;
            int i = 0;
            for (i = 0; i < tcNode.Nodes.Count; i++)
            {
                if (tcNode.Nodes[i].CheckState == CheckState.Checked || tcNode.Nodes[i].CheckState == CheckState.Indeterminate)
                {
                    state = true;
                    break;
                }
                if (tcNode.Nodes[i].Nodes.Count > 0)
                {
                    CheckedChildNodes(tcNode.Nodes[i], out state);
                    if (state == true) break;
                }
            }
        }

        /// <summary>
        /// Only 1 picks the singular caption. Every other value, including 0 and negatives, picks
        /// "strDays".
        /// </summary>
        private string showDays(int d)
        {
            switch (d)
            {
                case 1: return main.resourceManager.GetString("strDay");
                case 2: return main.resourceManager.GetString("strDays");
                case 3: return main.resourceManager.GetString("strDays");
                case 4: return main.resourceManager.GetString("strDays");
                case 5: return main.resourceManager.GetString("strDays");
                case 6: return main.resourceManager.GetString("strDays");
                case 7: return main.resourceManager.GetString("strDays");
                case 8: return main.resourceManager.GetString("strDays");
                case 9: return main.resourceManager.GetString("strDays");
                case 10: return main.resourceManager.GetString("strDays");
                case 11: return main.resourceManager.GetString("strDays");
                case 12: return main.resourceManager.GetString("strDays");
                case 13: return main.resourceManager.GetString("strDays");
                default:
                    return main.resourceManager.GetString("strDays");
            }
        }

        #region HANDLERS BOTTONS NETX PREV
        private void layoutControlItem1_Click(object sender, EventArgs e)
        {
            // Toggles the employee tree popup on each click, like layoutControlVacation_Click.
            if (popupContainerControl1.Visible == false)
            {
                popupContainerControl1.Show();
            }
            else
            {
                popupContainerControl1.Hide();
            }
        }

        /// <summary>
        /// Adds the absence (or vacation) to the employees chosen: all of them (first choice), those
        /// checked in the tree, or the one of the number given; day by day through the program's
        /// logic as the portal adds them (ProcessAbsencesToDB). A reason is required. The caller's
        /// list is read again and the dialog closes.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // Clears errors left by an earlier failed attempt, so only the current check shows.
            dxErrorProvider1.ClearErrors();
            // Edit-absence mode reads the plain lookup; all other modes read the searchable one.
            // Vacations read the reason but do not require it.
            object reason = _opType == OperationType.EDIT_ABSENCE ? lookUpEdit1Reasons.EditValue : searchLookUpEditReasons.EditValue;
            bool absence = _opType == OperationType.ADD_ABSENCE || _opType == OperationType.EDIT_ABSENCE;
            if (absence && (reason == null || reason.ToString() == ""))
            {
                // Marks the reason editor in use with the localized mandatory-field message, or
                // "*" when the message is null. It returns before anything is written.
                dxErrorProvider1.SetError(_opType == OperationType.EDIT_ABSENCE ? (Control)lookUpEdit1Reasons : searchLookUpEditReasons, main.GetLanguageMessage("MandatoryField") ?? "*");
                return;
            }
            // Each date editor's date is joined with its time editor's time of day, so a date plus
            // a 08:30 time gives 08:30 on that date.
            DateTime start = dateEditStart.DateTime.Date.Add(timeEditStart.Time.TimeOfDay);
            DateTime stop = dateEditEnd.DateTime.Date.Add(timeEditEnd.Time.TimeOfDay);
            // Vacations, and absences whose stop is not after their start, are widened to whole
            // days from midnight to 23:59:59. For example, an absence set to 10:00–09:00 on one
            // date becomes that entire date.
            if (!absence || stop <= start)
            {
                start = dateEditStart.DateTime.Date;
                stop = dateEditEnd.DateTime.Date.AddDays(1).AddSeconds(-1);
            }
            List<string> employees = new List<string>();
            // A loaded employee wins. With radio index 0, every row's idEmployees of
            // main.getEmployees is used. Otherwise the checked nodes of employee type are used.
            if (idEmployee != null) employees.Add(idEmployee);
            else if (radioGroup1.SelectedIndex == 0) employees.AddRange(main.getEmployees().Rows.Cast<DataRow>().Select(r => r["idEmployees"].ToString()));
            else
            {
                // An employee node's iid holds the employee number (see AddChild), so
                // fillEmployeeData turns it into the employee id. Empty ids and repeats are
                // skipped.
                foreach (TreeListNode node in treeList1.GetAllCheckedNodes().Where(n => n.GetValue("etype").ToString() == "1"))
                {
                    EmployeesController empController = new EmployeesController();
                    empController.fillEmployeeData(Convert.ToInt32(node.GetValue("iid")));
                    if (empController.iid != "" && !employees.Contains(empController.iid)) employees.Add(empController.iid);
                }
                // With nothing checked, the employee lookup's value is used. If that is empty too,
                // the list stays empty: nothing is written, but the lists refresh and the dialog
                // still closes.
                if (employees.Count == 0 && lookUpEditEmployees.EditValue != null && lookUpEditEmployees.EditValue.ToString() != "") employees.Add(lookUpEditEmployees.EditValue.ToString());
            }
            foreach (string idEmpl in employees)
            {
                if (absence)
                {
                    string idAbsences;
                    // Writes one absence per employee with the chosen reason, the description, the
                    // continuous-days flag and the document path. Only edit mode passes id, so
                    // adding creates a new record for each employee. The out id is not read
                    // afterwards.
                    main.logicLayer.Core.ProcessAbsencesToDB(idEmpl, start, stop, reason.ToString(), memoEditDescription.Text, true, _opType == OperationType.ADD_ABSENCE, _opType == OperationType.EDIT_ABSENCE ? id : "",
                        checkBoxDiasSeguidos.Checked, textBoxDocPath.Text, true, true, out idAbsences);
                }
                else
                {
                    string idVacations;
                    // The vacation's day count is computed from the possibly widened start and
                    // stop, not from the editors directly.
                    main.database.addEmployeeVacations(idEmpl, start, stop, VacationDays(start, stop), memoEditDescription.Text, true, "", out idVacations, true);
                }
                // Recalculates the employee's data over the dates touched, once per employee,
                // after that employee's write.
                main.logicLayer.Core.RecalcData(null, idEmpl, start.Date, stop.Date, false, true, null);
            }
            // The caller lists are refreshed before the host closes, so they show the new records
            // once the dialog is gone.
            if (formEmployeesTreatmentAbsences != null) formEmployeesTreatmentAbsences.LoadData();
            if (formEmployeesTreatmentVacations != null) formEmployeesTreatmentVacations.LoadData();
            main.LoadSearch();
            if (_formDefault != null) _formDefault.Close();
        }

        /// <summary>
        /// The reasons an absence is given (id and name), in both reason editors.
        /// </summary>
        private void loadReasonAbsences()
        {
            // One DataTable feeds both reason editors. Their EditValue is an idReasons value and
            // their text is the name column. AddAbsenceDataToForm and Save rely on this binding.
            DataTable reasons = main.database.getAllReasons();
            searchLookUpEditReasons.Properties.DataSource = reasons;
            searchLookUpEditReasons.Properties.ValueMember = "idReasons";
            searchLookUpEditReasons.Properties.DisplayMember = "name";
            lookUpEdit1Reasons.Properties.DataSource = reasons;
            lookUpEdit1Reasons.Properties.ValueMember = "idReasons";
            lookUpEdit1Reasons.Properties.DisplayMember = "name";
        }

        /// <summary>
        /// The types of vacations.
        /// </summary>
        private void loadAbsencesVacTypes()
        {
            // Only the data source is set here; the value and display members are not.
            lookUpEditVacType.Properties.DataSource = main.database.GetAllVacationsConfiguration();
        }

        /// <summary>
        /// The days an absence from start to stop takes: the working days between them, one at
        /// least.
        /// </summary>
        private int checkChargingWorkHours(DateTime start, DateTime stop)
        {
            // The dates are formatted as yyyy-MM-dd, so the time of day does not change the count.
            // Math.Max turns a query result of 0 or less into 1.
            var numDays = QueriesHash.Get("calculateNumberDaysVacations");
            numDays.SetParameter("date1", $"{start:yyyy-MM-dd}");
            numDays.SetParameter("date2", $"{stop:yyyy-MM-dd}");
            return Math.Max(1, Convert.ToInt32(numDays.ExecuteScalar()));
        }

        /// <summary>
        /// An employee (his number) under a department's node.
        /// </summary>
        private void AddChild(TreeListNode parent, string iid, string name)
        {
            // Scans main.getEmployees on each call, looking for the row whose number equals iid.
            // The node values follow the column order iid, etype, sname, inumber, with etype 1
            // marking an employee. When no row matches, the fallback name is used; fillTreeList
            // passes the number itself.
            DataRow employee = main.getEmployees().Rows.Cast<DataRow>().FirstOrDefault(r => r["number"].ToString() == iid);
            treeList1.AppendNode(new object[] { iid, 1, employee != null ? employee["name"].ToString() : name, iid }, parent);
        }

        /// <summary>
        /// The justification's file is given for an absence being added or changed.
        /// </summary>
        private void setJustificationFileVisibility()
        {
            // The document path box and the open-file button stay visible for both absence modes
            // and are hidden for vacations. This runs whenever the start date changes.
            bool absence = _opType == OperationType.ADD_ABSENCE || _opType == OperationType.EDIT_ABSENCE;
            layoutControlItem7.Visibility = absence ? LayoutVisibility.Always : LayoutVisibility.Never;
            layoutControlItem11.Visibility = absence ? LayoutVisibility.Always : LayoutVisibility.Never;
        }
        #endregion

        #region Tratamento de dados

        /// <summary>
        /// Adiciona dados á treelist
        /// </summary>
        /// <returns>
        /// Employees na treelist
        /// </returns>
        private ArrayList fillTreeList()
        {
            ArrayList selectedEmployees = new ArrayList();
            DepartmentsController depControl = new DepartmentsController();
            DataTable dtDeps = depControl.fillAllDepartmentsNoRoot();
            // The division path chosen on the main form, converted to a string array. It marks
            // which root departments and which employee numbers are preselected.
            String[] listToCheck = main.popUpSelectDivision.selectedPath.ToObject<String[]>();
            int lastLevel = 0, ct = 0;

            // i is used as a level number, from 0 up to the row count minus 1. Levels run upward,
            // so a parent's node always exists before FindNodeByFieldValue looks it up for its
            // children. Empty levels are skipped.
            for (int i = 0; i < dtDeps.Rows.Count; i++)
            {
                int counter = 0;
                var levelRows = dtDeps.AsEnumerable()
                .Where(myRow => myRow.Field<Int32>("ilevel") == i);
                if (!levelRows.Any()) continue;
                DataTable dtLevel = levelRows.CopyToDataTable();
                for (int j = 0; j < dtLevel.Rows.Count; j++)
                {
                    if (!lastLevel.Equals(dtLevel.Rows[j]["ilevel"]))
                    {
                        if (lastLevel > Convert.ToInt32(dtLevel.Rows[j]["ilevel"]))
                        {
                            counter = ct;
                            ct = 0;
                        }
                        lastLevel = Convert.ToInt32(dtLevel.Rows[j]["ilevel"]);
                    }
                    bool add = false;
                    TreeListNode newNode = null;
                    // Level 0 departments become roots. add is set when the department's iid
                    // equals an entry of listToCheck.
                    if (dtLevel.Rows[j]["ilevel"].Equals(0))
                    {
                        newNode = this.treeList1.AppendNode(
                        new object[] { dtLevel.Rows[j]["iid"], 0, dtLevel.Rows[j]["sname"], 0 }, null);
                        for (int x = 0; x < listToCheck.Length; x++)
                        {
                            if (dtLevel.Rows[j]["iid"].Equals(listToCheck[x]))
                            {
                                add = true;
                            }
                        }
                    }
                    else
                    {
                        // Deeper departments are appended under the node whose iid equals their
                        // iidParent.
                        newNode = this.treeList1.AppendNode(
                        new object[] { dtLevel.Rows[j]["iid"], 0, dtLevel.Rows[j]["sname"], 0 }, this.treeList1.FindNodeByFieldValue("iid", dtLevel.Rows[j]["iidParent"]));
                    }

                    // Each entry of iidemployees is split on ';' and the first field is skipped.
                    // For example, "a;101;102" adds employee nodes 101 and 102 under this
                    // department.
                    depControl.fillAllEmployeesDep(dtLevel.Rows[j]["iid"].ToString());
                    for (int k = 0; k < depControl.iidemployees.Length; k++)
                    {
                        string[] numbers = depControl.iidemployees[k].ToString().Split(';');
                        for (int l = 1; l < numbers.Length; l++)
                        {
                            AddChild(newNode, numbers[l], numbers[l]);
                            for (int x = 0; x < listToCheck.Length; x++)
                            {
                                // A number is preselected only under a root department whose iid
                                // matched and only when the number itself is in listToCheck.
                                // Duplicate entries in listToCheck would add it more than once.
                                if (numbers[l].Equals(listToCheck[x]) && add && dtLevel.Rows[j]["ilevel"].Equals(0))
                                {
                                    selectedEmployees.Add(numbers[l]);
                                }
                            }
                            ct += numbers.Length - 1;
                        }
                    }
                }
                ct += counter;
            }

            return selectedEmployees;
        }

		#endregion

		#region Filtros
        private void loadChildEmployees(DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode)
        {
        }

        /// <summary>
        /// Sets every descendant, at any depth, to the given state. The node passed in keeps its
        /// own state.
        /// </summary>
        private void selectDeselectChilds(DevExpress.XtraTreeList.Nodes.TreeListNode tcNode, bool selected)
        {
            for (int i = 0; i < tcNode.Nodes.Count; i++)
            {
                tcNode.Nodes[i].Checked = selected;
                if (tcNode.Nodes[i].Nodes.Count > 0)
                {
                    selectDeselectChilds(tcNode.Nodes[i], selected);
                }
            }
        }

        /// <summary>
        /// For each child of department type (etype 0), it sets the node passed in, not the child,
        /// and applies the state to that child's descendants. For any other child it unchecks the
        /// node passed in. The node's final state depends on its last child.
        /// </summary>
        private void selectDeselectChildsChild(DevExpress.XtraTreeList.Nodes.TreeListNode tcNode, bool selected)
        {
            for (int i = 0; i < tcNode.Nodes.Count; i++)
            {
                if (tcNode.Nodes[i].GetValue("etype").Equals(0))
                {
                    tcNode.Checked = selected;
                    if (tcNode.Nodes[i].Nodes.Count > 0)
                    {
                        selectDeselectChilds(tcNode.Nodes[i], selected);
                    }
                }
                else
                {
                    tcNode.Checked = false;
                }
            }
        }

        private void treeList1_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            // A checked node shows state image 3 and any other node shows image 2, both from
            // imageCollection1. The -1 assignment is replaced at once.
            if (e.Node.Checked == true) { e.NodeImageIndex = -1; e.NodeImageIndex = 3; }
            else { e.NodeImageIndex = -1; e.NodeImageIndex = 2; }
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (treeList1.FocusedNode != null)
            {
                // Any key pressed on a department node with children toggles its expansion, Space
                // included.
                if (treeList1.FocusedNode.GetValue("etype").Equals(0))
                {
                    if (treeList1.FocusedNode.Nodes.Count > 0)
                    {
                        treeList1.FocusedNode.Expanded = !treeList1.FocusedNode.Expanded;
                    }
                }


                // Space flips only the focused node's check and marks the key handled. Its
                // descendants are not changed, unlike a mouse click on the state image.
                if (e.KeyCode == Keys.Space)
                {
                    if (treeList1.FocusedNode.Checked == false)
                        treeList1.FocusedNode.Checked = true;
                    else
                        treeList1.FocusedNode.Checked = false;
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A click on a label toggles the focused node's expansion. A click on the state image of a
        /// node with children first sets every descendant to the opposite of the node's current
        /// state and then flips the node, so the subtree ends in one state. A leaf flips alone. Any
        /// other hit area returns without changing captions.
        /// </summary>
        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            string TreeString = "";
            TreeListHitInfo info = treeList1.CalcHitInfo(new Point(e.X, e.Y));
            if (info.Node != null)
            {
                if (info.HitInfoType == HitInfoType.Label)
                {
                    if (this.treeList1.FocusedNode.Nodes.Count > 0)
                    {
                        this.treeList1.FocusedNode.Expanded = !this.treeList1.FocusedNode.Expanded;
                    }
                }
                else if (info.HitInfoType == HitInfoType.StateImage)
                {
                    if (info.Node.Nodes.Count > 0)
                    {
                        selectDeselectChilds(info.Node, !info.Node.Checked);
                        info.Node.Checked = !info.Node.Checked;
                    }
                    else
                    {
                        info.Node.Checked = !info.Node.Checked;
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }


            // A node was hit, so the tree has at least one root. Only the first root's subtree is
            // searched. The result, or "" when no employee there is checked, becomes both
            // captions.
            TreeString = GetTreeListString(treeList1.Nodes[0]);
            layoutControlItemAvailableDays.Text = TreeString;
            layoutControlGroup2.Text = TreeString;

        }

        /// <summary>
        /// Returns "Column/es Selected" as soon as an employee (etype "1") under the node is
        /// checked or partly checked, and also puts that text in the popup editor; otherwise it
        /// returns the first non-empty result from the child subtrees, or an empty string.
        /// </summary>
        private string GetTreeListString(DevExpress.XtraTreeList.Nodes.TreeListNode tcNode)
        {
            string result = "";

            for (int i = 0; i < tcNode.Nodes.Count; i++)
            {
                if ((tcNode.Nodes[i].CheckState == CheckState.Checked ||
                    tcNode.Nodes[i].CheckState == CheckState.Indeterminate) &&
                    tcNode.Nodes[i].GetValue("etype").ToString().Equals("1"))
                {
                    result = popupContainerEdit1.Text = "Column/es Selected";
                    break;
                }
                if (tcNode.Nodes[i].Nodes.Count > 0)
                {
                    result = GetTreeListString(tcNode.Nodes[i]);
                    if (result != "") break;
                }
            }
            return result;
        }
        #endregion

        private void spin1_EditValueChanged(object sender, EventArgs e)
        {
            // The spin value is read as text. An empty text does nothing.
            string employeeNumber = spinEditEmployeeNumber.EditValue.ToString();
            if (employeeNumber.Equals(""))
            {
                return;
            }

            // The number is turned into an employee. An unknown number (empty iid) clears the
            // lookup, and a known one sets the lookup to the employee's id. Tag then records the
            // value just handled.
            int number = Convert.ToInt32(employeeNumber);
            EmployeesController empController = new EmployeesController();
            empController.fillEmployeeData(number);
            if (empController.iid.Equals(""))
            {
                this.lookUpEditEmployees.EditValue = "";
            }
            else
            {
                this.lookUpEditEmployees.EditValue = empController.iid;
            }
            spinEditEmployeeNumber.Tag = spinEditEmployeeNumber.EditValue;

            CalculateNumbDays();
        }

        private void aplicarNoIntervaloDeDatas(object sender, EventArgs e)
        {
            DateTime dtStart;
            DateTime dtEnd;
            // All four fields must have text, otherwise a warning is shown and nothing is stored.
            // Each timestamp is the first 10 characters of the date text, a space, the time text
            // and ":00.000", so "08:30" becomes "08:30:00.000". Convert.ToDateTime parses it with
            // the current culture.
            if (dateEditStart.Text.ToString().Length > 0 && dateEditEnd.Text.ToString().Length > 0 && timeEditStart.Text.ToString().Length > 0 && timeEditEnd.Text.ToString().Length > 0)
            {
                dtStart = Convert.ToDateTime(dateEditStart.Text.ToString().Substring(0, 10) + " " + timeEditStart.Text + ":00.000");
                dtEnd = Convert.ToDateTime(dateEditEnd.Text.ToString().Substring(0, 10) + " " + timeEditEnd.Text + ":00.000");
                // A start later than the stop shows a warning and stores nothing. Equal times are
                // accepted.
                if (dtStart > dtEnd)
                {
                    XtraMessageBox.Show(main.resourceManager.GetString("strStartDateLaterEndDate"), main.resourceManager.GetString("strWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                XtraMessageBox.Show(main.resourceManager.GetString("strErrorInDateTime"), main.resourceManager.GetString("strWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Writes the full start and stop, plus date-only copies, into the main form's fields.
            main.startDateTime = Convert.ToDateTime(dateEditStart.Text.ToString().Substring(0, 10) + " " + timeEditStart.Text + ":00.000");
            main.stopDateTime = Convert.ToDateTime(dateEditEnd.Text.ToString().Substring(0, 10) + " " + timeEditEnd.Text + ":00.000");
            main.startDateTimeLastCheck = Convert.ToDateTime(dateEditStart.Text.ToString().Substring(0, 10));
            main.stopDateTimeLastCheck = Convert.ToDateTime(dateEditEnd.Text.ToString().Substring(0, 10));
            
        }

        private void dateEditStart_EditValueChanged(object sender, EventArgs e)
        {
            // The end date follows the start date on every change, so the end must be picked after
            // the start.
            dateEditEnd.DateTime = dateEditStart.DateTime;            
            setJustificationFileVisibility();
            CalculateNumbDays();
        }

        /// <summary>
        /// Disposes the designer container, and with it the error provider and image collection,
        /// before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and wires the controls. The handlers are Save, the start-date change, the
        /// employee-number change, the radio choice, the tree's state image, key and mouse events,
        /// the popup query and Load. The tree columns iid, etype, sname and inumber match the order
        /// of the arrays that AddChild and fillTreeList append, and only the name column is
        /// visible. Layout items pair each editor with the captions set in
        /// InitializeLanguageResource.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditDescription = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleButtonDel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControlNumDays = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit1Reasons = new DevExpress.XtraEditors.LookUpEdit();
            this.dateEditEnd = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemReason2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemNumDays = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControlTotalDays = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItemTotalDays = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControlUsedDays = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItemUsedDays = new DevExpress.XtraLayout.LayoutControlItem();
            this.timeEditEnd = new DevExpress.XtraEditors.TimeEdit();
            this.timeEditStart = new DevExpress.XtraEditors.TimeEdit();
            this.layoutControlItemEndTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemStartTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditEmployeeNumber = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemEmpNr = new DevExpress.XtraLayout.LayoutControlItem();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.emptySpaceItemAvailableDays = new DevExpress.XtraLayout.EmptySpaceItem();
            this.labelControlAvaliableDays = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItemAvailableDays = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookUpEditEmployees = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkBoxDiasSeguidos = new System.Windows.Forms.CheckBox();
            this.layoutControlItemDaysContinuous = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookUpEditVacType = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlItemVacType = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.buttonOpenFile = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxDocPath = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonDownloadJustification = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDeleteJustification = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridLookUpEditEmployees = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.searchLookUpEditReasons = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItemReason = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl1.SuspendLayout();
            this.popupContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.memoEditDescription);
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControl1.Controls.Add(this.dateEditEnd);
            this.layoutControl1.Controls.Add(this.timeEditStart);
            this.layoutControl1.Controls.Add(this.timeEditEnd);
            this.layoutControl1.Controls.Add(this.labelControlNumDays);
            this.layoutControl1.Controls.Add(this.lookUpEdit1Reasons);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.labelControlTotalDays);
            this.layoutControl1.Controls.Add(this.labelControlUsedDays);
            this.layoutControl1.Controls.Add(this.labelControlAvaliableDays);
            this.layoutControl1.Controls.Add(this.spinEditEmployeeNumber);
            this.layoutControl1.Controls.Add(this.radioGroup1);
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControl1.Controls.Add(this.lookUpEditEmployees);
            this.layoutControl1.Controls.Add(this.checkBoxDiasSeguidos);
            this.layoutControl1.Controls.Add(this.lookUpEditVacType);
            this.layoutControl1.Controls.Add(this.buttonOpenFile);
            this.layoutControl1.Controls.Add(this.textBoxDocPath);
            this.layoutControl1.Controls.Add(this.simpleButtonDownloadJustification);
            this.layoutControl1.Controls.Add(this.simpleButtonDeleteJustification);
            this.layoutControl1.Controls.Add(this.gridLookUpEditEmployees);
            this.layoutControl1.Controls.Add(this.searchLookUpEditReasons);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Text = GeneralUtils.GetResourceByName("Save");
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            // 
            // simpleButtonDel
            // 
            this.simpleButtonDel.Name = "simpleButtonDel";
            this.simpleButtonDel.Text = GeneralUtils.GetResourceByName("Delete");
            // 
            // memoEditDescription
            // 
            this.memoEditDescription.Name = "memoEditDescription";
            // 
            // dateEditStart
            // 
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStart.EditValueChanged += new System.EventHandler(this.dateEditStart_EditValueChanged);
            // 
            // dateEditEnd
            // 
            this.dateEditEnd.Name = "dateEditEnd";
            // 
            // timeEditStart
            // 
            this.timeEditStart.Name = "timeEditStart";
            // 
            // timeEditEnd
            // 
            this.timeEditEnd.Name = "timeEditEnd";
            // 
            // labelControlNumDays
            // 
            this.labelControlNumDays.Name = "labelControlNumDays";
            // 
            // lookUpEdit1Reasons
            // 
            this.lookUpEdit1Reasons.Name = "lookUpEdit1Reasons";
            // 
            // labelControl1
            // 
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControlTotalDays
            // 
            this.labelControlTotalDays.Name = "labelControlTotalDays";
            // 
            // labelControlUsedDays
            // 
            this.labelControlUsedDays.Name = "labelControlUsedDays";
            // 
            // labelControlAvaliableDays
            // 
            this.labelControlAvaliableDays.Name = "labelControlAvaliableDays";
            // 
            // spinEditEmployeeNumber
            // 
            this.spinEditEmployeeNumber.Name = "spinEditEmployeeNumber";
            this.spinEditEmployeeNumber.EditValueChanged += new System.EventHandler(this.spin1_EditValueChanged);
            // 
            // radioGroup1
            // 
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, ""),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "")});
            this.radioGroup1.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                this.treeListColumnId,
                this.treeListColumnType,
                this.treeListColumnName,
                this.treeListColumnNumber});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Name = "treeList1";
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeList1_GetStateImage);
            this.treeList1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeList1_KeyDown);
            this.treeList1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseDown);
            // 
            // treeListColumnId
            // 
            this.treeListColumnId.FieldName = "iid";
            this.treeListColumnId.Name = "treeListColumnId";
            // 
            // treeListColumnType
            // 
            this.treeListColumnType.FieldName = "etype";
            this.treeListColumnType.Name = "treeListColumnType";
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.FieldName = "sname";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 0;
            // 
            // treeListColumnNumber
            // 
            this.treeListColumnNumber.FieldName = "inumber";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerControl1.Name = "popupContainerControl1";
            // 
            // popupContainerEdit1
            // 
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEdit1_QueryPopUp);
            // 
            // lookUpEditEmployees
            // 
            this.lookUpEditEmployees.Name = "lookUpEditEmployees";
            // 
            // checkBoxDiasSeguidos
            // 
            this.checkBoxDiasSeguidos.Name = "checkBoxDiasSeguidos";
            // 
            // lookUpEditVacType
            // 
            this.lookUpEditVacType.Name = "lookUpEditVacType";
            // 
            // buttonOpenFile
            // 
            this.buttonOpenFile.Name = "buttonOpenFile";
            this.buttonOpenFile.Text = GeneralUtils.GetResourceByName("SelectFile");
            // 
            // textBoxDocPath
            // 
            this.textBoxDocPath.Name = "textBoxDocPath";
            // 
            // simpleButtonDownloadJustification
            // 
            this.simpleButtonDownloadJustification.Name = "simpleButtonDownloadJustification";
            this.simpleButtonDownloadJustification.Text = GeneralUtils.GetResourceByName("Download");
            // 
            // simpleButtonDeleteJustification
            // 
            this.simpleButtonDeleteJustification.Name = "simpleButtonDeleteJustification";
            this.simpleButtonDeleteJustification.Text = GeneralUtils.GetResourceByName("Delete");
            // 
            // gridLookUpEditEmployees
            // 
            this.gridLookUpEditEmployees.Name = "gridLookUpEditEmployees";
            this.gridLookUpEditEmployees.Properties.PopupView = this.gridLookUpEdit1View;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            // 
            // searchLookUpEditReasons
            // 
            this.searchLookUpEditReasons.Name = "searchLookUpEditReasons";
            this.searchLookUpEditReasons.Properties.PopupView = this.searchLookUpEdit1View;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // layout items
            // 
            this.layoutControlItem1.Control = this.labelControl1;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem2.Control = this.dateEditStart;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem3.Control = this.radioGroup1;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem4.Control = this.popupContainerEdit1;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem5.Control = this.lookUpEditEmployees;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem6.Control = this.dateEditEnd;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem7.Control = this.textBoxDocPath;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem8.Control = this.memoEditDescription;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem9.Control = this.lookUpEdit1Reasons;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem10.Control = this.gridLookUpEditEmployees;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem11.Control = this.buttonOpenFile;
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem12.Control = this.simpleButtonDownloadJustification;
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem13.Control = this.simpleButtonDeleteJustification;
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem14.Control = this.searchLookUpEditReasons;
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItemStartTime.Control = this.timeEditStart;
            this.layoutControlItemStartTime.Name = "layoutControlItemStartTime";
            this.layoutControlItemEndTime.Control = this.timeEditEnd;
            this.layoutControlItemEndTime.Name = "layoutControlItemEndTime";
            this.layoutControlItemNumDays.Control = this.labelControlNumDays;
            this.layoutControlItemNumDays.Name = "layoutControlItemNumDays";
            this.layoutControlItemTotalDays.Control = this.labelControlTotalDays;
            this.layoutControlItemTotalDays.Name = "layoutControlItemTotalDays";
            this.layoutControlItemUsedDays.Control = this.labelControlUsedDays;
            this.layoutControlItemUsedDays.Name = "layoutControlItemUsedDays";
            this.layoutControlItemAvailableDays.Control = this.labelControlAvaliableDays;
            this.layoutControlItemAvailableDays.Name = "layoutControlItemAvailableDays";
            this.layoutControlItemEmpNr.Control = this.spinEditEmployeeNumber;
            this.layoutControlItemEmpNr.Name = "layoutControlItemEmpNr";
            this.layoutControlItemDaysContinuous.Control = this.checkBoxDiasSeguidos;
            this.layoutControlItemDaysContinuous.Name = "layoutControlItemDaysContinuous";
            this.layoutControlItemVacType.Control = this.lookUpEditVacType;
            this.layoutControlItemVacType.Name = "layoutControlItemVacType";
            this.layoutControlItemReason.Name = "layoutControlItemReason";
            this.layoutControlItemReason2.Name = "layoutControlItemReason2";
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItemAvailableDays.Name = "emptySpaceItemAvailableDays";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem3,
                this.layoutControlItem4,
                this.layoutControlItem5,
                this.layoutControlItemEmpNr,
                this.layoutControlItem10});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem2,
                this.layoutControlItemStartTime,
                this.layoutControlItem6,
                this.layoutControlItemEndTime,
                this.layoutControlItemDaysContinuous,
                this.layoutControlItemVacType,
                this.layoutControlItem14,
                this.layoutControlItem9,
                this.layoutControlItem7,
                this.layoutControlItem11,
                this.layoutControlItem12,
                this.layoutControlItem13,
                this.layoutControlItem8,
                this.layoutControlItemNumDays,
                this.layoutControlItemTotalDays,
                this.layoutControlItemUsedDays,
                this.layoutControlItemAvailableDays,
                this.emptySpaceItemAvailableDays,
                this.emptySpaceItem1,
                this.emptySpaceItem2,
                this.layoutControlGroup2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // OutsPopUpData
            // 
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.simpleButtonDel);
            this.Name = "OutsPopUpData";
            this.Load += new System.EventHandler(this.OutsPopUpData_Load);
            this.popupContainerControl1.ResumeLayout(false);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
