/*
 * Hosts a single panel control in a fixed-size dialog. setMainParametro replaces whatever the
 * inner panel holds with the given control, docked to fill the window, and sets the title, client
 * size and, when a main form is given, its icon.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace pelveRo
{
    /// <summary>
    /// The window a terminal's configuration panel is shown in (opened as a dialog from a search panel).
    /// </summary>
    public class FormDefaultDevices : XtraForm
    {
        private FormMainDevices main;
        private IContainer components;
        private PanelControl panelControlMain;

        public FormDefaultDevices()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the panel in the window, with the title and client size given, and hands it the main form's
        /// captions.
        /// </summary>
        public void setMainParametro(FormMainDevices mainForm, string title, Size size, Control ctrl)
        {
            this.main = mainForm;
            this.Text = title;
            this.ClientSize = size;
            if (this.main != null)
                this.Icon = this.main.Icon;
            ctrl.Dock = DockStyle.Fill;
            // Clearing first keeps exactly one control in the panel if the same window is given
            // another panel.
            this.panelControlMain.Controls.Clear();
            this.panelControlMain.Controls.Add(ctrl);
            // Only a setSuprema panel receives the main-form reference, and only when a main form
            // was passed. Any other control is shown without it.
            setSuprema supremaControl = ctrl as setSuprema;
            if (supremaControl != null && this.main != null)
                supremaControl.SetFormMainReference(this.main);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelControlMain = new PanelControl();
            ((ISupportInitialize)this.panelControlMain).BeginInit();
            this.SuspendLayout();
            this.panelControlMain.Dock = DockStyle.Fill;
            this.panelControlMain.Location = new Point(0, 0);
            this.panelControlMain.Name = "panelControlMain";
            this.panelControlMain.Size = new Size(500, 600);
            this.panelControlMain.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 600);
            this.Controls.Add(this.panelControlMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(FormDefaultDevices);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)this.panelControlMain).EndInit();
            this.ResumeLayout(false);
        }
    }
}
