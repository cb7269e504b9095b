using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track.logic.Resources.Localization;

namespace time.track
{
	/// <summary>
	/// The kind of message a MessageForm shows (its icon and title).
	/// </summary>
	public enum FormShow
	{
		Information,
		Warning,
		Error,
		Question
	}

	/// <summary>
	/// The buttons a MessageForm offers.
	/// </summary>
	public enum FormButtons
	{
		OK,
		OKCancel,
		YesNo
	}

	/// <summary>
	/// The screens' message box: the text with the icon and buttons asked, through the program's
	/// own message box; returns the button chosen.
	/// </summary>
	public static class MessageForm
	{
		public static DialogResult show(string text, FormShow show, FormButtons buttons)
		{
			MessageBoxIcon icon = show == FormShow.Error ? MessageBoxIcon.Error : show == FormShow.Warning ? MessageBoxIcon.Warning : show == FormShow.Question ? MessageBoxIcon.Question : MessageBoxIcon.Information;
			string caption = show == FormShow.Error ? Resx.Error : show == FormShow.Warning ? Resx.Warning : Resx.Information;
			return XtraMessageBox.Show(text, caption, buttons == FormButtons.OKCancel ? MessageBoxButtons.OKCancel : buttons == FormButtons.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK, icon);
		}
	}
}
