/*
 * Shows a given message in a read-only memo that fills a fixed dialog; the OK button docked below
 * closes it with DialogResult.OK, and Enter presses it too.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace time.track
{
    /// <summary>
    /// The window that shows an error of a screen (its text, the log text) with a caption and an
    /// OK button.
    /// </summary>
    public class FormErrorMensage : XtraForm
    {
        private MemoEdit memoEditMessage;
        private SimpleButton simpleButtonOk;

        public FormErrorMensage(string message, string caption)
        {
            // Must run before the next lines, since it creates memoEditMessage, which is null
            // until then.
            InitializeComponent();
            this.Text = caption;
            this.memoEditMessage.Text = message;
        }

        private void InitializeComponent()
        {
            this.memoEditMessage = new MemoEdit();
            this.simpleButtonOk = new SimpleButton();
            this.SuspendLayout();
            this.memoEditMessage.Dock = DockStyle.Fill;
            this.memoEditMessage.Name = "memoEditMessage";
            this.memoEditMessage.Properties.ReadOnly = true;
            this.simpleButtonOk.Dock = DockStyle.Bottom;
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Text = "OK";
            this.simpleButtonOk.DialogResult = DialogResult.OK;
            this.AcceptButton = this.simpleButtonOk;
            this.ClientSize = new Size(420, 200);
            this.Controls.Add(this.memoEditMessage);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormErrorMensage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
