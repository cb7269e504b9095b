using DevExpress.XtraEditors.DXErrorProvider;

namespace time.track
{
	/// <summary>
	/// The check a dialog makes before it saves: none of its fields has an error set on the
	/// dialog's error provider.
	/// </summary>
	public static class ToolsValidation
	{
		public static bool Validation(DXErrorProvider errorProvider)
		{
			return !errorProvider.HasErrors;
		}
	}
}
