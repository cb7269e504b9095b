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
        /// lastNumber is accepted but not stored or used here.
        /// </summary>
        public DetailSectors(Int32 lastNumber)
        {
            InitializeComponent();           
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

            idSectors = oid;
            //Retrive data from database for sectors

            DataTable dt = Parametro.appLogic.Logic.DbMethods.GetSectors(idSectors, -1);

            // ToString turns a DBNull column into an empty string, so a missing name or code
            // clears the editor rather than throwing.
            textEditName.Text = dt.Rows[0]["Name"].ToString();
            textEditCode.Text = dt.Rows[0]["Code"].ToString();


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
