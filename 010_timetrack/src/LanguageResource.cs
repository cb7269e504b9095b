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
	}
}
