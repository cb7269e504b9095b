using System.Globalization;
using System.Windows.Forms;

namespace time.track
{
	/// <summary>
	/// Turns a screen right to left when the program's language is written that way (the current
	/// UI culture): the control and every control in it.
	/// </summary>
	public static class RightToLeftConverter
	{
		public static void ConvertRightToLeft(Control control)
		{
			if (!CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
			{
				return;
			}
			control.RightToLeft = RightToLeft.Yes;
			foreach (Control child in control.Controls)
			{
				ConvertRightToLeft(child);
			}
		}
	}
}
