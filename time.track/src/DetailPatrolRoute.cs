/*
 * Edits one patrol route: its name plus an ordered list of patrol points and another of patrol
 * events. AddPatrolRouteDataToForm rebuilds two in-memory string tables, fills them from the
 * database when an id is given, and binds them to the grids. The add and delete handlers then
 * change only those tables, copying name and card from catalogs loaded once in the constructor.
 * Saving writes the route row first, then deletes the route's stored points and events, re-adds
 * one record per table row, and finally reloads everything from the database. setFormMainReference
 * must run before Close or a failed name check, since both use main.
 */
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
        /// <summary>
        /// Host form; it stays null until setFormMainReference is called, and both the close button
        /// and the name check use it without a null test.
        /// </summary>
        private FormMain main;

        /// <summary>
        /// Id of the route being edited, kept as text; "" marks a route not yet saved. Save
        /// replaces it with the id AddPatrolRoute returns, and new table rows copy it into their
        /// idPatrolRoute column.
        /// </summary>
        private string idPatrolRoute;
        /// <summary>
        /// True when idPatrolRoute is non-empty. Save uses it to choose ChangePatrolRoute over
        /// AddPatrolRoute and to pick the success message.
        /// </summary>
        private bool update;
        /// <summary>
        /// Working copies of the route's points and events. They are replaced, not cleared, on
        /// every load, the grids are bound to them, and their row order is the order Save writes.
        /// </summary>
        DataTable dtPatrolRoutePoints;
        DataTable dtPatrolRouteEvents;

        /// <summary>
        /// Catalogs of all points and events, loaded only in the constructor. They feed the lookups
        /// and supply name and card when a row is added, so items stored later appear only in a
        /// newly built control.
        /// </summary>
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
            // InitializeComponent must run first, because the lookups and grids configured below
            // are created there.
            InitializeComponent();
            // The points and events a route can have: the lookups list them.
            dtPatrolPoints = Parametro.appLogic.Logic.DbMethods.GetPatrolPoints("");
            dtPatrolEvents = Parametro.appLogic.Logic.DbMethods.GetPatrolEvents("");
            // ValueMember makes EditValue the item's id, which the add handlers look up again in
            // this same catalog table; DisplayMember puts the name on screen.
            lookUpEditPatrolPoints.Properties.DataSource = dtPatrolPoints;
            lookUpEditPatrolPoints.Properties.ValueMember = "idPatrolPoints";
            lookUpEditPatrolPoints.Properties.DisplayMember = "name";
            lookUpEditPatrolEvents.Properties.DataSource = dtPatrolEvents;
            lookUpEditPatrolEvents.Properties.ValueMember = "idPatrolEvents";
            lookUpEditPatrolEvents.Properties.DisplayMember = "name";
            // The control starts in new-route mode with empty grids, so it is usable before any
            // route is chosen.
            AddPatrolRouteDataToForm("");
        }

        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        /// <summary>
        /// Shows the route of this id with its points and events; an empty id starts a new route.
        /// Returns 0 when shown, -1 when the route is not found.
        /// </summary>
        public int AddPatrolRouteDataToForm(string id)
        {
            // A null id is treated like "", so both open a new route. Example:
            // AddPatrolRouteDataToForm(null) leaves update false and idPatrolRoute "".
            idPatrolRoute = id ?? "";
            update = idPatrolRoute != "";
            // Fresh tables replace the old ones, so rows added but not saved are dropped on every
            // load, including the reload that follows Save.
            dtPatrolRoutePoints = NewRouteTable("idPatrolRoutePoints", "idPatrolPoints", "patrolPoints");
            dtPatrolRouteEvents = NewRouteTable("idPatrolRouteEvents", "idPatrolEvents", "patrolEvents");
            textEditName.Text = "";
            // Re-enables the name box, which adding a point or event disables.
            textEditName.Enabled = true;
            int result = 0;
            if (update)
            {
                // When the query returns null or no row, the method returns -1 but still binds the
                // empty tables below, so the grids never keep the previous route's rows.
                DataTable dt = Parametro.appLogic.Logic.DbMethods.GetPatrolRoute(idPatrolRoute);
                if (dt == null || dt.Rows.Count == 0)
                {
                    result = -1;
                }
                else
                {
                    textEditName.Text = dt.Rows[0]["name"].ToString();
                    // Values are added by position, so their order must match the columns
                    // NewRouteTable creates: row id, route id, item id, name, card. Reordering
                    // either side puts values into the wrong columns without any error.
                    foreach (DataRow row in Parametro.appLogic.Logic.DbMethods.GetPatrolRoutePoints(idPatrolRoute).Rows)
                    {
                        dtPatrolRoutePoints.Rows.Add(row["idPatrolRoutePoints"].ToString(), idPatrolRoute, row["idPatrolPoints"].ToString(), row["name"].ToString(), row["card"].ToString());
                    }
                    foreach (DataRow row in Parametro.appLogic.Logic.DbMethods.GetPatrolRouteEvents(idPatrolRoute).Rows)
                    {
                        dtPatrolRouteEvents.Rows.Add(row["idPatrolRouteEvents"].ToString(), idPatrolRoute, row["idPatrolEvents"].ToString(), row["name"].ToString(), row["card"].ToString());
                    }
                }
            }
            // Rebinding is required because the tables are new objects; without it the grids would
            // keep showing the discarded ones.
            gridControlPatrolRoutePoints.DataSource = dtPatrolRoutePoints;
            gridControlPatrolRouteEvents.DataSource = dtPatrolRouteEvents;
            ShowCorrectCheckboxes();
            return result;
        }

        /// <summary>
        /// The table of the points (or events) of the route the grid shows.
        /// </summary>
        private static DataTable NewRouteTable(string idColumn, string idItemColumn, string prefix)
        {
            // Example: NewRouteTable("idPatrolRouteEvents", "idPatrolEvents", "patrolEvents")
            // yields idPatrolRouteEvents, idPatrolRoute, idPatrolEvents, patrolEventsName and
            // patrolEventsCard, all strings and in that order. The name and card columns built
            // from prefix must match what the add handlers write.
            DataTable table = new DataTable();
            table.Columns.Add(idColumn, typeof(string));
            table.Columns.Add("idPatrolRoute", typeof(string));
            table.Columns.Add(idItemColumn, typeof(string));
            table.Columns.Add(prefix + "Name", typeof(string));
            table.Columns.Add(prefix + "Card", typeof(string));
            return table;
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // Asks the host form to remove this control; nothing is saved, so rows added since the
            // last load are lost.
            main.removeXtraUserControl(this);
        }

        private void ControlValidation()
        {
            // Only an empty name fails, so a name made of spaces passes. Setting an error here is
            // what stops Save, through HasErrors.
            if (string.IsNullOrEmpty(textEditName.Text))
            {
                // The resources hold no text under descriptionCostCenterField: the required-field
                // text is shown instead.
                dxErrorProvider1.SetError(textEditName, main.resourceManager.GetString("descriptionCostCenterField") ?? time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheNameField, ErrorType.Critical);
                // Moves focus to the name box so the user lands on the field in error.
                textEditName.Select();
            }
        }

        /// <summary>
        /// Saves the route (a new one, or the name of the one shown) and its points and events in
        /// the order listed. A name is required and no other route may have it.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // Errors from an earlier attempt are cleared first; otherwise HasErrors would stay
            // true and block every later save.
            dxErrorProvider1.ClearErrors();
            ControlValidation();
            if (dxErrorProvider1.HasErrors)
            {
                return;
            }
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            if (!update)
            {
                // Failure is signalled only by the strings "0" or "-1"; any other returned text is
                // taken as the new route's id.
                string id = db.AddPatrolRoute(textEditName.Text);
                if (id == "0" || id == "-1")
                {
                    XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.ErrorAddRoute, time.track.logic.Resources.Localization.Resx.Routes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // From here on, the child rows are written under the new id.
                idPatrolRoute = id;
            }
            else if (db.ChangePatrolRoute(idPatrolRoute, textEditName.Text) < 0)
            {
                // The name change failed, so the method returns before the stored points and
                // events are touched.
                XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.ErrorUpdateRoute, time.track.logic.Resources.Localization.Resx.Routes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The stored list is replaced, not merged: all of the route's rows are deleted, then
            // one is inserted per table row in table order. Example: table rows A, B, A give three
            // inserts, A, B, A, whatever was stored before. The table's own row-id column is not
            // sent.
            db.DeletePatrolRoutePointsByPatrolRoute(idPatrolRoute);
            foreach (DataRow row in dtPatrolRoutePoints.Rows)
            {
                db.AddPatrolRoutePoints(idPatrolRoute, row["idPatrolPoints"].ToString());
            }
            // Events are replaced the same way, after all points have been written.
            db.DeletePatrolRouteEventsByPatrolRoute(idPatrolRoute);
            foreach (DataRow row in dtPatrolRouteEvents.Rows)
            {
                db.AddPatrolRouteEvents(idPatrolRoute, row["idPatrolEvents"].ToString());
            }
            // update is read before the reload below, which sets it to true after a first save, so
            // a new route still gets the add message.
            XtraMessageBox.Show(update ? time.track.logic.Resources.Localization.Resx.SuccessUpdateRoute : time.track.logic.Resources.Localization.Resx.SuccessAddRoute, time.track.logic.Resources.Localization.Resx.Routes, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Reloading reads the stored rows back with their new ids and switches a just-added
            // route into update mode.
            AddPatrolRouteDataToForm(idPatrolRoute);
        }

        /// <summary>
        /// The grids show the names and cards of the points and events; their ids stay hidden.
        /// </summary>
        private void ShowCorrectCheckboxes()
        {
            gridColumnIdPatrolRoutePoints.Visible = false;
            gridColumnPatrolPointsNumber.Visible = false;
            gridColumnIdPatrolRouteEvents.Visible = false;
            gridColumnPatrolEventsNumber.Visible = false;
            gridColumnIdPatrolEvents.Visible = false;
            gridColumnIdPatrolPoints.Visible = false;
        }

        /// <summary>
        /// Appends the chosen checkpoint to the route's table. The value must match a row in
        /// dtPatrolPoints, since indexing [0] on an empty Select result throws. The same point can
        /// be added more than once.
        /// </summary>
        private void AddPatrolRoutePoint_to_Table(object sender, EventArgs e)
        {
            // Nothing happens while no item is chosen in the lookup.
            if (lookUpEditPatrolPoints.EditValue != null)
            {
                // The row-id column stays empty; Save does not send it, and the stored id shows up
                // only after the reload that follows saving.
                DataRow newRow = dtPatrolRoutePoints.NewRow();
                // The ids are GUIDs (text), compared quoted.
                newRow["IdPatrolRoute"] = idPatrolRoute;
                // These column names differ in case from the ones NewRouteTable creates;
                // DataColumnCollection falls back to a case-insensitive match, so they resolve to
                // the same columns.
                newRow["IdPatrolPoints"] = lookUpEditPatrolPoints.EditValue.ToString();
                DataRow point = dtPatrolPoints.Select($"IdPatrolPoints = '{lookUpEditPatrolPoints.EditValue.ToString()}'")[0];
                // Name and card are copied from the catalog so the grid can show them without
                // another query.
                newRow["patrolPointsName"] = point["name"].ToString();
                newRow["patrolPointsCard"] = point["card"].ToString();
                dtPatrolRoutePoints.Rows.Add(newRow);
                // Once a point is added, the name can't be edited until the next load re-enables
                // the box.
                textEditName.Enabled = false;
            }
        }

        private void DeletePatrolRoutePoint_from_Table(object sender, EventArgs e)
        {
            // Negative handles, which are group and new-item rows, are skipped. The row handle is
            // resolved to its data row, so the focused row is removed whatever the grid's order.
            if (gridViewPatrolRoutePoints.FocusedRowHandle >= 0)
            {
                // Removing the row from the bound table also removes it from the grid; the
                // database is untouched until Save rewrites the list.
                dtPatrolRoutePoints.Rows.Remove(gridViewPatrolRoutePoints.GetDataRow(gridViewPatrolRoutePoints.FocusedRowHandle));
            }
        }

        /// <summary>
        /// Appends the chosen event to the route's table. The value must match a row in
        /// dtPatrolEvents, or indexing [0] throws. Duplicates are allowed.
        /// </summary>
        private void AddPatrolRouteEvent_to_Table(object sender, EventArgs e)
        {
            // As with points, nothing happens while no event is chosen.
            if (lookUpEditPatrolEvents.EditValue != null)
            {
                DataRow newRow = dtPatrolRouteEvents.NewRow();
                // These names are also matched case-insensitively against the lower-case columns,
                // and the row-id column stays empty until a save and reload.
                newRow["IdPatrolRoute"] = idPatrolRoute;
                newRow["IdPatrolEvents"] = lookUpEditPatrolEvents.EditValue.ToString();
                DataRow patrolEvent = dtPatrolEvents.Select($"IdPatrolEvents = '{lookUpEditPatrolEvents.EditValue.ToString()}'")[0];
                // Name and card come from the event catalog row, so the grid shows them right
                // away.
                newRow["patrolEventsName"] = patrolEvent["name"].ToString();
                newRow["patrolEventsCard"] = patrolEvent["card"].ToString();
                dtPatrolRouteEvents.Rows.Add(newRow);
                // Adding an event also locks the name box.
                textEditName.Enabled = false;
            }
        }

        private void DeletePatrolRouteEvent_from_Table(object sender, EventArgs e)
        {
            // Negative handles are skipped. The view position is resolved to its data row, so it
            // holds whatever the grid's order.
            if (gridViewPatrolRouteEvents.FocusedRowHandle >= 0)
            {
                // Only the in-memory table changes; Save later rewrites the stored events from the
                // rows that remain.
                dtPatrolRouteEvents.Rows.Remove(gridViewPatrolRouteEvents.GetDataRow(gridViewPatrolRouteEvents.FocusedRowHandle));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components may be null, hence the check before disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public ClosedEventHandler popupContainerEditCostCenter_Closed { get; set; }
    }
}
