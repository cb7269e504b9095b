using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace time.track
{
    /// <summary>
    /// The dialog window the program's panels are shown in (licence, data assignments, absence and
    /// vacation records, password change...): it holds one panel, with the employees grid the data
    /// assignment panels read the focused assignment from.
    /// </summary>
    public class FormDefault : XtraForm
    {
        #region Member Variables

        private IContainer components;
        private PanelControl panelControlMain;
        public GridControl gridControlEmployees;
        public GridView gridViewEmployees;

        /// <summary>
        /// The operation the panel shown was opened for (set by init).
        /// </summary>
        private Enum operation;

        #endregion

        #region Constructor

        public FormDefault()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A window of the client size given.
        /// </summary>
        public FormDefault(int width, int height)
            : this()
        {
            this.ClientSize = new Size(width, height);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The main window the dialog belongs to.
        /// </summary>
        public Form FormMain { get; set; }

        #endregion

        #region Panel

        /// <summary>
        /// Shows the panel with the title and client size given.
        /// </summary>
        public void setMainParametro(string title, int width, int height, Control control)
        {
            this.Text = title;
            this.ClientSize = new Size(width, height);
            this.ShowPanel(control);
        }

        /// <summary>
        /// Shows the panel for an operation (adding or editing a record).
        /// </summary>
        public void init(Enum operationType, Control control)
        {
            this.operation = operationType;
            this.ShowPanel(control);
        }

        /// <summary>
        /// Joins the panel's buttons to the window: Enter saves; delete is offered only when a record is
        /// edited.
        /// </summary>
        public void setPopUp(Control popUp, LayoutControl layoutControl, SimpleButton save, SimpleButton delete)
        {
            this.ShowPanel(popUp);
            layoutControl.Dock = DockStyle.Fill;
            this.AcceptButton = save;
            delete.Visible = this.operation != null && this.operation.ToString().StartsWith("EDIT");
        }

        private void ShowPanel(Control control)
        {
            if (this.panelControlMain.Controls.Contains(control))
            {
                return;
            }
            control.Dock = DockStyle.Fill;
            this.panelControlMain.Controls.Clear();
            this.panelControlMain.Controls.Add(control);
        }

        #endregion

        #region Window

        /// <summary>
        /// The window keeps the size given.
        /// </summary>
        public void FixSize(int width, int height)
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ClientSize = new Size(width, height);
            this.MinimumSize = this.Size;
            this.MaximumSize = this.Size;
        }

        public void SetControlBox(bool visible)
        {
            this.ControlBox = visible;
        }

        public void AllowMaximizeBox(bool allow)
        {
            this.MaximizeBox = allow;
        }

        public void AlloMinimizeBox(bool allow)
        {
            this.MinimizeBox = allow;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelControlMain = new PanelControl();
            this.gridControlEmployees = new GridControl();
            this.gridViewEmployees = new GridView();
            ((ISupportInitialize)this.panelControlMain).BeginInit();
            ((ISupportInitialize)this.gridControlEmployees).BeginInit();
            this.SuspendLayout();

            this.gridControlEmployees.Dock = DockStyle.Top;
            this.gridControlEmployees.Height = 150;
            this.gridControlEmployees.MainView = this.gridViewEmployees;
            this.gridControlEmployees.Name = "gridControlEmployees";
            this.gridControlEmployees.Visible = false;
            this.gridViewEmployees.GridControl = this.gridControlEmployees;
            this.gridViewEmployees.Name = "gridViewEmployees";

            this.panelControlMain.Dock = DockStyle.Fill;
            this.panelControlMain.Location = new Point(0, 0);
            this.panelControlMain.Name = "panelControlMain";
            this.panelControlMain.Size = new Size(500, 600);
            this.panelControlMain.TabIndex = 0;

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 600);
            this.Controls.Add(this.panelControlMain);
            this.Controls.Add(this.gridControlEmployees);
            this.Name = "FormDefault";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            ((ISupportInitialize)this.gridControlEmployees).EndInit();
            ((ISupportInitialize)this.panelControlMain).EndInit();
            this.ResumeLayout(false);
        }
    }
}
