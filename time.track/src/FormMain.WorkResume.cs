using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace time.track
{
    /// <summary>
    /// The members of the main window the work resume screen uses: the employee calculated, the
    /// division and employees chosen, the state of the data and the preview of a detail.
    /// </summary>
    public partial class FormMain
    {
        #region Work resume

        /// <summary>
        /// The employee being calculated.
        /// </summary>
        public Employees currentEmployee = new Employees();

        /// <summary>
        /// The moments (day and time) of the period an absence dialog chose last.
        /// </summary>
        public System.DateTime startDateTime = System.DateTime.Today;

        public System.DateTime stopDateTime = System.DateTime.Today;

        /// <summary>
        /// Whether data changed since the screens showed it (they calculate again when it did).
        /// </summary>
        public bool change;

        /// <summary>
        /// Whether the window is closing (the screens' workers stop calculating).
        /// </summary>
        public bool closingForms;

        /// <summary>
        /// Whether a choice of the division failed and is still to be told.
        /// </summary>
        public bool showError;

        /// <summary>
        /// The program's language as the screens name it ("pt_pt", "en_gb", ...).
        /// </summary>
        public string language
        {
            get { return culture.Name.Replace('-', '_').ToLowerInvariant(); }
        }

        /// <summary>
        /// The division chosen: the tree of the departments and their employees the screen shown
        /// last filled (FormUtils.fillTreeListCheck).
        /// </summary>
        public class SelectorDivisao
        {
            public TreeList TreeDepartments = new TreeList();
        }

        public class PopUpSelectDivision
        {
            public SelectorDivisao _selectorDivisao = new SelectorDivisao();

            /// <summary>
            /// The ids of the nodes checked in the division chosen.
            /// </summary>
            public Newtonsoft.Json.Linq.JArray selectedPath
            {
                get
                {
                    Newtonsoft.Json.Linq.JArray path = new Newtonsoft.Json.Linq.JArray();
                    foreach (TreeListNode node in _selectorDivisao.TreeDepartments.GetNodeList())
                    {
                        if (node.Checked) path.Add(System.Convert.ToString(node.GetValue("iid")));
                    }
                    return path;
                }
            }
        }

        public PopUpSelectDivision popUpSelectDivision = new PopUpSelectDivision();

        /// <summary>
        /// The employees checked in the division chosen (their numbers); the first one, or "-1"
        /// when none is checked (all of them).
        /// </summary>
        public class PopUpEmployeeList
        {
            private readonly FormMain main;

            public PopupContainerEdit popupContainerEdit1 = new PopupContainerEdit();

            public PopUpEmployeeList(FormMain main)
            {
                this.main = main;
            }

            public ArrayList selectedEmployees
            {
                get
                {
                    ArrayList numbers = new ArrayList();
                    foreach (TreeListNode node in main.popUpSelectDivision._selectorDivisao.TreeDepartments.GetNodeList())
                    {
                        if (node.Checked && System.Convert.ToString(node.GetValue("etype")) == "e") numbers.Add(System.Convert.ToString(node.GetValue("iid")));
                    }
                    return numbers;
                }
            }

            public string idFirstSelectedEmp
            {
                get
                {
                    ArrayList numbers = selectedEmployees;
                    return numbers.Count > 0 ? (string)numbers[0] : "-1";
                }
            }
        }

        private PopUpEmployeeList _popUpEmployeeList;

        public PopUpEmployeeList popUpEmployeeList
        {
            get { return _popUpEmployeeList ?? (_popUpEmployeeList = new PopUpEmployeeList(this)); }
        }

        /// <summary>
        /// Shows a detail (a panel) in a window of its own over this one, until it is closed.
        /// </summary>
        public void ShowPreview(Control control, string text)
        {
            using (XtraForm preview = new XtraForm())
            {
                preview.Text = text;
                preview.Size = new System.Drawing.Size(900, 600);
                preview.StartPosition = FormStartPosition.CenterParent;
                control.Dock = DockStyle.Fill;
                preview.Controls.Add(control);
                preview.ShowDialog(this);
                preview.Controls.Remove(control);
            }
        }

        #endregion
    }
}
