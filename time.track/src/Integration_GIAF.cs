/*
 * Hosts the two GIAF screens and swaps them in one layout item according to an operations lookup.
 * Code 0 shows only the title, 1 shows the employee import (GIAFImportEmployees) and 2 shows the
 * export (GIAFExport). allControls keeps those screens at indexes 0 and 1, so code c shows
 * allControls[c - 1]. OnValueChanged creates any screen that is missing or disposed and hands it
 * this host, and YetAnotherOnValueChanged refreshes both screens and places the chosen one. A
 * screen that closes calls ClearControl(0), which returns the layout to the title and the lookup
 * to 0.
 */
using System;
using System.Data;
using DevExpress.XtraEditors.Controls;
using time.track.logic;
using System.Windows.Forms;
using System.Collections;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class Integration_GIAF : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Import/export screen that hosts this one; it is told through ClearControl(0) on dispose.
        /// </summary>
        private ImportExport form;
        /// <summary>
        /// The lookup's rows: a Code from 0 to 2 and the Name shown.
        /// </summary>
        private DataTable operations;
        private int selectedOperation;
        /// <summary>
        /// Two slots, the import screen and then the export screen; each stays null until first
        /// needed.
        /// </summary>
        private ArrayList allControls;

        private readonly FormMain main;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.PanelControl panelControlMain;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditOperations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOperations;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOperationTitle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOperationTitl;

        public Integration_GIAF(FormMain main)
        {
            InitializeComponent();
            InitializeLanguageResource();
            this.main = main;   
            // Built from a two-element array so that indexes 0 and 1 exist and can be assigned.
            allControls = new ArrayList(new object[2]);
   
            operations = new DataTable();
            operations.Columns.Add("Code");
            operations.Columns.Add("Name");
            DataRow row = operations.NewRow();
            row[0] = 0;
            row[1] = "";
            operations.Rows.Add(row);

            row = operations.NewRow();
            row[0] = 1;
            // Each Name is two resource entries joined with no space between them.
            row[1] = FormMain.resources.GetString("Manage") + FormMain.resources.GetString("empIntegration");
            operations.Rows.Add(row);

            row = operations.NewRow();
            row[0] = 2;
            row[1] = FormMain.resources.GetString("export") + FormMain.resources.GetString("mapaGiaf");
            operations.Rows.Add(row);

            lookUpEditOperations.Properties.DataSource = operations;
            lookUpEditOperations.Properties.DisplayMember = "Name";
            layoutControlItemOperationTitl.Text = FormMain.resources.GetString("Operation");
            layoutControlItemOperations.Text = FormMain.resources.GetString("Operation"); 
            lookUpEditOperations.EditValue = 0;
            // Called directly, with no event arguments, so the title layout is set up at start.
            OnValueChanged(lookUpEditOperations, null);
        }

        public void SetFormReference(ImportExport frm)
        {
            form = frm;
        }

        public override void Refresh()
        {
            // Rebinds the lookup to the same operations table, then refreshes the export screen if
            // it exists.
            SwitchSelectedOperation();
            if (allControls[1] != null)
            {
                 ((Control)allControls[1]).Refresh();
            }
        }

        public void InitializeLanguageResource()
        {
            layoutControlGroupOperationTitle.Text = FormMain.resources.GetString("Operation");
        }

        /// <summary>
        /// A null EditValue is treated as 0. Any value other than 0 hides
        /// the title, creates both screens on first use (again once closed) and shows the chosen one.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            layoutControlItemOperations.Location = new System.Drawing.Point(-2, -2);
            layoutControlGroupOperationTitle.Location = new System.Drawing.Point(-2, -2);
            if ((((DevExpress.XtraEditors.LookUpEdit)sender).EditValue ?? 0).ToString() == "0")
            {
                layoutControlItemOperations.CustomizationFormText = FormMain.resources.GetString("Operation");
                layoutControlItemOperationTitl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemOperations.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                layoutControlItemOperationTitl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemOperations.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                if (allControls[0] == null || ((Control)allControls[0]).IsDisposed)
                {
                    allControls[0] = new GIAFImportEmployees(main);
                    ((GIAFImportEmployees)allControls[0]).SetPatternFormReference(this);
                }

                if (allControls[1] == null || ((Control)allControls[1]).IsDisposed)
                {
                    allControls[1] = new GIAFExport(main);
                    ((GIAFExport)allControls[1]).SetPatternFormReference(this);
                }

                YetAnotherOnValueChanged(Convert.ToInt32(((DevExpress.XtraEditors.LookUpEdit)sender).EditValue), "");
                
                // The caption is taken from the shown screen; operation c is allControls[c - 1].
                layoutControlItemOperations.CustomizationFormText = ((Control)allControls[Convert.ToInt32(((DevExpress.XtraEditors.LookUpEdit)sender).EditValue) - 1]).Text;
            }
        }

        /// <summary>
        /// c is the operation code. 0 shows the title and resets the lookup. Any other code
        /// refreshes both screens, which empties the import screen's rows and path, and then places
        /// allControls[c - 1] in the operations item.
        /// </summary>
        private void YetAnotherOnValueChanged(int c, string e)
        {
            if (c == 0)
            {
                layoutControlGroupOperationTitle.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemOperationTitl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemOperations.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lookUpEditOperations.EditValue = 0;
                return;
            }
            
            layoutControlGroupOperationTitle.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if (allControls[0] == null)
            {
                // OnValueChanged fills both slots, with this host set, before it calls here;
                // screens created in this branch get no host reference.
                allControls[0] = new GIAFImportEmployees(main);
                allControls[1] = new GIAFExport(main);
            }
            else
            {
                ((Control)allControls[0]).Refresh();
                ((Control)allControls[1]).Refresh();
            }

            layoutControlMain.Controls.Remove((Control)allControls[c - 1]);

            Control ctrlControle = ((Control)allControls[c - 1]);
            // BeginInit and EndInit bracket the changes, so the layout is rebuilt once, after the
            // screen is in place.
            layoutControlMain.BeginInit();
            ctrlControle.Location = new System.Drawing.Point(-2, -2);
            layoutControlItemOperations.Control = ctrlControle;
            layoutControlItemOperations.CustomizationFormText = ctrlControle.Text;
            layoutControlMain.Controls.Add(ctrlControle);
            layoutControlMain.BestFit();
            layoutControlMain.EndInit();
            layoutControlMain.Update();
            // Keeps the lookup in step when this method is reached from code rather than from the
            // lookup.
            lookUpEditOperations.EditValue = c;
        }

        private Control OldControl(int c)
        {
            return new Control();
        }

        /// <summary>
        /// The hosted screens call this with 0 when they close or are disposed, which shows the
        /// title again.
        /// </summary>
        public void ClearControl(int type)
        {
            YetAnotherOnValueChanged(type, 0.ToString());
        }

        private void SwitchSelectedOperation()
        {
            lookUpEditOperations.Properties.DataSource = operations;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            form?.ClearControl(0);
            // The operation not shown is in no control collection: disposed here, not left to
            // the finalizer (it tells this host when it is disposed).
            if (disposing)
            {
                // Each screen's Dispose calls ClearControl(0) back on this host before
                // base.Dispose runs.
                foreach (object operation in allControls)
                {
                    if (operation != null) ((Control)operation).Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
