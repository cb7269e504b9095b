/*
 * Shows a small password dialog for the logged user. OK rechecks the typed password against that
 * user's login through getUsers. The dialog closes with OK only when a row comes back, while
 * Cancel or Escape close it with Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
	/// <summary>
	/// Asks the logged user's password again before a report his access does not open directly;
	/// OK only with the right password (checked as the login checks it).
	/// </summary>
	public class FormPeekPassword : XtraForm
	{
		public enum FormType
		{
			ReportProofOfLifeSingle,
			ReportProofOfLifeEmployees,
			ReportProofOfLifeStatistics
		}

		private readonly FormType type;
		private TextEdit textEditPassword;
		private SimpleButton simpleButtonOk;
		private SimpleButton simpleButtonCancel;

		public FormPeekPassword(FormType type)
		{
			this.type = type;
			InitializeComponent();
		}

		private void simpleButtonOk_Click(object sender, EventArgs e)
		{
			Logic logic = Parametro.appLogic.Logic;
			DataTable user = logic.DbMethods.getUsers(logic.Parameters.UserAutentication.Login, textEditPassword.Text);
			// A null or empty table both count as a wrong password; returning without setting
			// DialogResult leaves the dialog open for another try.
			if (user == null || user.Rows.Count == 0)
			{
				XtraMessageBox.Show(Resx.InvalidUserNameOrPassword, Resx.Login, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.textEditPassword = new TextEdit();
			this.simpleButtonOk = new SimpleButton();
			this.simpleButtonCancel = new SimpleButton();
			this.SuspendLayout();
			this.textEditPassword.Name = "textEditPassword";
			this.textEditPassword.Properties.PasswordChar = '*';
			this.textEditPassword.SetBounds(12, 12, 276, 22);
			this.simpleButtonOk.Name = "simpleButtonOk";
			this.simpleButtonOk.Text = "OK";
			this.simpleButtonOk.SetBounds(132, 44, 75, 25);
			this.simpleButtonOk.Click += new EventHandler(this.simpleButtonOk_Click);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Text = Resx.Cancel;
			this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
			this.simpleButtonCancel.SetBounds(213, 44, 75, 25);
			this.Controls.Add(this.textEditPassword);
			this.Controls.Add(this.simpleButtonOk);
			this.Controls.Add(this.simpleButtonCancel);
			this.AcceptButton = this.simpleButtonOk;
			this.CancelButton = this.simpleButtonCancel;
			this.ClientSize = new System.Drawing.Size(300, 80);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPeekPassword";
			this.Text = Resx.Password;
			this.ResumeLayout(false);
		}
	}
}
