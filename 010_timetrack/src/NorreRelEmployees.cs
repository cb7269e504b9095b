using System;
using System.ComponentModel;
using System.Windows.Forms;
using time.track.logic;
using DataLayer;
using System.Data;
using System.Collections;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace time.track
{
    /// <summary>
    /// Panel listing employees read from the external ERP in a grid, with import, refresh and close
    /// buttons. It is hidden from the toolbox because its only constructor needs a FormMain.
    /// </summary>
    [ToolboxItem(false)]
    public class NorreRelEmployees : DevExpress.XtraEditors.XtraUserControl
    {
        Integration_NorreRel patternForm;
        DataTable result;
        ArrayList _duplicatedFunc;
        private readonly FormMain main;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPostalCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPhone;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMobilePhone;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmail;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSexo;

        public NorreRelEmployees(FormMain main)
        {
            // Controls must exist before Localize walks them.
            InitializeComponent();
            main.Localize(this);
            InitializeLanguageResource();
            // Assigned last, so Localize and InitializeLanguageResource run while this.main is
            // still null. They must use the parameter, not the field.
            this.main = main;
        }

        public void InitializeLanguageResource()
        {
        }

        public void SetPatternFormReference(Integration_NorreRel control)
        {
        }

        /// <summary>
        /// Overrides Control.Refresh without calling the base, so any Refresh call on this panel
        /// runs this instead of a plain repaint.
        /// </summary>
        public override void Refresh()
        {
        }

        private void VerifyConnection()
        {
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonImport_Click(object sender, EventArgs e)
        {
        }

        private bool flags(ArrayList FBool, int[] GInt, Hashtable HHash)
        {
            return true;
        }
        private int DeprtID(int[] GInt, Hashtable HHash)
        {
            return 0;
        }
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }

}
