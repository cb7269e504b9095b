/*
 * Lets the user create or edit one sector: its name, code, number and the active and last-sector
 * flags, read and written through Parametro.appLogic.Logic.DbMethods. A new control starts with
 * the key "-1", and the parameterless constructor gives it a number one above the highest stored
 * one, found by LastNumber. Save checks the name and calls AddOrUpdateSectors. For a new sector it
 * keeps the returned key, then reloads the editors with AddSectorsDataToForm, so later saves
 * update the same record. Close removes the control through FormMain, but only once
 * setFormMainReference has supplied one.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;


namespace time.track.Construction
{
    public partial class DetailSectors : UserControl
    {
        /// <summary>
        /// Set through setFormMainReference; nothing in this class reads it.
        /// </summary>
        FormMain main;
        /// <summary>
        /// Key of the sector being edited, kept from the last AddSectorsDataToForm call.
        /// </summary>
        String idSectors;
        private System.ComponentModel.IContainer components;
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
        private DevExpress.XtraEditors.CheckEdit checkEditActive;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlMachines;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SpinEdit spinEditNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlSectors;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSectorsDependent;
        private DevExpress.XtraEditors.CheckEdit checkEditLastSector;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLastSector;
        private DevExpress.XtraEditors.TextEdit textEditCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCode;

        /// <summary>
        /// A new sector takes the number after lastNumber.
        /// </summary>
        public DetailSectors(Int32 lastNumber)
        {
            InitializeComponent();
            // "-1" is the key of a sector not yet stored. Save treats it, and a null or empty key,
            // as an insert and passes "-1" to AddOrUpdateSectors.
            idSectors = "-1";
            // With lastNumber 7 the editor starts at 8. The parameterless constructor passes the
            // highest stored number, but any caller can pass its own value.
            spinEditNumber.EditValue = lastNumber + 1;
            checkEditActive.Checked = true;
            groupControl1.Text = time.track.logic.Resources.Localization.Resx.Sectors;
            layoutControlItemName.Text = "*" + time.track.logic.Resources.Localization.Resx.Name;
            layoutControlItem9.Text = time.track.logic.Resources.Localization.Resx.Number;
            layoutControlItemCode.Text = time.track.logic.Resources.Localization.Resx.Code;
            checkEditActive.Properties.Caption = time.track.logic.Resources.Localization.Resx.Active;
            checkEditLastSector.Properties.Caption = time.track.logic.Resources.Localization.Resx.LastSector;
            simpleButtonSave.Text = time.track.logic.Resources.Localization.Resx.Save;
            simpleButtonClose.Text = time.track.logic.Resources.Localization.Resx.Close;
            simpleButtonSave.Click += simpleButtonSave_Click;
            simpleButtonClose.Click += simpleButtonClose_Click;
        }

        /// <summary>
        /// A new sector from the menu: its number follows the highest one.
        /// </summary>
        public DetailSectors()
            : this(LastNumber())
        {
        }

        private static int LastNumber()
        {
            DataTable sectors = Parametro.appLogic.Logic.DbMethods.GetSectors("", -1);
            // Takes the highest number column over all sector rows, counting DBNull as 0. Numbers
            // 3, 7 and DBNull give 7, so a new sector shows 8. A null or empty table gives 0, so
            // the first sector gets 1.
            return sectors == null || sectors.Rows.Count == 0 ? 0 : sectors.Rows.Cast<DataRow>().Max(r => r["number"] == DBNull.Value ? 0 : Convert.ToInt32(r["number"]));
        }

        /// <summary>
        /// Saves the sector (a new one, or the one shown); a name is required.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            dxErrorProvider1.ClearErrors();
            // The name is trimmed only for this check. A name of only spaces is rejected, while a
            // name with outer spaces is saved as typed.
            if (textEditName.Text.Trim() == "")
            {
                dxErrorProvider1.SetError(textEditName, time.track.logic.Resources.Localization.Resx.ThisFieldIsRequired);
                return;
            }
            bool added = string.IsNullOrEmpty(idSectors) || idSectors == "-1";
            // Convert.ToInt32 on the decimal spin value rounds to the nearest integer, with ties
            // going to the even one, so 2.5 is stored as 2.
            string result = Parametro.appLogic.Logic.DbMethods.AddOrUpdateSectors(added ? "-1" : idSectors, Convert.ToInt32(spinEditNumber.Value), textEditName.Text, checkEditActive.Checked, checkEditLastSector.Checked, textEditCode.Text);
            // These three return values count as failure and leave idSectors unchanged. Any other
            // string counts as success and, for an insert, as the new key.
            if (result == "-1" || result == "-2" || result == "-3")
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(added ? time.track.logic.Resources.Localization.Resx.ErrorAddingSector : time.track.logic.Resources.Localization.Resx.ErrorUpdatingSector, time.track.logic.Resources.Localization.Resx.Sectors, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (added)
            {
                // Keeping the returned key makes the next Save an update of this record instead of
                // a second insert.
                idSectors = result;
            }
            // Reloading shows what the database holds for the key just saved.
            AddSectorsDataToForm(idSectors);
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // main is null until setFormMainReference is called, and until then Close does
            // nothing.
            if (main != null)
            {
                main.removeXtraUserControl(this);
            }
        }

        /// <summary>
        /// Set reference to main form
        /// </summary>
        /// <param name="fm"></param>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }

        public DevExpress.XtraEditors.Controls.ClosedEventHandler popupContainerEditCostCenter_Closed { get; set; }

        /// <summary>
        /// Add data to current form controls so it can updated
        /// </summary>
        /// <param name="oid"></param>
        public int AddSectorsDataToForm(String oid)
        {
            int sucess = 0;

            // The key is kept before the read, so even if the read throws, a following Save
            // updates this key.
            idSectors = oid;
            //Retrive data from database for sectors

            DataTable dt = Parametro.appLogic.Logic.DbMethods.GetSectors(idSectors, -1);

            // ToString turns a DBNull column into an empty string, so a missing name or code
            // clears the editor rather than throwing. The code is kept in codeEticadata.
            textEditName.Text = dt.Rows[0]["Name"].ToString();
            textEditCode.Text = dt.Rows[0]["codeEticadata"].ToString();
            // A DBNull number shows as 0 instead of reaching Convert.ToInt32.
            spinEditNumber.EditValue = dt.Rows[0]["number"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0]["number"]);
            // A DBNull active or lastSector value leaves its box unchecked.
            checkEditActive.Checked = dt.Rows[0]["active"] != DBNull.Value && Convert.ToBoolean(dt.Rows[0]["active"]);
            checkEditLastSector.Checked = dt.Rows[0]["lastSector"] != DBNull.Value && Convert.ToBoolean(dt.Rows[0]["lastSector"]);


            // Returns 0 whenever the method completes. A null table, an empty table or a failed
            // conversion throws to the caller instead, since nothing here catches it.
            return sucess;
        }

        /// <summary>
        /// components can be null when the designer created no components, so it is checked before
        /// disposing.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
