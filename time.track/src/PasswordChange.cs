/*
 * Provides a user control where a user types a new password twice and saves it. The Save button
 * runs SavePassword, which checks both fields and an optional pattern rule and marks at most one
 * field with an error. On success it stores the password through DbMethods, records an audit entry
 * and closes the host form. InitializeComponent builds the layout and wires the events, and
 * ConfigureControls must run after it because it writes into those controls.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using time.track.logic.Resources.Localization;

namespace time.track
{
	[ToolboxItem(false)]
	public class PasswordChange : XtraUserControl
	{
		public string id;

		public bool isVacancy;

		/// <summary>
		/// Host form that is set to DialogResult.OK and closed after a successful save; when it is
		/// null, the control simply stays open.
		/// </summary>
		private readonly FormDefault _formDefault;

		/// <summary>
		/// User whose password is changed; it is also passed to the audit entry.
		/// </summary>
		private readonly string _idUser;

		private System.ComponentModel.IContainer components;

		private LayoutControl layoutControl1;

		private LayoutControlGroup layoutControlGroup1;

		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;

		private DevExpress.Utils.ImageCollection imageCollection1;

		private TextEdit textEditPassword;

		private LayoutControlItem layoutControlItem1;

		private EmptySpaceItem emptySpaceItem1;

		private SimpleButton simpleButtonSave;

		private LayoutControlItem layoutControlItem2;

		private TextEdit textEditRepeat;

		private LayoutControlItem layoutControlItem3;

		private LabelControl labelControlVersion;

		private LayoutControlItem layoutControlItem4;

		public PasswordChange(FormDefault formDefault, string idUser)
		{
			InitializeComponent();
			// This runs before _formDefault and _idUser are assigned, so code here sees both still
			// null.
			ConfigureControls();
			_formDefault = formDefault;
			_idUser = idUser;
		}

		/// <summary>
		/// Changes the user's password, as the portal's password change does: both fields filled and
		/// equal, and the password meets the portal's rule (PortalPasswordRegex); then the window closes.
		/// </summary>
		private void SavePassword()
		{
			// Clears marks left by an earlier attempt, so only the current failure is shown.
			dxErrorProvider1.ClearErrors();
			// The checks run in order and each one returns on failure, so an empty first field is
			// reported even when the two fields also differ.
			if (textEditPassword.Text == "")
			{
				dxErrorProvider1.SetError(textEditPassword, Resx.YouHaveToFillInTheNewPasswordField);
				return;
			}
			if (textEditRepeat.Text == "")
			{
				dxErrorProvider1.SetError(textEditRepeat, Resx.YouHaveToFillInTheFieldOfTheNewPasswordConfirmation);
				return;
			}
			if (textEditPassword.Text != textEditRepeat.Text)
			{
				dxErrorProvider1.SetError(textEditRepeat, Resx.ConfirmationOfTheNewPassordIsNotCorrect);
				return;
			}
			// A null or empty rule skips this check. Otherwise the password only needs to contain
			// a match somewhere; for example, the rule "\d" accepts "abc1".
			string rule = Parametro.appLogic.Logic.Parameters.ParametersDto.PortalPasswordRegex;
			if (!string.IsNullOrEmpty(rule) && !new Regex(rule).IsMatch(textEditPassword.Text))
			{
				dxErrorProvider1.SetError(textEditPassword, Resx.ThePasswordDoesNotMeetTheMinimumSecurityRequirements);
				return;
			}
			// Only a result of -1 counts as a failure; any other value goes on to the audit entry
			// and the success message.
			if (Parametro.appLogic.Logic.DbMethods.changeUsersPass(_idUser, textEditPassword.Text) == -1)
			{
				XtraMessageBox.Show(Resx.ThereWasAnErrorChangingThePassword, Resx.ChangePassword, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// auditoria, in the four languages as the portal writes it
			Parametro.appLogic.Logic.Core.addSystemAudit(time.track.logic.Oids.oidSystemAuditTypeUpdate, time.track.logic.Shared.Rm_GetString("EditPassword", "PT"), time.track.logic.Shared.Rm_GetString("EditPassword", "EN"),
				time.track.logic.Shared.Rm_GetString("EditPassword", "FR"), time.track.logic.Shared.Rm_GetString("EditPassword", "ES"), _idUser, time.track.logic.Globals.GetApplicationName(Parametro.appParameters.BrandConfig, Parametro.appParameters.BrandAppName));
			XtraMessageBox.Show(Resx.PasswordChangedSuccessfully, Resx.ChangePassword, MessageBoxButtons.OK, MessageBoxIcon.Information);
			if (_formDefault != null)
			{
				_formDefault.DialogResult = DialogResult.OK;
				_formDefault.Close();
			}
		}

		private void simpleButtonSave_Click(object c, EventArgs e)
		{
			SavePassword();
		}

		/// <summary>
		/// Sets the masking characters and the localized texts, so the controls created by
		/// InitializeComponent must already exist.
		/// </summary>
		private void ConfigureControls()
		{
			textEditPassword.Properties.PasswordChar = '*';
			textEditRepeat.Properties.PasswordChar = '*';
			layoutControlItem1.Text = Resx.Password;
			layoutControlItem3.Text = Resx.ConfirmationOfTheNewPassword;
			simpleButtonSave.Text = Resx.Save;
			labelControlVersion.Text = Resx.ChangePassword;
		}

		private void textEditRepeat_KeyDown(object c, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Tab)
			{
				// Tab moves focus to the control held by layoutControlItem2 instead of the next
				// control in tab order.
				layoutControlItem2.Control.Select();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components stays null when the designer created no components, so the null check is
			// needed.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, hooks up the KeyDown and Click handlers, and adds the layout items
		/// in this order: title, password, confirmation, empty space and Save button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.layoutControl1 = new LayoutControl();
			this.layoutControlGroup1 = new LayoutControlGroup();
			this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
			this.labelControlVersion = new LabelControl();
			this.textEditPassword = new TextEdit();
			this.textEditRepeat = new TextEdit();
			this.simpleButtonSave = new SimpleButton();
			this.layoutControlItem4 = new LayoutControlItem();
			this.layoutControlItem1 = new LayoutControlItem();
			this.layoutControlItem3 = new LayoutControlItem();
			this.layoutControlItem2 = new LayoutControlItem();
			this.emptySpaceItem1 = new EmptySpaceItem();
			this.SuspendLayout();
			this.labelControlVersion.Name = "labelControlVersion";
			this.textEditPassword.Name = "textEditPassword";
			this.textEditRepeat.Name = "textEditRepeat";
			this.textEditRepeat.KeyDown += new KeyEventHandler(this.textEditRepeat_KeyDown);
			this.simpleButtonSave.Name = "simpleButtonSave";
			this.simpleButtonSave.Click += new EventHandler(this.simpleButtonSave_Click);
			this.layoutControl1.Controls.Add(this.labelControlVersion);
			this.layoutControl1.Controls.Add(this.textEditPassword);
			this.layoutControl1.Controls.Add(this.textEditRepeat);
			this.layoutControl1.Controls.Add(this.simpleButtonSave);
			this.layoutControlItem4.Control = this.labelControlVersion;
			this.layoutControlItem4.TextVisible = false;
			this.layoutControlItem1.Control = this.textEditPassword;
			this.layoutControlItem3.Control = this.textEditRepeat;
			this.layoutControlItem2.Control = this.simpleButtonSave;
			this.layoutControlItem2.TextVisible = false;
			this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem4, this.layoutControlItem1, this.layoutControlItem3, this.emptySpaceItem1, this.layoutControlItem2 });
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Dock = DockStyle.Fill;
			this.layoutControl1.Name = "layoutControl1";
			this.Controls.Add(this.layoutControl1);
			this.Name = "PasswordChange";
			this.Size = new System.Drawing.Size(360, 160);
			this.ResumeLayout(false);
		}
	}
}
