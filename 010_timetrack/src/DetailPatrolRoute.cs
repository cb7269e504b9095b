using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;

using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;

namespace time.track
{
    public partial class DetailPatrolRoute : UserControl
    {
        private FormMain main;

        private string idPatrolRoute;
        private bool update;
        DataTable dtPatrolRoutePoints;
        DataTable dtPatrolRouteEvents;

        private readonly DataTable dtPatrolPoints;
        private readonly DataTable dtPatrolEvents;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraGrid.GridControl gridControlPatrolRoutePoints;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPatrolRoutePoints;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdPatrolRoutePoints;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPatrolPointsNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPatrolPointsName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPatrolPointsCard;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddPatrolRoutePoints;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeletePatrolRoutePoints;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditPatrolPoints;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPoints;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeletePatrolRouteEvents;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddPatrolRouteEvents;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditPatrolEvents;
        private DevExpress.XtraGrid.GridControl gridControlPatrolRouteEvents;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPatrolRouteEvents;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdPatrolRouteEvents;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPatrolEventsNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPatrolEventsName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPatrolEventsCard;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEvents;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdPatrolEvents;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdPatrolPoints;

        public DetailPatrolRoute()
        {
            InitializeComponent();
        }

        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        public int AddPatrolRouteDataToForm(string id)
        {
            return 0;
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            main.removeXtraUserControl(this);
        }

        /// <summary>
        /// Marks an empty name as a critical error, using the message under the key
        /// descriptionCostCenterField, and moves focus to the field. A name made only of spaces is
        /// not empty and passes.
        /// </summary>
        private void ControlValidation()
        {
            if (string.IsNullOrEmpty(textEditName.Text))
            {
                dxErrorProvider1.SetError(textEditName, main.resourceManager.GetString("descriptionCostCenterField"), ErrorType.Critical);
                textEditName.Select();
            }
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            
        }

        private void ShowCorrectCheckboxes()
        {
        }

        /// <summary>
        /// Appends the chosen checkpoint to the route's table. idPatrolRoute and the lookup value
        /// must both parse as integers, or int.Parse throws. The value must also match a row in
        /// dtPatrolPoints, since indexing [0] on an empty Select result throws. The same point can
        /// be added more than once.
        /// </summary>
        private void AddPatrolRoutePoint_to_Table(object sender, EventArgs e)
        {
            if (lookUpEditPatrolPoints.EditValue != null)
            {
                DataRow newRow = dtPatrolRoutePoints.NewRow();
                newRow["IdPatrolRoute"] = int.Parse(idPatrolRoute);
                newRow["IdPatrolPoints"] = int.Parse(lookUpEditPatrolPoints.EditValue.ToString());
                string pointName = dtPatrolPoints.Select($"IdPatrolPoints = {lookUpEditPatrolPoints.EditValue.ToString()}")[0]["PointName"].ToString();
                newRow["PointName"] = pointName;
                dtPatrolRoutePoints.Rows.Add(newRow);
                // Once a point or event has been added, the route name can no longer be edited.
                textEditName.Enabled = false;
            }
        }

        private void DeletePatrolRoutePoint_from_Table(object sender, EventArgs e)
        {
            // Negative handles, which are group and new-item rows, are skipped. The row handle is
            // a position in the view but is used as a DataTable index, so it matches the focused
            // row only while the grid shows rows in table order.
            if (gridViewPatrolRoutePoints.FocusedRowHandle >= 0)
            {
                dtPatrolRoutePoints.Rows.RemoveAt(gridViewPatrolRoutePoints.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Appends the chosen event to the route's table. idPatrolRoute and the lookup value must
        /// both parse as integers, and the value must match a row in dtPatrolEvents, or indexing
        /// [0] throws. Duplicates are allowed.
        /// </summary>
        private void AddPatrolRouteEvent_to_Table(object sender, EventArgs e)
        {
            if (lookUpEditPatrolEvents.EditValue != null)
            {
                DataRow newRow = dtPatrolRouteEvents.NewRow();
                newRow["IdPatrolRoute"] = int.Parse(idPatrolRoute);
                newRow["IdPatrolEvents"] = int.Parse(lookUpEditPatrolEvents.EditValue.ToString());
                string eventName = dtPatrolEvents.Select($"IdPatrolEvents = {lookUpEditPatrolEvents.EditValue.ToString()}")[0]["EventName"].ToString();
                newRow["EventName"] = eventName;
                dtPatrolRouteEvents.Rows.Add(newRow);
                textEditName.Enabled = false;
            }
        }

        private void DeletePatrolRouteEvent_from_Table(object sender, EventArgs e)
        {
            // Negative handles are skipped. The view position is used as the table index, so it
            // holds only while the grid shows rows in table order.
            if (gridViewPatrolRouteEvents.FocusedRowHandle >= 0)
            {
                dtPatrolRouteEvents.Rows.RemoveAt(gridViewPatrolRouteEvents.FocusedRowHandle);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public ClosedEventHandler popupContainerEditCostCenter_Closed { get; set; }
    }
}
