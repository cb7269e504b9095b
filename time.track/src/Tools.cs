using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
	/// <summary>
	/// The texts the dialogs give in Portuguese, in the program's language: the program's resources
	/// may hold the text under that key, otherwise it is shown as given, with the program's own
	/// names replaced (Shared.Translate).
	/// </summary>
	public static class Tools
	{
		public static string Localize(string text)
		{
			string resource = Resx.ResourceManager.GetString(text, Resx.Culture);
			return Shared.ReplaceStrings(string.IsNullOrEmpty(resource) ? text : resource);
		}
	}
}
