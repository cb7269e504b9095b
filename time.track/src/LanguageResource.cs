using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
	/// <summary>
	/// A text of the program's resources by its key, in the program's language; the key itself
	/// when the resources have none.
	/// </summary>
	public static class LanguageResource
	{
		public static string Get(string key)
		{
			string text = Resx.ResourceManager.GetString(key, Resx.Culture);
			return Shared.ReplaceStrings(string.IsNullOrEmpty(text) ? key : text);
		}

		/// <summary>
		/// The resource names given to controls (SetControlName) instead of their own names.
		/// </summary>
		private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<System.Windows.Forms.Control, string> controlNames = new System.Runtime.CompilerServices.ConditionalWeakTable<System.Windows.Forms.Control, string>();

		public static void SetControlName(System.Windows.Forms.Control control, string name)
		{
			controlNames.Remove(control);
			controlNames.Add(control, name);
		}

		/// <summary>
		/// Gives a screen's controls the texts the resources hold for their names.
		/// </summary>
		public static void Initialize(System.Windows.Forms.Control screen)
		{
			foreach (System.Windows.Forms.Control control in screen.Controls)
			{
				string name;
				if (!controlNames.TryGetValue(control, out name)) name = control.Name;
				string text = string.IsNullOrEmpty(name) ? null : Resx.ResourceManager.GetString(name, Resx.Culture);
				if (!string.IsNullOrEmpty(text)) control.Text = Shared.ReplaceStrings(text);
				Initialize(control);
			}
		}
	}
}
