/*
 * Picks a job category and a start and end date and leaves them in public fields for the caller to
 * read after the parent form closes. Save checks the category, then the start date, then the end
 * date. It marks the first failing editor through the error provider and stops there, closing the
 * form only when all three pass. Cancel sets cancel and closes without checks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Controls;

namespace time.track
{
    /// <summary>
    /// Panel that picks a job category and a start and end date. The caller reads the results after
    /// the parent form closes.
    /// </summary>
    [ToolboxItem(false)]
    public class EmployeesDataAssignmentProfessionalCategory : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly FormDefault _formDefault;
        private readonly FormMain main;
        public double quantity;
        public double waste;
        public bool packageHours;
        public bool useSchedule;
        /// <summary>
        /// This holds the text of the lookup's EditValue. It is written as soon as a category is
        /// chosen, before either date is checked.
        /// </summary>
        public string idCareerFunction;
        /// <summary>
        /// Both dates hold DateTime.MinValue until parsed, and TryParse sets them to MinValue again
        /// when parsing fails.
        /// </summary>
        public DateTime startDate;
        public DateTime endDate;
        public bool cancel;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DateEdit dateEditBeginDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.DateEdit dateEditEndDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditCargo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        public EmployeesDataAssignmentProfessionalCategory(FormDefault formDefaultRef, FormMain main)
        {
            this._formDefault = formDefaultRef;
            this.main = main;
            InitializeComponent();
        }

        /// <summary>
        /// The dates are parsed from the editors' display text using the current culture. The text
        /// must therefore be in a form that culture reads.
        /// </summary>
        private void SimpleButtonSave_Click(object sender, EventArgs e)
        {
            // Clearing first removes marks from an earlier attempt, so only the current failure
            // shows.
            dxErrorProvider1.ClearErrors();
            if (lookUpEditCargo.EditValue == null)
            {
                dxErrorProvider1.SetError(lookUpEditCargo, time.track.logic.Resources.Localization.Resx.SelectProfessionalCategory);
                return;
            }
            idCareerFunction = lookUpEditCargo.EditValue.ToString();
            // Text the current culture can't read fails here and marks the editor as required.
            // Examples are an empty field, or a day number above 12 in first place under a
            // month-first culture.
            if (!DateTime.TryParse(dateEditBeginDate.Text, out startDate))
            {
                dxErrorProvider1.SetError(dateEditBeginDate, time.track.logic.Resources.Localization.Resx.RequiredField);
                return;
            }
            // If this check fails, startDate keeps the value parsed just above while the form
            // stays open.
            if (!DateTime.TryParse(dateEditEndDate.Text, out endDate))
            {
                dxErrorProvider1.SetError(dateEditEndDate, time.track.logic.Resources.Localization.Resx.RequiredField);
                return;
            }
            ParentForm?.Close();
        }

        /// <summary>
        /// After Cancel, idCareerFunction stays null and both dates stay DateTime.MinValue.
        /// </summary>
        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            cancel = true;
            ParentForm?.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            imageCollection1 = new DevExpress.Utils.ImageCollection(components);

            simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            dateEditBeginDate = new DevExpress.XtraEditors.DateEdit();
            dateEditEndDate = new DevExpress.XtraEditors.DateEdit();
            lookUpEditCargo = new DevExpress.XtraEditors.LookUpEdit();

            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();

            layoutControl1.SuspendLayout();
            SuspendLayout();

            layoutControl1.Controls.AddRange(new Control[]
            {
                simpleButtonSave,
                simpleButtonCancel,
                dateEditBeginDate,
                dateEditEndDate,
                lookUpEditCargo
            });
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;

            layoutControlItem2.Control = simpleButtonSave;
            layoutControlItem9.Control = simpleButtonCancel;
            layoutControlItem3.Control = dateEditBeginDate;
            layoutControlItem4.Control = dateEditEndDate;
            layoutControlItem1.Control = lookUpEditCargo;

            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem1,
                layoutControlItem3,
                layoutControlItem4,
                emptySpaceItem2,
                emptySpaceItem1,
                layoutControlItem2,
                layoutControlItem9
            });

            dxErrorProvider1.ContainerControl = this;

            simpleButtonSave.Click += SimpleButtonSave_Click;
            simpleButtonCancel.Click += SimpleButtonCancel_Click;

            Controls.Add(layoutControl1);
            Name = "EmployeesDataAssignmentProfessionalCategory";
            layoutControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
