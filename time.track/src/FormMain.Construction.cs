using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using time.track.Construction;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// The members of the main window the construction screens use: the list of the constructions
    /// (menu Constructions), the detail of one it opens in a page of its own, the assignment of
    /// constructions to devices (menu ConstructionsDevices).
    /// </summary>
    public partial class FormMain
    {
        #region Constructions

        private DetailConstruction detailConstruction;

        /// <summary>
        /// The constructions saved, by id, as the detail pushes them.
        /// </summary>
        public readonly Dictionary<string, TreeListNode> constructionNodes = new Dictionary<string, TreeListNode>();

        private Control OpenScreenOf<T>() where T : Control
        {
            foreach (XtraTabPage page in xtraTabControlMain.TabPages)
            {
                if (page.Controls.Count > 0 && page.Controls[0] is T) return page.Controls[0];
            }
            return null;
        }

        /// <summary>
        /// The list of the constructions when it is open.
        /// </summary>
        public ShowConstruction getShowConstructionInstance()
        {
            return (ShowConstruction)OpenScreenOf<ShowConstruction>();
        }

        /// <summary>
        /// The detail of a construction shown (a new one when none is).
        /// </summary>
        public DetailConstruction getDetailConstructionInstance()
        {
            return detailConstruction;
        }

        /// <summary>
        /// Shows an empty detail of a construction in a page of its own.
        /// </summary>
        public void CallDetailConstructionChangeUC()
        {
            if (detailConstruction != null && !detailConstruction.IsDisposed) ConstructionShowVisible();
            detailConstruction = new DetailConstruction();
            detailConstruction.setFormMainReference(this);
            detailConstruction.Text = GetLanguageMessage("Construction");
            addXtraUserControl(detailConstruction);
        }

        /// <summary>
        /// Closes the detail and shows the list again.
        /// </summary>
        public void ConstructionShowVisible()
        {
            if (detailConstruction != null)
            {
                Control page = detailConstruction.Parent;
                detailConstruction.Dispose();
                if (page is XtraTabPage) xtraTabControlMain.TabPages.Remove((XtraTabPage)page);
                detailConstruction = null;
            }
            ShowConstructionVisible();
        }

        /// <summary>
        /// Selects the page of the list of the constructions when it is open.
        /// </summary>
        public void ShowConstructionVisible()
        {
            ShowConstruction show = getShowConstructionInstance();
            if (show != null && show.Parent is XtraTabPage) xtraTabControlMain.SelectedTabPage = (XtraTabPage)show.Parent;
        }

        /// <summary>
        /// Reads the constructions of the list again.
        /// </summary>
        public void refreshShowConstructionGrid()
        {
            ShowConstruction show = getShowConstructionInstance();
            if (show != null) show.Refresh();
        }

        /// <summary>
        /// Keeps the construction saved.
        /// </summary>
        public void PushConstructionNodes(object idConstruction, TreeListNode node)
        {
            constructionNodes[System.Convert.ToString(idConstruction)] = node;
        }

        /// <summary>
        /// Forgets a construction closed.
        /// </summary>
        public void ConstructionRemoved(string idConstruction)
        {
            constructionNodes.Remove(idConstruction);
        }

        /// <summary>
        /// Gives a construction to a device over a period, when the device has it not already.
        /// </summary>
        public void UpdateAssignedConstruction(string idDevice, string idConstruction, string name, System.DateTime beginDate, System.DateTime endDate, int includeChilds)
        {
            if (database.getConstructionDevicesByIdConstructionsAndIdDevices(idConstruction, idDevice).Rows.Count > 0) return;
            database.AddConstructionsDevices(idConstruction, idDevice, beginDate, endDate);
        }

        /// <summary>
        /// Reads the employees again (the constructions change what they may see).
        /// </summary>
        public void RefreshProfileTable()
        {
            LoadEmployees();
        }

        /// <summary>
        /// Shows the constructions' screens again after a change.
        /// </summary>
        public void treeListSearchViewEmployees_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            refreshShowConstructionGrid();
        }

        #endregion

        #region Language

        /// <summary>
        /// The change of the program's language the task reports follow (their captions read again).
        /// </summary>
        public class LanguageChanged
        {
            public event System.Action OnLanguageChanged;

            public void Raise()
            {
                if (OnLanguageChanged != null) OnLanguageChanged();
            }
        }

        public static readonly LanguageChanged languageChanged = new LanguageChanged();

        #endregion
    }
}
