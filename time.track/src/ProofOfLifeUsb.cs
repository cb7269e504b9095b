/*
 * Lets the user pick employees in a department tree shown in a popup, then checks one employee's
 * finger on a fingerprint reader and records a proof of life when it matches. On load,
 * LoadTreeList turns departments and employees into a flat key/parent table, which the tree shows
 * as a hierarchy. When the popup closes, getSelectedData walks the tree and fills two parallel
 * lists, names and ids, plus the editor's text; the validate button needs exactly one entry. It
 * reads the employee's two stored templates (or none) and captures through the shared ZK.Zkfp
 * state, which must be started (bStart) before any capture. On the first match it writes today's
 * proof of life through the nested Employees class.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using time.track.logic;
using time.track.utils;

using libzkfpcsharp;

namespace time.track
{
    /// <summary>
    /// Screen that checks one selected employee's fingerprint on a USB reader against that
    /// employee's stored templates.
    /// </summary>
    [ToolboxItem(false)]
    public class ProofOfLifeUsb : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Parallel lists: the same index holds one employee's name and id. getSelectedData
        /// rebuilds both together.
        /// </summary>
        private readonly ArrayList selectedEmployeesName = new ArrayList();
        private readonly ArrayList selectedIdEmployees = new ArrayList();
        public string id = string.Empty;
        public bool isVacancy = false;

        private readonly FormDefault _formDefault;
        /// <summary>
        /// Null when the screen is built without a main window. With neither a NavigationPage
        /// parent nor a main window, simpleButtonClose_Click does nothing.
        /// </summary>
        private readonly FormMain main;
        
        private IntPtr mDevHandle = IntPtr.Zero;
        private IntPtr mDBHandle = IntPtr.Zero;
        private bool bIsTimeToDie = false;
        private bool IsRegister = false;
        private bool bIdentify = true;
        private byte[] FPBuffer;
        private int RegisterCount = 0;
        private const int REGISTER_FINGER_COUNT = 3;

        private readonly byte[][] RegTmps = new byte[3][] { new byte[2048],
                                                            new byte[2048],
                                                            new byte[2048] };

        private readonly byte[] RegTmp = new byte[2048];
        private readonly byte[] CapTmp = new byte[2048];
        private int cbCapTmp = 2048;
        private int cbRegTmp = 0;
        private int iFid = 1;
        private int mfpWidth = 0;
        private int mfpHeight = 0;

        /// <summary>
        /// The screen as the main window opens it from its menu (AddMovementUsb).
        /// </summary>
        public ProofOfLifeUsb(FormMain main) : this(null, main)
        {
        }

        /// <summary>
        /// formDefault may be null, and the one-argument constructor passes exactly that.
        /// </summary>
        public ProofOfLifeUsb(FormDefault formDefault, FormMain main)
        {
            InitializeComponent();
            _formDefault = formDefault;
            this.main = main;

            treeList1.StateImageList = this.imageCollection1;

        }

        /// <summary>
        /// Expects a NavigationPage parent. It hides the page, removes this control from the form,
        /// then disposes the page.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            var navigationPage = this.Parent as DevExpress.XtraBars.Navigation.NavigationPage;
            // In a page of the main window's tabs (its menu) the page is closed.
            if (navigationPage == null)
            {
                // With no main window either, the click just returns.
                if (main != null)
                    main.removeXtraUserControl(this);
                return;
            }
            navigationPage.PageVisible = false;
            navigationPage.ParentForm.Controls.Remove(this);
            navigationPage.Dispose();
        }

        /// <summary>
        /// Takes a checked node only when no ancestor is checked, so a node under a checked parent
        /// is not listed on its own.
        /// </summary>
        private void getSelectedNodes(TreeListNode node)
        {
            // Roots are always departments, because an employee row is loaded only when its
            // department is loaded too. Roots are walked through but never listed themselves.
            if (node.ParentNode != null)
            {
                // A checked department that is not a root and has no checked ancestor is listed
                // under its own name and id. Its employees are then skipped, because their parent
                // is checked.
                if (node.Checked && !isParentNodeChecked(node.ParentNode))
                {
                    selectedEmployeesName.Add(node.GetValue(treeListColumnName).ToString());
                    selectedIdEmployees.Add(node.GetValue(treeListColumnId).ToString());
                }
            }
            // The nodes under it (the employees of a department) are looked at too.
            foreach (TreeListNode child in node.Nodes)
            {
                getSelectedNodes(child);
            }
        }

        /// <summary>
        /// True when the node itself, or any node up to the root, is checked.
        /// </summary>
        private bool isParentNodeChecked(TreeListNode node)
        {
            // The node itself is checked first, so callers pass the parent node when they want to
            // test ancestors only.
            if (node.Checked)
            {
                return true;
            }

            if (node.ParentNode != null)
            {
                return isParentNodeChecked(node.ParentNode);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Department nodes ("d", as the rest of the screen names their type) use images 2 and 3, and
        /// all other nodes use 0 and 1. The image alternates between even and odd tree levels.
        /// </summary>
        private void onStateImage(object sender, GetStateImageEventArgs e)
        {
            // Convert.ToString turns a null or DBNull type into an empty string, so such nodes get
            // the non-department images.
            if (Convert.ToString(e.Node["type"]) == "d")
            {
                // Roots are at level 0, so a department at level 0 gets image 2 and one at level 1
                // gets image 3.
                if (e.Node.Level % 2 == 0)
                {
                    e.NodeImageIndex = 2;
                }
                else
                {
                    e.NodeImageIndex = 3;
                }
            }
            else
            {
                if (e.Node.Level % 2 == 0)
                {
                    e.NodeImageIndex = 0;
                }
                else
                {
                    e.NodeImageIndex = 1;
                }
            }
        }

        private void ListaEmployees_Load(object sender, EventArgs e)
        {
            // The tree is filled on load, so the popup has data before it first opens.
            LoadTreeList(treeList1);
        }

        /// <summary>
        /// Enter with exactly one selected row: a department row ("d") checks its whole subtree,
        /// and any other row toggles its own check. The screen closes in every case.
        /// </summary>
        private void ListaEmployees_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // With no rows or several rows selected, Enter changes no check but still closes
                // the screen.
                if (treeList1.Selection.Count == 1)
                {
                    if (treeList1.Selection[0].GetValue(treeListColumnType).ToString() == "d")
                    {
                        checkChildren(treeList1.Selection[0]);
                    }
                    else
                    {
                        // Unlike the employee branch of checkChildren, this leaves the parent's
                        // check as it is. An employee under a checked department therefore stays
                        // hidden by isParentNodeChecked.
                        treeList1.SetNodeCheckState(treeList1.Selection[0],
                            treeList1.Selection[0].Checked == true ? CheckState.Unchecked : CheckState.Checked);
                    }
                }

                // Passing null is enough here, because simpleButtonClose_Click reads neither
                // argument.
                simpleButtonClose_Click(this, null);
            }
        }

        /// <summary>
        /// A left click on a department row expands the tree down to the level just below that row.
        /// </summary>
        private void ListaEmployees_MouseClick(object sender, MouseEventArgs e)
        {
            // e.X and e.Y are client coordinates, which is what CalcHitInfo expects.
            TreeListHitInfo info = treeList1.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            if (info.InSelectRow && info.Node != null && info.Node.GetValue(treeListColumnType).ToString() == "d")
            {
                // ExpandToLevel acts on the whole tree. For a row at level 0, every node down to
                // level 1 is expanded, not just this row's branch.
                if (e.Button == MouseButtons.Left)
                    treeList1.ExpandToLevel(info.Node.Level + 1);
            }
        }

        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            // The selection is read only when the popup closes, so checks made while it is open
            // count only from then on.
            getSelectedData();
        }

        /// <summary>
        /// Department nodes are only ever checked here, together with all their descendants, and
        /// never unchecked. Checking an employee unchecks its parent, so isParentNodeChecked does
        /// not hide the employee from the selection.
        /// </summary>
        private void checkChildren(TreeListNode node)
        {
            if (node.GetValue(treeListColumnType).ToString() == "d")
            {
                // Descendants are checked one level at a time, and each department child recurses.
                // A chain D1 > D2 > E therefore ends with all three checked.
                node.Checked = true;
                foreach (TreeListNode children in node.Nodes)
                {
                    children.Checked = true;
                    if (children.GetValue(treeListColumnType).ToString() == "d")
                    {
                        checkChildren(children);
                    }
                }
            }
            else
            {
                if (node.Checked)
                {
                    node.Checked = false;
                }
                else
                {
                    node.Checked = true;
                    treeList1.SetNodeCheckState(node.ParentNode, CheckState.Unchecked);
                }
            }
        }

        /// <summary>
        /// Both lists are cleared first, so reopening the popup does not add duplicates. Names are
        /// joined with "; ". When nothing is checked, the editor keeps its previous text.
        /// </summary>
        private void getSelectedData()
        {
            selectedEmployeesName.Clear();
            selectedIdEmployees.Clear();

            foreach (TreeListNode node in treeList1.Nodes)
            {
                getSelectedNodes(node);
            }

            if (selectedEmployeesName.Count > 0)
            {
                popupContainerEdit1.EditValue = string.Empty;
                string informacao = string.Empty;
                foreach (var emp in selectedEmployeesName)
                {
                    // Example: names A, B and C give "A; B; C". The separator goes in only once
                    // informacao is non-empty.
                    informacao += (informacao == String.Empty ? "" : "; ") + emp.ToString();
                }
                popupContainerEdit1.EditValue = informacao;

            }
        }

        /// <summary>
        /// The departments ("d") with their active employees ("e") under them; an employee's id is its
        /// number, as the validation takes it.
        /// </summary>
        private void LoadTreeList(TreeList tree)
        {
            tree.StateImageList = this.imageCollection1;

            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // A flat table with key and parent columns: the TreeList builds the hierarchy from
            // these two, and id, type, name and number are the cell values.
            DataTable rows = new DataTable();
            rows.Columns.Add("key", typeof(string));
            rows.Columns.Add("parent", typeof(string));
            rows.Columns.Add("id", typeof(string));
            rows.Columns.Add("type", typeof(string));
            rows.Columns.Add("name", typeof(string));
            rows.Columns.Add("number", typeof(string));
            DataTable departments = db.getAllDepartments();
            if (departments != null)
            {
                foreach (DataRow row in departments.Rows)
                {
                    // A null idFather makes the department a root. The department's code fills its
                    // number cell.
                    rows.Rows.Add(row["idDepartment"].ToString(), row["idFather"] == DBNull.Value ? null : row["idFather"].ToString(), row["idDepartment"].ToString(), "d", row["name"].ToString(), row["code"].ToString());
                }
            }
            foreach (DataRow row in db.getAllEmployeesDetails("").Rows)
            {
                // Employees whose department is not in the table are dropped, so every employee
                // node has a parent.
                if (rows.Select("key = '" + row["idDepartment"] + "'").Length == 0)
                    continue;
                // The id cell holds the employee's number. getTemplate and Employees later take
                // that number back as the lookup key.
                rows.Rows.Add(row["idEmployees"].ToString(), row["idDepartment"].ToString(), row["number"].ToString(), "e", row["name"].ToString(), row["number"].ToString());
            }
            // Key and parent field names are set before the DataSource, so the binding uses them
            // to build the tree.
            tree.KeyFieldName = "key";
            tree.ParentFieldName = "parent";
            tree.DataSource = rows;
        }

        /// <summary>
        /// Runs only with exactly one listed entry, and only while IsRegister is false and
        /// bIdentify is true, which are their initial values; this class never changes them. It
        /// loads the templates, makes one capture and one match for each template, and stops at the
        /// first match, which stores a proof of life.
        /// </summary>
        private void simpleButtonValidateFinger_Click(object sender, EventArgs e)
        {
            if (selectedIdEmployees.Count.Equals(1))
            {
                int cbFPTemplates = 1;
                if (!IsRegister && bIdentify)
                {
                    // Cursor.Current lasts only until the message loop runs again, so it shows
                    // during this blocking work and is set back at the end.
                    Cursor.Current = Cursors.WaitCursor;
                    textBoxResults.Clear();
                    pictureBox1.Image = null;

                    ZK.Zkfp.GetDevicesFromDB(selectedIdEmployees[0].ToString());
                    bool isAutenticated = false;

                    // getTemplate returns either no templates or two. With none, the loop is
                    // skipped and the result box stays empty.
                    foreach (byte[] tmp in getTemplate(Int32.Parse(selectedIdEmployees[0].ToString()), out cbFPTemplates))
                    {
                        if (tmp != null)
                        {
                            // One byte per pixel: a 300×400 image needs 120000 bytes.
                            FPBuffer = new byte[ZK.Zkfp.mfpWidth * ZK.Zkfp.mfpHeight];
                            // Once a template matches, isAutenticated ends this loop and skips any
                            // remaining template. A mismatch breaks out, and the next template
                            // gets a fresh capture.
                            while (ZK.Zkfp.bStart && !isAutenticated)
                            {
                                if (FPBuffer == null)
                                {
                                    textBoxResults.Text = "Validação de impressão digital";
                                    textBoxResults.ForeColor = System.Drawing.Color.Black;
                                    break;
                                }

                                // AcqFingerprint fills FPBuffer with the image and CapTmp with the
                                // template of the capture, which MatchFingerprint then compares
                                // with the stored template.
                                ZK.Zkfp._zkFP.AcqFingerprint(ZK.Zkfp.mhDB, ZK.Zkfp.mfpWidth, ZK.Zkfp.mfpHeight, FPBuffer, CapTmp);
                                // The previous capture bitmap is disposed before a new one
                                // replaces it.
                                ZK.Zkfp.mCapBmp.Dispose();
                                ZK.Zkfp.mCapBmp = ZK.Zkfp._zkFP.Utils.CreateBitmapFromFmr(FPBuffer, ZK.Zkfp.mfpWidth, ZK.Zkfp.mfpHeight);
                                pictureBox1.Image = ZK.Zkfp.mCapBmp;

                               // The message reports Base cbFPTemplates, which is the number of
                               // templates loaded (2), not the one that matched.
                               if (ZK.Zkfp._zkFP.MatchFingerprint(ZK.Zkfp.mhDB, CapTmp, tmp))
                                {
                                    var empId = selectedIdEmployees[0].ToString();
                                    // Looked up by number: the id cell of an employee row holds
                                    // the number. The constructor also reads the latest proof of
                                    // life, which the lines below then replace with today.
                                    var employee = new Employees(Int32.Parse(empId));

                                    empId += " - " + selectedEmployeesName[0].ToString();
                                    textBoxResults.Text = Languages.translate("Impressão digital válida " +
                                        "- " + empId + " - Base " + cbFPTemplates
                                    );

                                    // The validation is saved as made today.
                                    employee.lastFingerValidation = DateTime.Today;
                                    employee.updateLastFingerValidation(employee.lastFingerValidation);

                                    textBoxResults.ForeColor = System.Drawing.Color.Blue;
                                    isAutenticated = true;
                                }
                                else
                                {
                                    // Resets the capture size to the full 2048-byte CapTmp buffer.
                                    cbCapTmp = 2048;
                                    textBoxResults.Text = Languages.translate("Impressão digital inválida " + "- Base " + cbFPTemplates);

                                    textBoxResults.ForeColor = System.Drawing.Color.Red;
                                    break;
                                }
                            }
                        }
                    }

                    // Unchecks the first selected tree row. The id and name lists are left as they
                    // are.
                    resetCheckedItem();
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                MessageBox.Show(Languages.translate("É necessário ter apenas um funcionário selecionado. "), Languages.translate(Languages.MESSAGE_INVALID_OPERATION));
            }
        }

        /// <summary>
        /// Reads only the first tblEmployees_PRO row for the employee. Templates are returned only
        /// when templates2 holds bytes (DBNull does not count). templates1 is then cast directly,
        /// so it must hold bytes as well. cbFPTemplates is 2 when both templates are returned,
        /// otherwise 1.
        /// </summary>
        ArrayList getTemplate(int empid, out int cbFPTemplates)
        {
            // 1 is what the caller sees when fewer than two templates qualify.
            cbFPTemplates = 1;
            ArrayList templatePlaceHolder = new ArrayList();
            // The employee's (by its number) first two fingerprints, stored through the DataLayer
            // (FingerPrint + EmployeeFingerPrint), stand as its templates1 and templates2.
            DataTable DT_Templates = Parametro.appLogic.Logic.DbMethods.GetEmployeeFingerPrint(new Employees(empid).idEmployees);
            cbRegTmp = 2048;
            // ret is 1 only for a non-null table of at least two rows whose second templateBytes
            // is a byte array. A single stored fingerprint gives 0 and an empty list.
            int ret = DT_Templates != null && DT_Templates.Rows.Count > 1 && DT_Templates.Rows[1]["templateBytes"] is byte[] ? 1 : 0;

            if (ret > 0)
            {
                var firstTemplate = (byte[])DT_Templates.Rows[0]["templateBytes"];
                templatePlaceHolder.Add(firstTemplate);
                var secondTemplate = (byte[])DT_Templates.Rows[1]["templateBytes"];
                templatePlaceHolder.Add(secondTemplate);
                cbFPTemplates = 2;
            }
            // The list is never null. With no templates, the caller's loop body does not run.
            return templatePlaceHolder;
        }

        private bool ValidateForms()
        {
            return true;
        }

        private void resetCheckedItem()
        {
            // Only the first node of the current selection is unchecked. Other checked nodes and
            // the editor's text stay as they are.
            var selection = treeList1.Selection;
            if (selection.Count > 0)
                if (selection[0].Checked)
                    selection[0].Checked = false;
        }

        /// <summary>
        /// An employee as the validation takes it, by its number: the date of its last fingerprint
        /// validation, kept as its proofs of life (EmployeesProofOfLife, the latest one made).
        /// </summary>
        private class Employees
        {
            /// <summary>
            /// Null when no employee row has the given number. The constructor then returns before
            /// reading any proofs of life.
            /// </summary>
            public readonly string idEmployees;
            public DateTime lastFingerValidation;

            public Employees(int number)
            {
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                // Every employee row is scanned, and a later row with the same number replaces an
                // earlier match, so the last one wins.
                foreach (DataRow row in db.getAllEmployeesDetails("").Rows)
                {
                    if (row["number"].ToString() == number.ToString())
                        idEmployees = row["idEmployees"].ToString();
                }
                // None made yet: the day before today.
                lastFingerValidation = DateTime.Today.AddDays(-1);
                if (idEmployees == null)
                    return;
                // Keeps the latest non-null dateRealProofOfLife that is later than yesterday. A
                // proof from last month leaves yesterday in place, and one from today makes it
                // today.
                foreach (DataRow row in db.GetEmployeesProofOfLife(idEmployees).Rows)
                {
                    if (row["dateRealProofOfLife"] != DBNull.Value && Convert.ToDateTime(row["dateRealProofOfLife"]) > lastFingerValidation)
                        lastFingerValidation = Convert.ToDateTime(row["dateRealProofOfLife"]);
                }
            }

            /// <summary>
            /// Saves a validated proof of life made on that date (the next one due a year after).
            /// </summary>
            public void updateLastFingerValidation(DateTime date)
            {
                // AddYears keeps the same day and month, except that 29 February becomes 28
                // February in a year without that day.
                Parametro.appLogic.Logic.DbMethods.AddEmployeesProofOfLife(idEmployees, date, date.AddYears(1), date, Languages.translate("Impressão digital válida"), true);
            }
        }

        #region Designer
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.Windows.Forms.TextBox textBoxResults;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        /// <summary>
        /// The id cell: the department id for departments and the employee number for employees. It
        /// is not visible, and getSelectedNodes reads it.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        /// <summary>
        /// The type cell, "d" or "e", read by the key, click, check and state-image handlers. It is
        /// not visible.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraEditors.SimpleButton simpleButtonValidateFinger;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAdd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        /// <summary>
        /// components holds only dxErrorProvider1 and imageCollection1, the two items created with
        /// it.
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
        /// treeList1 sits inside popupContainerControl1, which is added to this control and serves
        /// as the popup of popupContainerEdit1. The tree's key, click and state-image handlers are
        /// wired here, and its data arrives on Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonValidateFinger = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBoxResults = new System.Windows.Forms.TextBox();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl1.SuspendLayout();
            this.popupContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControl1.Controls.Add(this.simpleButtonValidateFinger);
            this.layoutControl1.Controls.Add(this.simpleButtonAdd);
            this.layoutControl1.Controls.Add(this.pictureBox1);
            this.layoutControl1.Controls.Add(this.textBoxResults);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumnId,
            this.treeListColumnType,
            this.treeListColumnName,
            this.treeListColumnNumber});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.onStateImage);
            this.treeList1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ListaEmployees_KeyUp);
            this.treeList1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListaEmployees_MouseClick);
            // 
            // treeListColumn1..4
            // 
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // treeListColumnId
            // 
            this.treeListColumnId.Caption = "Id";
            this.treeListColumnId.FieldName = "id";
            this.treeListColumnId.Name = "treeListColumnId";
            // 
            // treeListColumnType
            // 
            this.treeListColumnType.Caption = "Tipo";
            this.treeListColumnType.FieldName = "type";
            this.treeListColumnType.Name = "treeListColumnType";
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.Caption = "Nome";
            this.treeListColumnName.FieldName = "name";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 0;
            // 
            // treeListColumnNumber
            // 
            this.treeListColumnNumber.Caption = "Número";
            this.treeListColumnNumber.FieldName = "number";
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.treeListColumnNumber.Visible = true;
            this.treeListColumnNumber.VisibleIndex = 1;
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(400, 300);
            // 
            // popupContainerEdit1
            // 
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEdit1_Closed);
            // 
            // simpleButtonValidateFinger
            // 
            this.simpleButtonValidateFinger.Name = "simpleButtonValidateFinger";
            this.simpleButtonValidateFinger.Text = "Validar impressão digital";
            this.simpleButtonValidateFinger.Click += new System.EventHandler(this.simpleButtonValidateFinger_Click);
            // 
            // simpleButtonAdd
            // 
            this.simpleButtonAdd.Name = "simpleButtonAdd";
            this.simpleButtonAdd.Text = "Adicionar";
            // No code of the screen holds a job for it (the validation itself stores the proof of life).
            this.simpleButtonAdd.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // textBoxResults
            // 
            this.textBoxResults.Multiline = true;
            this.textBoxResults.Name = "textBoxResults";
            this.textBoxResults.ReadOnly = true;
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Text = "Fechar";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // layout items
            // 
            this.layoutControlItem4.Control = this.popupContainerEdit1;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Text = "Funcionário";
            this.layoutControlItem5.Control = this.simpleButtonValidateFinger;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem6.Control = this.simpleButtonAdd;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.TextVisible = false;
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.layoutControlItem1.Control = this.pictureBox1;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem3.Control = this.textBoxResults;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.TextVisible = false;
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.layoutControlItem2.Control = this.simpleButtonClose;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.AddItem(this.layoutControlItem4);
            this.layoutControlGroup1.AddItem(this.layoutControlItem5, this.layoutControlItem4, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem6, this.layoutControlItem5, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem6, this.layoutControlItem6, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControlGroup1.AddItem(this.layoutControlItem3, this.layoutControlItem1, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.layoutControlGroup1.AddItem(this.layoutControlItem2, this.emptySpaceItem1, DevExpress.XtraLayout.Utils.InsertType.Right);
            // 
            // ProofOfLifeUsb
            // 
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.layoutControl1);
            this.Name = "ProofOfLifeUsb";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.ListaEmployees_Load);
            this.popupContainerControl1.ResumeLayout(false);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
