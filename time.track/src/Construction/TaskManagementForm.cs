/*
 * Dialog that adds a task: the look-ups are filled when it is built, and Save checks the fields in
 * order (required values, the reserved code range, a repeated code), writes through
 * AddOrUpdateTaskManagement, closes with OK and asks the list that opened it to refresh. The shown
 * code never changes idTaskManagement from "-1", so every save here is an add.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace time.track.Construction
{
    /// <summary>
    /// A new task of the task management (code, name, profile, unit, cost center, device name,
    /// active), saved through the DataLayer as the portal's TaskManagementDetails saves it; the
    /// list that opened it is listed again.
    /// </summary>
    public class TaskManagementForm : XtraForm
    {
        /// <summary>
        /// The list to refresh after a successful save.
        /// </summary>
        private readonly ShowTaskManagement owner;
        private readonly FormMain main;

        /// <summary>
        /// The task saved ("-1": a new one).
        /// </summary>
        private string idTaskManagement = "-1";

        private TextEdit textEditCode;
        private TextEdit textEditName;
        private LookUpEdit lookUpEditProfile;
        private LookUpEdit lookUpEditUnit;
        private LookUpEdit lookUpEditCostCenter;
        private TextEdit textEditNameDevice;
        private CheckEdit checkEditActive;
        private SimpleButton simpleButtonSave;
        private SimpleButton simpleButtonCancel;

        public TaskManagementForm(ShowTaskManagement owner)
        {
            this.owner = owner;
            // InitializeComponent also reads FormMain.Instance for its captions, so the main form
            // has to exist before this dialog is built.
            this.main = FormMain.Instance;
            InitializeComponent();
            LoadLookUps();
        }

        private void LoadLookUps()
        {
            SetLookUp(lookUpEditProfile, main.database.getAllTaskManagementProfile(), "idTaskManagementProfile");
            SetLookUp(lookUpEditUnit, main.database.getAllTaskManagementUnits(), "idTaskManagementUnits");
            time.track.logic.AutUser user = main.logicLayer.Parameters.UserAutentication;
            // With no authenticated user an empty id is passed.
            SetLookUp(lookUpEditCostCenter, main.database.GetAllCentrosCusto(user != null ? user.IdUser : ""), "idCostCenter");
        }

        /// <summary>
        /// The table must contain the id column. When that column is not text, a computed text
        /// column is added and bound instead, so an id of 7 reaches the editor as "7" and
        /// EditValue.ToString() gives the same id either way.
        /// </summary>
        private static void SetLookUp(LookUpEdit lookUp, DataTable rows, string id)
        {
            if (rows != null && rows.Columns[id].DataType != typeof(string))
            {
                // The ids as text, as the editors give them.
                rows.Columns.Add(id + "Text", typeof(string), "Convert(" + id + ", 'System.String')");
                id = id + "Text";
            }
            lookUp.Properties.DataSource = rows;
            lookUp.Properties.DisplayMember = "name";
            lookUp.Properties.ValueMember = id;
        }

        /// <summary>
        /// Saves the task; refused, as the portal refuses it, without a name, with a code of
        /// attendance (0 to 10), a code another task has, or without profile, unit and cost center.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // The code has to parse as a whole number, so "" or "12a" gets the required-fields
            // message.
            string code = textEditCode.Text.Trim();
            int number;
            if (textEditName.Text.Trim() == "" || !int.TryParse(code, out number) || lookUpEditProfile.EditValue == null || lookUpEditUnit.EditValue == null || lookUpEditCostCenter.EditValue == null)
            {
                XtraMessageBox.Show(main.GetLanguageMessage("RequiredFields"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Codes 0 to 10 inclusive are refused; 11 is accepted, and so is a negative code such
            // as -5.
            if (number >= 0 && number <= 10)
            {
                XtraMessageBox.Show(main.GetLanguageMessage("YouCanNotChooseTaskCodeBelow10TheyAreReservedForAttendance"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Since the id stays "-1", any existing task with this code blocks the save.
            DataTable sameCode = main.database.getTaskManagementByCode(code);
            if (sameCode != null && sameCode.Rows.Cast<DataRow>().Any(r => r["idTaskManagement"].ToString() != idTaskManagement))
            {
                XtraMessageBox.Show(main.GetLanguageMessage("TheCodeForThisTaskAlreadyExistsChooseAnother"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string id = main.database.AddOrUpdateTaskManagement(idTaskManagement, code, textEditName.Text.Trim(), lookUpEditProfile.EditValue.ToString(), checkEditActive.Checked ? 1 : 0, "", "", "",
                lookUpEditUnit.EditValue.ToString(), 0, 0, 0, 0, lookUpEditCostCenter.EditValue.ToString(), textEditNameDevice.Text, "", new DateTime(1900, 1, 1), "", "", null, "", "");
            if (id == "-1" || id == "-2")
            {
                XtraMessageBox.Show(main.GetLanguageMessage("ErrorSaving"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The dialog closes before the owner is refreshed, so the list is rebuilt with the new
            // task in it.
            DialogResult = DialogResult.OK;
            Close();
            owner.Refresh();
        }

        /// <summary>
        /// The editors are laid out in rows 30 pixels apart, with their labels looked up by key:
        /// for i = 2 the label sits at y 75 and the look-up at y 72. Cancel closes the dialog
        /// through its DialogResult without saving.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEditCode = new TextEdit();
            this.textEditName = new TextEdit();
            this.lookUpEditProfile = new LookUpEdit();
            this.lookUpEditUnit = new LookUpEdit();
            this.lookUpEditCostCenter = new LookUpEdit();
            this.textEditNameDevice = new TextEdit();
            this.checkEditActive = new CheckEdit();
            this.simpleButtonSave = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            this.SuspendLayout();

            Control[] editors = { this.textEditCode, this.textEditName, this.lookUpEditProfile, this.lookUpEditUnit, this.lookUpEditCostCenter, this.textEditNameDevice, this.checkEditActive };
            string[] names = { "textEditCode", "textEditName", "lookUpEditProfile", "lookUpEditUnit", "lookUpEditCostCenter", "textEditNameDevice", "checkEditActive" };
            string[] labels = { "Code", "Name", "Profile", "Unit", "CostCenter", "NameDevice", "Active" };
            for (int i = 0; i < editors.Length; i++)
            {
                Label label = new Label { Text = FormMain.Instance.GetLanguageMessage(labels[i]), Location = new Point(12, 15 + i * 30), Size = new Size(110, 20) };
                editors[i].Name = names[i];
                editors[i].Location = new Point(130, 12 + i * 30);
                editors[i].Size = new Size(260, 22);
                this.Controls.Add(label);
                this.Controls.Add(editors[i]);
            }
            this.checkEditActive.Properties.Caption = "";
            this.checkEditActive.Checked = true;
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Text = FormMain.Instance.GetLanguageMessage("Save");
            this.simpleButtonSave.Location = new Point(130, 230);
            this.simpleButtonSave.Size = new Size(120, 26);
            this.simpleButtonSave.Click += new EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Text = FormMain.Instance.GetLanguageMessage("Cancel");
            this.simpleButtonCancel.Location = new Point(270, 230);
            this.simpleButtonCancel.Size = new Size(120, 26);
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.simpleButtonCancel);
            this.AcceptButton = this.simpleButtonSave;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new Size(410, 270);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskManagementForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = FormMain.Instance.GetLanguageMessage("TaskManagement");
            this.ResumeLayout(false);
        }
    }
}
