using DevExpress.XtraLayout.Localization;

namespace time.track
{
	/// <summary>
	/// The layout localizer the screens install (XtraLayoutLocalizer.Active) once, before their
	/// layouts show; the layout controls keep their own captions.
	/// </summary>
	public class MyXtraLayoutLocalizer : XtraLayoutLocalizer
	{
	}
}
