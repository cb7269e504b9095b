/*
 * Keeps one table of the user's cost centres as the source of both the grid and the parent
 * look-up, so every reload refreshes both at once. The field idCostCenter carries the mode: "-1"
 * means the next save adds a cost centre, any other value means it updates that one. New, a
 * double-click on the grid, a successful add and Delete each set it. Save checks the name and the
 * parent, writes through main.database, reloads and focuses the saved row again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using time.track.logic.Resources.Localization;
using time.track.logic;

namespace time.track.Construction
{
    /// <summary>
    /// The cost centres (menu CostCenter), as the portal's CostCenterList and CostCenterDetails:
    /// the user's cost centres listed, a new one or the one chosen in the list edited (name
    /// required and not repeated, description, code, parent) and saved, or deleted.
    /// </summary>
    [ToolboxItem(false)]
    public class ShowCostCenter : XtraUserControl
    {
        /// <summary>
        /// The parent of a cost centre at the top of the tree (the portal's).
        /// </summary>
        private const string TopParent = Oids.oidCostCenter;

        /// <summary>
        /// The main form that opened this control: it supplies the database and the logic layer,
        /// and Close hands the control back to it for removal.
        /// </summary>
        FormMain main;
        /// <summary>
        /// "-1" for a new cost centre, else the id of the one shown.
        /// </summary>
        String idCostCenter = "-1";
        /// <summary>
        /// The table of the last load; Save checks for repeated names against it, so it reflects
        /// the list as last loaded, not the database at the moment of saving.
        /// </summary>
        DataTable dtCostCenter;

        private IContainer components;
        private DXErrorProvider dxErrorProvider1;
        private GroupControl groupControl1;
        private GridControl gridControlCostCenter;
        private GridView gridViewCostCenter;
        private GridColumn gridColumnName;
        private GridColumn gridColumnDescription;
        private GridColumn gridColumnCode;
        private LabelControl labelControlName;
        private LabelControl labelControlDescription;
        private LabelControl labelControlCode;
        private LabelControl labelControlParent;
        private TextEdit textEditName;
        private TextEdit textEditDescription;
        private TextEdit textEditCode;
        private LookUpEdit lookUpEditParent;
        private SimpleButton simpleButtonNew;
        private SimpleButton simpleButtonSave;
        private SimpleButton simpleButtonDelete;
        private SimpleButton simpleButtonClose;

        /// <summary>
        /// InitializeComponent must run first, because the captions below are set on controls it
        /// creates; the list is loaded last, once the grid and the look-up exist.
        /// </summary>
        public ShowCostCenter(FormMain fm)
        {
            main = fm;
            InitializeComponent();
            groupControl1.Text = Resx.CostCenters;
            labelControlName.Text = "*" + Resx.Name + ":";
            labelControlDescription.Text = Resx.Description + ":";
            labelControlCode.Text = Resx.Code + ":";
            labelControlParent.Text = Resx.CostCenter + ":";
            gridColumnName.Caption = Resx.Name;
            gridColumnDescription.Caption = Resx.Description;
            gridColumnCode.Caption = Resx.Code;
            // Shown while no parent is chosen; Save stores an empty parent as TopParent.
            lookUpEditParent.Properties.NullText = Resx.AllM;
            simpleButtonNew.Text = Resx.New;
            simpleButtonSave.Text = Resx.Save;
            simpleButtonDelete.Text = Resx.Delete;
            simpleButtonClose.Text = Resx.Close;
            LoadCostCenter();
        }

        /// <summary>
        /// Lists the cost centres the user sees; they are the parents to choose from too.
        /// </summary>
        private void LoadCostCenter()
        {
            // The same table is bound to the grid and the look-up and stored in the shared
            // AllAuxTab parameters, each replaced on every reload.
            dtCostCenter = main.database.GetAllCentrosCusto(main.logicLayer.Parameters.UserAutentication.IdUser);
            main.logicLayer.Parameters.AllAuxTab.CostCenter = dtCostCenter;
            gridControlCostCenter.DataSource = dtCostCenter;
            lookUpEditParent.Properties.DataSource = dtCostCenter;
        }

        private void simpleButtonNew_Click(object sender, EventArgs e)
        {
            // Back to "-1", so the next Save adds a cost centre instead of changing the last one
            // shown.
            idCostCenter = "-1";
            dxErrorProvider1.ClearErrors();
            textEditName.Text = "";
            textEditDescription.Text = "";
            textEditCode.Text = "";
            lookUpEditParent.EditValue = null;
        }

        /// <summary>
        /// Shows the cost centre double-clicked in the list, to be changed.
        /// </summary>
        private void gridViewCostCenter_DoubleClick(object sender, EventArgs e)
        {
            // Null when no data row is focused, for example when the list is empty; the editors
            // are then left as they are.
            DataRow row = gridViewCostCenter.GetFocusedDataRow();
            if (row == null)
            {
                return;
            }
            dxErrorProvider1.ClearErrors();
            idCostCenter = row["idCostCenter"].ToString();
            textEditName.Text = row["name"].ToString();
            textEditDescription.Text = row["description"].ToString();
            textEditCode.Text = row["code"].ToString();
            string idParent = row["idParent"].ToString();
            // A missing parent reads as "" (DBNull gives an empty string), which leaves the
            // look-up empty rather than pointing at an id that is not listed.
            lookUpEditParent.EditValue = idParent == "" ? null : idParent;
        }

        /// <summary>
        /// Saves the cost centre shown (a new one or the one chosen): a name is required and no
        /// other cost centre may have it; one cannot be its own parent.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            dxErrorProvider1.ClearErrors();
            if (textEditName.Text.Trim() == "")
            {
                dxErrorProvider1.SetError(textEditName, Resx.ThisFieldIsRequired);
                return;
            }
            // Any empty form of the look-up value (null, DBNull or "") becomes TopParent; choosing
            // the row with id "12" gives "12".
            string idParent = lookUpEditParent.EditValue == null || lookUpEditParent.EditValue == DBNull.Value || lookUpEditParent.EditValue.ToString() == "" ? TopParent : lookUpEditParent.EditValue.ToString();

            // With no rows loaded there is nothing to clash with, so the name check is skipped.
            if (dtCostCenter != null && dtCostCenter.Rows.Count > 0)
            {
                // Quotes are doubled for the filter expression, so O'Neil becomes 'O''Neil'.
                // Excluding the current id lets a cost centre keep its own name, while a new one
                // ("-1") is checked against every row. DataTable comparisons ignore case by
                // default, so "Sales" and "sales" clash.
                DataRow[] rows = dtCostCenter.Select(string.Format("name = '{0}' AND idCostCenter <> '{1}'", textEditName.Text.Replace("'", "''"), idCostCenter.Replace("'", "''")));
                if (rows.Length > 0)
                {
                    dxErrorProvider1.SetError(textEditName, Resx.TheNameForThisCostCenterAlreadyExists);
                    return;
                }
            }

            if (idCostCenter == "-1")
            {
                // An id of "-1" back from the data layer is treated as a failed add.
                string id = main.database.AddCentrosCusto(idParent, textEditName.Text, textEditDescription.Text, textEditCode.Text);
                if (id == "-1")
                {
                    XtraMessageBox.Show(Resx.ErrorAddingCostCenter, Resx.CostCenter, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Keeping the new id turns later saves into updates and lets the row be focused
                // after the reload.
                idCostCenter = id;
            }
            else
            {
                // Only an existing cost centre can be chosen as its own parent; a new one has no
                // id in the list yet.
                if (idCostCenter == idParent)
                {
                    dxErrorProvider1.SetError(lookUpEditParent, "Não é possível um centro de custo ser pai de ele próprio!");
                    return;
                }
                // Any result other than 0 is treated as a failed change, and the form keeps its
                // values.
                if (main.database.ChangeCentrosCusto(idCostCenter, idParent, textEditName.Text, textEditDescription.Text, textEditCode.Text) != 0)
                {
                    XtraMessageBox.Show(Resx.ErrorChangingCostCenter, Resx.CostCenter, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The reload has to come first, so that the saved row is in the grid before it is
            // located by its id.
            LoadCostCenter();
            gridViewCostCenter.FocusedRowHandle = gridViewCostCenter.LocateByValue("idCostCenter", idCostCenter);
        }

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            // A cost centre not yet saved has nothing to delete.
            if (idCostCenter == "-1")
            {
                return;
            }
            if (XtraMessageBox.Show(Resx.DeleteQuestion, Resx.CostCenter, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            main.database.DelCentrosCusto(idCostCenter);
            LoadCostCenter();
            // Reusing the New handler clears the editors and sets the id back to "-1", so the
            // deleted id cannot be saved again by mistake.
            simpleButtonNew_Click(sender, e);
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            main.removeXtraUserControl(this);
        }

        /// <summary>
        /// The container owns the error provider, so disposing it releases that as well.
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
        /// The grid's field names and the look-up's ValueMember match the table's columns, so the
        /// parent's EditValue is an idCostCenter that Save can pass on. The grid is added before
        /// the group: WinForms docks the control added last first, so the group takes the top 140
        /// pixels and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            dxErrorProvider1 = new DXErrorProvider(components);
            groupControl1 = new GroupControl();
            gridControlCostCenter = new GridControl();
            gridViewCostCenter = new GridView();
            gridColumnName = new GridColumn();
            gridColumnDescription = new GridColumn();
            gridColumnCode = new GridColumn();
            labelControlName = new LabelControl();
            labelControlDescription = new LabelControl();
            labelControlCode = new LabelControl();
            labelControlParent = new LabelControl();
            textEditName = new TextEdit();
            textEditDescription = new TextEdit();
            textEditCode = new TextEdit();
            lookUpEditParent = new LookUpEdit();
            simpleButtonNew = new SimpleButton();
            simpleButtonSave = new SimpleButton();
            simpleButtonDelete = new SimpleButton();
            simpleButtonClose = new SimpleButton();
            SuspendLayout();

            gridColumnName.FieldName = "name";
            gridColumnName.Visible = true;
            gridColumnDescription.FieldName = "description";
            gridColumnDescription.Visible = true;
            gridColumnCode.FieldName = "code";
            gridColumnCode.Visible = true;
            gridControlCostCenter.Name = "gridControlCostCenter";
            gridControlCostCenter.MainView = gridViewCostCenter;
            gridControlCostCenter.Dock = DockStyle.Fill;
            gridViewCostCenter.GridControl = gridControlCostCenter;
            gridViewCostCenter.Columns.AddRange(new GridColumn[] { gridColumnName, gridColumnDescription, gridColumnCode });
            gridViewCostCenter.DoubleClick += gridViewCostCenter_DoubleClick;

            labelControlName.Location = new System.Drawing.Point(10, 15);
            textEditName.Name = "textEditName";
            textEditName.Location = new System.Drawing.Point(120, 12);
            textEditName.Size = new System.Drawing.Size(300, 20);
            labelControlDescription.Location = new System.Drawing.Point(10, 45);
            textEditDescription.Name = "textEditDescription";
            textEditDescription.Location = new System.Drawing.Point(120, 42);
            textEditDescription.Size = new System.Drawing.Size(300, 20);
            labelControlCode.Location = new System.Drawing.Point(10, 75);
            textEditCode.Name = "textEditCode";
            textEditCode.Location = new System.Drawing.Point(120, 72);
            textEditCode.Size = new System.Drawing.Size(150, 20);
            labelControlParent.Location = new System.Drawing.Point(10, 105);
            lookUpEditParent.Name = "lookUpEditParent";
            lookUpEditParent.Location = new System.Drawing.Point(120, 102);
            lookUpEditParent.Size = new System.Drawing.Size(300, 20);
            lookUpEditParent.Properties.ValueMember = "idCostCenter";
            lookUpEditParent.Properties.DisplayMember = "name";

            simpleButtonNew.Name = "simpleButtonNew";
            simpleButtonNew.Location = new System.Drawing.Point(440, 10);
            simpleButtonNew.Click += simpleButtonNew_Click;
            simpleButtonSave.Name = "simpleButtonSave";
            simpleButtonSave.Location = new System.Drawing.Point(440, 40);
            simpleButtonSave.Click += simpleButtonSave_Click;
            simpleButtonDelete.Name = "simpleButtonDelete";
            simpleButtonDelete.Location = new System.Drawing.Point(440, 70);
            simpleButtonDelete.Click += simpleButtonDelete_Click;
            simpleButtonClose.Name = "simpleButtonClose";
            simpleButtonClose.Location = new System.Drawing.Point(440, 100);
            simpleButtonClose.Click += simpleButtonClose_Click;

            groupControl1.Name = "groupControl1";
            groupControl1.Dock = DockStyle.Top;
            groupControl1.Height = 140;
            groupControl1.Controls.Add(labelControlName);
            groupControl1.Controls.Add(textEditName);
            groupControl1.Controls.Add(labelControlDescription);
            groupControl1.Controls.Add(textEditDescription);
            groupControl1.Controls.Add(labelControlCode);
            groupControl1.Controls.Add(textEditCode);
            groupControl1.Controls.Add(labelControlParent);
            groupControl1.Controls.Add(lookUpEditParent);
            groupControl1.Controls.Add(simpleButtonNew);
            groupControl1.Controls.Add(simpleButtonSave);
            groupControl1.Controls.Add(simpleButtonDelete);
            groupControl1.Controls.Add(simpleButtonClose);

            Controls.Add(gridControlCostCenter);
            Controls.Add(groupControl1);
            Name = "ShowCostCenter";
            Size = new System.Drawing.Size(800, 500);
            ResumeLayout(false);
        }
    }
}
