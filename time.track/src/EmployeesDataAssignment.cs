/*
 * Lets the user give several employees the same assignment at once and then lists what one
 * employee already has. The chosen rows of the upper grid are copied into a new table that fills
 * the grid of a modal FormDefault dialog, and the dialog hosts a panel for one kind of assignment.
 * When the dialog closes, each handler reads the panel's fields and writes one record per chosen
 * employee through main.database. Schedules, skills and superiors are skipped for an employee who
 * already has a matching one, and a year's vacation summary is updated in place when it exists.
 * Every handler ends by listing, in the lower grid, that kind of assignment for the focused
 * employee.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// The employees' data assignments (menu EmployeesDataAssignment): the employees chosen in the
    /// list get a schedule, a scale/service, a skill, a superior, a training or a year's vacations
    /// through the assignment's dialog (a FormDefault whose grid holds the employees chosen); the
    /// grid below lists the focused employee's assignments of the kind given last, as the
    /// database has them. The portal's EmployeesDataAssignment panels do the same job.
    /// </summary>
    [ToolboxItem(false)]
    public class EmployeesDataAssignment : XtraUserControl
    {
        /// <summary>
        /// The owning window; it supplies the employee table, the localisation, the database calls
        /// and the removal of this control.
        /// </summary>
        private readonly FormMain main;

        /// <summary>
        /// The kind of assignment the lower grid lists.
        /// </summary>
        private string kindShown = FormsAssistant.LAYOUT_EMPLOYEES_SCHEDULES_USER_CONTROL;

        /// <summary>
        /// Holds the designer's components so that Dispose can release them; the grids and buttons
        /// below are created and wired in InitializeComponent.
        /// </summary>
        private IContainer components;
        private GridControl gridControlEmployees;
        private GridView gridViewEmployees;
        private GridControl gridControlAssignments;
        private GridView gridViewAssignments;
        private PanelControl panelControlButtons;
        private SimpleButton simpleButtonSchedules;
        private SimpleButton simpleButtonScalesServices;
        private SimpleButton simpleButtonSkills;
        private SimpleButton simpleButtonSuperior;
        private SimpleButton simpleButtonTraining;
        private SimpleButton simpleButtonVacations;
        private SimpleButton simpleButtonExit;

        /// <summary>
        /// InitializeComponent has to run first, because both Localize and LoadEmployees work on
        /// the controls it creates.
        /// </summary>
        public EmployeesDataAssignment(FormMain main)
        {
            this.main = main;
            InitializeComponent();
            main.Localize(this);
            LoadEmployees();
        }

        #region Employees

        private void LoadEmployees()
        {
            // The table is bound as it comes from main, and the grid gets columns only for those
            // of idEmployees, number and name that the table actually has.
            DataTable employees = main.getEmployees();
            gridControlEmployees.DataSource = employees;
            foreach (string column in new[] { "idEmployees", "number", "name" })
            {
                if (!employees.Columns.Contains(column)) continue;
                // idEmployees gets a column that is then hidden; the handlers read the key from
                // the bound DataRow itself, not from the visible grid.
                gridViewEmployees.Columns.AddVisible(column, main.GetLanguageMessage(column)).Visible = column != "idEmployees";
            }
        }

        /// <summary>
        /// The employees chosen in the list (the selected rows; the focused one when none is).
        /// </summary>
        private List<DataRow> ChosenEmployees()
        {
            List<DataRow> rows = new List<DataRow>();
            // GetSelectedRows returns row handles, and a handle without a data row or a row that
            // is already in the list is skipped, so each employee appears once.
            foreach (int handle in gridViewEmployees.GetSelectedRows())
            {
                DataRow row = gridViewEmployees.GetDataRow(handle);
                if (row != null && !rows.Contains(row)) rows.Add(row);
            }
            // With nothing selected, the focused row alone is used, so a single click is enough to
            // choose one employee; with no focused row either, the list stays empty and nothing
            // gets written.
            if (rows.Count == 0 && gridViewEmployees.GetDataRow(gridViewEmployees.FocusedRowHandle) != null)
            {
                rows.Add(gridViewEmployees.GetDataRow(gridViewEmployees.FocusedRowHandle));
            }
            return rows;
        }

        #endregion

        #region Dialogs

        /// <summary>
        /// The dialog of an assignment over the employees chosen: its grid holds them (one row
        /// each, a new assignment: id 0); their ids are given back.
        /// </summary>
        private FormDefault CreateDialog(string idColumn, out List<string> ids)
        {
            // The first column is the assignment's id column, named by the caller and typed int;
            // every row puts 0 there because each row is a new assignment. For example, two chosen
            // employees become two rows, each starting with 0.
            DataTable chosen = new DataTable("Employees");
            chosen.Columns.Add(idColumn, typeof(int));
            chosen.Columns.Add("ID_EMPLOYEE", typeof(string));
            chosen.Columns.Add("NUMBER", typeof(string));
            chosen.Columns.Add("NAME", typeof(string));
            ids = new List<string>();
            foreach (DataRow row in ChosenEmployees())
            {
                ids.Add(row["idEmployees"].ToString());
                // NUMBER becomes an empty string when the employee table has no number column.
                chosen.Rows.Add(0, row["idEmployees"].ToString(), row.Table.Columns.Contains("number") ? Convert.ToString(row["number"]) : "", Convert.ToString(row["name"]));
            }
            FormDefault dialog = new FormDefault();
            dialog.FormMain = main;
            dialog.gridControlEmployees.DataSource = chosen;
            dialog.gridControlEmployees.Visible = true;
            return dialog;
        }

        private void simpleButtonSchedules_Click(object sender, EventArgs e)
        {
            List<string> ids;
            // The using block disposes the dialog once its panel's values have been read and
            // written.
            using (FormDefault dialog = CreateDialog("ID_EMPLOYEE_DATA_ASSIGNMENTS_SCHEDULES", out ids))
            {
                EmployeesDataAssignmentSchedules panel = new EmployeesDataAssignmentSchedules(dialog, main);
                dialog.setMainParametro(main.GetLanguageMessage("Schedules"), 460, 300, panel);
                Show(dialog, panel);
                // A true value of the panel's cancel field is what leads to the writes below;
                // otherwise nothing is saved.
                if (panel.cancel)
                {
                    foreach (string id in ids)
                    {
                        // As the portal: an employee with a schedule on the first or the last day keeps his.
                        DataTable atStart = main.database.getEmployeeProfileByDate(id, panel.startDate);
                        DataTable atEnd = main.database.getEmployeeProfileByDate(id, panel.endDate);
                        // The schedule is added only when neither lookup returns a row, for
                        // example when there is no profile on the start date and none on the end
                        // date.
                        if ((atStart != null && atStart.Rows.Count > 0) || (atEnd != null && atEnd.Rows.Count > 0)) continue;
                        main.database.addEmployeeProfile(id, panel.idSchedules, panel.startDate, panel.endDate);
                    }
                }
            }
            // This runs whether or not anything was saved, and it shows the focused employee, who
            // need not be one of those chosen.
            ShowAssignments(FormsAssistant.LAYOUT_EMPLOYEES_SCHEDULES_USER_CONTROL);
        }

        private void simpleButtonScalesServices_Click(object sender, EventArgs e)
        {
            List<string> ids;
            using (FormDefault dialog = CreateDialog("ID_EMPLOYEE_DATA_ASSIGNMENTS_SCALES_SERVICES", out ids))
            {
                EmployeesDataAssignmentScalesServices panel = new EmployeesDataAssignmentScalesServices(dialog, main);
                dialog.setMainParametro(main.GetLanguageMessage("Scales"), 460, 300, panel);
                Show(dialog, panel);
                if (panel.cancel)
                {
                    foreach (string id in ids)
                    {
                        // No check for an existing scale or service is made, so repeating the same
                        // choice adds another record.
                        main.database.AddEmployeesScalesServices(id, panel.idScalesServices, panel.startDate, panel.endDate);
                    }
                }
            }
            ShowAssignments(FormsAssistant.LAYOUT_EMPLOYEES_SCALESSERVICES_USER_CONTROL);
        }

        private void simpleButtonSkills_Click(object sender, EventArgs e)
        {
            List<string> ids;
            using (FormDefault dialog = CreateDialog("ID_EMPLOYEE_DATA_ASSIGNMENTS_SKILLS", out ids))
            {
                EmployeesDataAssignmentSkills panel = new EmployeesDataAssignmentSkills(dialog, main);
                dialog.setMainParametro(main.GetLanguageMessage("Competence"), 460, 260, panel);
                Show(dialog, panel);
                if (panel.cancel)
                {
                    foreach (string id in ids)
                    {
                        // As the portal: an employee who has the skill keeps it as it is.
                        bool has = false;
                        foreach (DataRow skill in main.database.GetEmployeeSkills(id).Rows)
                        {
                            // The skill ids are compared ignoring case, and a single match is
                            // enough to skip the add.
                            if (string.Equals(Convert.ToString(skill["idSkill"]), panel.idSkill, StringComparison.OrdinalIgnoreCase)) has = true;
                        }
                        if (!has) main.database.addEmployeeSkill(id, panel.idSkill, panel.date);
                    }
                }
            }
            ShowAssignments(FormsAssistant.LAYOUT_EMPLOYEES_SKILLS_USER_CONTROL);
        }

        private void simpleButtonSuperior_Click(object sender, EventArgs e)
        {
            List<string> ids;
            using (FormDefault dialog = CreateDialog("ID_EMPLOYEE_DATA_ASSIGNMENTS_SUPERIOR", out ids))
            {
                EmployeesDataAssignmentSuperior panel = new EmployeesDataAssignmentSuperior(dialog, main);
                dialog.setMainParametro(main.GetLanguageMessage("Leadership"), 460, 280, panel);
                Show(dialog, panel);
                if (panel.cancel)
                {
                    // The approval types are kept as the portal keeps them: each value followed by ';'.
                    string typeOfLevel = "";
                    // Both ';' and ',' act as separators, and empty pieces are dropped. For
                    // example, "A, B;;C" yields A, B and C, which are stored as "A;B;C;", while an
                    // empty input is stored as "".
                    foreach (string type in panel.typeOfLevel.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        typeOfLevel += type.Trim() + ";";
                    }
                    foreach (string id in ids)
                    {
                        bool has = false;
                        foreach (DataRow superior in main.database.GetEmployeeSuperior(id).Rows)
                        {
                            // Rows that lack an idEmployeeSuperior column never match, so when the
                            // lookup has no such column the superior is added.
                            if (superior.Table.Columns.Contains("idEmployeeSuperior") && string.Equals(Convert.ToString(superior["idEmployeeSuperior"]), panel.idSuperior, StringComparison.OrdinalIgnoreCase)) has = true;
                        }
                        if (!has) main.database.addEmployeeSuperior(id, panel.idSuperior, panel.level, typeOfLevel);
                    }
                }
            }
            ShowAssignments(FormsAssistant.LAYOUT_EMPLOYEES_SUPERIOR_USER_CONTROL);
        }

        private void simpleButtonTraining_Click(object sender, EventArgs e)
        {
            List<string> ids;
            using (FormDefault dialog = CreateDialog("ID_EMPLOYEE_DATA_ASSIGNMENTS_TRAINING", out ids))
            {
                EmployeesDataAssignmentTraining panel = new EmployeesDataAssignmentTraining(dialog, main);
                dialog.setMainParametro(main.GetLanguageMessage("Training"), 460, 560, panel);
                Show(dialog, panel);
                if (panel.cancel)
                {
                    foreach (string id in ids)
                    {
                        // The training's time is kept in minutes, as the portal keeps it.
                        main.database.addTraining(id, panel.name, panel.date, panel.description, panel.hours * 60, panel.presence, panel.efficiency,
                            panel.area, panel.initiative, panel.schedule, panel.entity, panel.certified, panel.theme, panel.entityName, panel.value);
                    }
                }
            }
            ShowAssignments(FormsAssistant.LAYOUT_EMPLOYEES_TRAINING_USER_CONTROL);
        }

        private void simpleButtonVacations_Click(object sender, EventArgs e)
        {
            List<string> ids;
            using (FormDefault dialog = CreateDialog("ID_EMPLOYEE_DATA_ASSIGNMENTS_VACATIONS", out ids))
            {
                EmployeesDataAssignmentVacations panel = new EmployeesDataAssignmentVacations(dialog, main);
                dialog.setMainParametro(main.GetLanguageMessage("Vacations"), 460, 320, panel);
                Show(dialog, panel);
                if (panel.cancel)
                {
                    foreach (string id in ids)
                    {
                        // As the portal: the year's summary is written over when there is one.
                        DataTable year = main.database.GetEmployeeYearVacationsResume(id, panel.year);
                        string idVacationsResume;
                        if (year == null || year.Rows.Count == 0)
                        {
                            // A new summary starts with 0 used.
                            idVacationsResume = main.database.AddVacationsResume(id, panel.year, panel.total, 0, panel.older, panel.code, panel.notes, true);
                        }
                        else
                        {
                            idVacationsResume = year.Rows[0]["idVacationsResume"].ToString();
                            // The used value already stored is written back unchanged, with a null
                            // value in the database treated as 0.
                            main.database.UpdateVacationsResume(idVacationsResume, id, panel.year, panel.total, Convert.ToDouble(year.Rows[0]["used"] == DBNull.Value ? 0 : year.Rows[0]["used"]), panel.older, panel.code, panel.notes);
                        }
                        // When the id is "-1", the manual-classification flag is not set.
                        if (idVacationsResume != "-1") main.database.UpdateVacationsResumeManualyClassified(idVacationsResume, true);
                    }
                }
            }
            ShowAssignments(FormsAssistant.LAYOUT_EMPLOYEES_VACATIONS_USER_CONTROL);
        }

        /// <summary>
        /// Shows the dialog over the main window, which waits for it.
        /// </summary>
        private void Show(FormDefault dialog, Control panel)
        {
            // The Tag names the menu the panel was opened from, and it is set before the dialog is
            // shown.
            panel.Tag = ListMenus.EmployeesDataAssignment.ToString();
            // ShowDialog blocks until the dialog closes, which is why the callers can read the
            // panel's fields right after this returns.
            dialog.ShowDialog(this);
        }

        #endregion

        #region Assignments

        /// <summary>
        /// Lists the focused employee's assignments of a kind, read from the database.
        /// </summary>
        private void ShowAssignments(string kind)
        {
            // The kind is remembered so that moving the focus to another employee lists the same
            // kind for that employee.
            kindShown = kind;
            DataRow employee = gridViewEmployees.GetDataRow(gridViewEmployees.FocusedRowHandle);
            // When no row is focused, rows stays null and the grid is bound to null, which leaves
            // it empty while it still shows this kind's columns.
            DataTable rows = null;
            if (employee != null)
            {
                string id = employee["idEmployees"].ToString();
                switch (kind)
                {
                    case FormsAssistant.LAYOUT_EMPLOYEES_SCHEDULES_USER_CONTROL: rows = main.database.GetEmployeeAllProfiles(id); break;
                    case FormsAssistant.LAYOUT_EMPLOYEES_SCALESSERVICES_USER_CONTROL: rows = main.database.GetScalesServicesOfEmployee(id); break;
                    case FormsAssistant.LAYOUT_EMPLOYEES_SKILLS_USER_CONTROL: rows = main.database.GetEmployeeSkills(id); break;
                    case FormsAssistant.LAYOUT_EMPLOYEES_SUPERIOR_USER_CONTROL: rows = main.database.GetEmployeeSuperior(id); break;
                    case FormsAssistant.LAYOUT_EMPLOYEES_TRAINING_USER_CONTROL: rows = main.database.getAllTraining(id); break;
                    case FormsAssistant.LAYOUT_EMPLOYEES_VACATIONS_USER_CONTROL: rows = main.database.GetEmployeeAllVacationsResume(id); break;
                }
            }
            // The columns are rebuilt on every call because each kind binds different fields; the
            // captions are the dialog texts, translated through lg.sl.
            gridViewAssignments.Columns.Clear();
            foreach (string[] field in assignmentFields[kind])
            {
                gridViewAssignments.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = field[0], Caption = lg.sl(field[1]), Visible = true });
            }
            gridControlAssignments.DataSource = rows;
        }

        /// <summary>
        /// The fields the grid lists for each kind of assignment, captioned as its dialog names them.
        /// </summary>
        private static readonly Dictionary<string, string[][]> assignmentFields = new Dictionary<string, string[][]>
        {
            { FormsAssistant.LAYOUT_EMPLOYEES_SCHEDULES_USER_CONTROL, new[] { new[] { "name", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_SCHEDULE }, new[] { "dataInit", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_START_DATE }, new[] { "dataEnd", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_END_DATE } } },
            { FormsAssistant.LAYOUT_EMPLOYEES_SCALESSERVICES_USER_CONTROL, new[] { new[] { "name", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_LOOKUP_SCALE_SERVICE }, new[] { "startDate", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_START_DATE }, new[] { "endDate", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_END_DATE } } },
            { FormsAssistant.LAYOUT_EMPLOYEES_SKILLS_USER_CONTROL, new[] { new[] { "name", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_LOOKUP_SKILL }, new[] { "recicleDate", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_START_DATE } } },
            { FormsAssistant.LAYOUT_EMPLOYEES_SUPERIOR_USER_CONTROL, new[] { new[] { "nameSuperior", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_LOOKUP_SUPERIOR }, new[] { "level", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_LEVEL }, new[] { "typeOfLevel", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_TYPE_OF_LEVEL } } },
            { FormsAssistant.LAYOUT_EMPLOYEES_TRAINING_USER_CONTROL, new[] { new[] { "trainingName", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_NAME }, new[] { "trainingDate", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_DATE }, new[] { "numberOfHours", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_HOURS } } },
            { FormsAssistant.LAYOUT_EMPLOYEES_VACATIONS_USER_CONTROL, new[] { new[] { "year", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_YEAR }, new[] { "total", "Total" }, new[] { "code", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_CODE }, new[] { "notes", FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_NOTES } } },
        };

        /// <summary>
        /// Moving the focus re-reads that employee's assignments from the database every time.
        /// </summary>
        private void gridViewEmployees_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ShowAssignments(kindShown);
        }

        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            // Closing hands this control back to main, which removes it.
            main.removeXtraUserControl(this);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, and only when
            // InitializeComponent has created it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The seven buttons are laid out 116 pixels apart from x = 6, which puts Close at 702. The
        /// panel is added last so that it docks first and takes the top 38 pixels, the assignments
        /// grid then takes the bottom 220, and the employee grid fills whatever is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.gridControlEmployees = new GridControl();
            this.gridViewEmployees = new GridView();
            this.gridControlAssignments = new GridControl();
            this.gridViewAssignments = new GridView();
            this.panelControlButtons = new PanelControl();
            this.simpleButtonSchedules = new SimpleButton();
            this.simpleButtonScalesServices = new SimpleButton();
            this.simpleButtonSkills = new SimpleButton();
            this.simpleButtonSuperior = new SimpleButton();
            this.simpleButtonTraining = new SimpleButton();
            this.simpleButtonVacations = new SimpleButton();
            this.simpleButtonExit = new SimpleButton();
            this.SuspendLayout();

            this.gridControlEmployees.Dock = DockStyle.Fill;
            this.gridControlEmployees.MainView = this.gridViewEmployees;
            this.gridControlEmployees.Name = "gridControlEmployees";
            this.gridViewEmployees.GridControl = this.gridControlEmployees;
            this.gridViewEmployees.Name = "gridViewEmployees";
            this.gridViewEmployees.OptionsSelection.MultiSelect = true;
            this.gridViewEmployees.OptionsBehavior.Editable = false;
            this.gridViewEmployees.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewEmployees_FocusedRowChanged);

            this.gridControlAssignments.Dock = DockStyle.Bottom;
            this.gridControlAssignments.Height = 220;
            this.gridControlAssignments.MainView = this.gridViewAssignments;
            this.gridControlAssignments.Name = "gridControlAssignments";
            this.gridViewAssignments.GridControl = this.gridControlAssignments;
            this.gridViewAssignments.Name = "gridViewAssignments";
            this.gridViewAssignments.OptionsBehavior.Editable = false;

            SimpleButton[] buttons = { this.simpleButtonSchedules, this.simpleButtonScalesServices, this.simpleButtonSkills, this.simpleButtonSuperior, this.simpleButtonTraining, this.simpleButtonVacations, this.simpleButtonExit };
            string[] names = { "simpleButtonSchedules", "simpleButtonScalesServices", "simpleButtonSkills", "simpleButtonSuperior", "simpleButtonTraining", "simpleButtonVacations", "simpleButtonExit" };
            string[] texts = { "Schedules", "Scales", "Competence", "Leadership", "Training", "Vacations", "Close" };
            EventHandler[] clicks = { this.simpleButtonSchedules_Click, this.simpleButtonScalesServices_Click, this.simpleButtonSkills_Click, this.simpleButtonSuperior_Click, this.simpleButtonTraining_Click, this.simpleButtonVacations_Click, this.simpleButtonExit_Click };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Name = names[i];
                buttons[i].Text = lg.sl(texts[i]);
                buttons[i].Size = new System.Drawing.Size(110, 26);
                buttons[i].Location = new System.Drawing.Point(6 + i * 116, 6);
                buttons[i].Click += clicks[i];
                this.panelControlButtons.Controls.Add(buttons[i]);
            }
            this.panelControlButtons.Dock = DockStyle.Top;
            this.panelControlButtons.Height = 38;
            this.panelControlButtons.Name = "panelControlButtons";

            this.Controls.Add(this.gridControlEmployees);
            this.Controls.Add(this.gridControlAssignments);
            this.Controls.Add(this.panelControlButtons);
            this.Name = "EmployeesDataAssignment";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }
    }
}
