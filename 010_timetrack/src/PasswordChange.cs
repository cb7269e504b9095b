using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace time.track
{
	[ToolboxItem(false)]
	public class PasswordChange : XtraUserControl
	{
		public string id;

		public bool isVacancy;

		private readonly FormDefault _formDefault;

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

		private void SavePassword()
		{
		}

		private void simpleButtonSave_Click(object c, EventArgs e)
		{
			SavePassword();
		}

		private void ConfigureControls()
		{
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

		private void InitializeComponent()
		{
		}
	}
}
