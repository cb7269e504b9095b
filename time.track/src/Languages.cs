using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
	/// <summary>
	/// The texts of the screens that name them by a number and give their Portuguese text: the
	/// program's resources may hold a text for the number ("tag" and the number), otherwise the
	/// given text is shown, with the program's own names replaced (Shared.Translate).
	/// </summary>
	public static class Languages
	{
		public static string GetTag(int tag, string text)
		{
			string resource = Resx.ResourceManager.GetString("tag" + tag, Resx.Culture);
			return Shared.ReplaceStrings(string.IsNullOrEmpty(resource) ? text : resource);
		}

		/// <summary>
		/// The same by the tag's name ("tag" and its number).
		/// </summary>
		public static string GetTag(string tag, string text)
		{
			string resource = Resx.ResourceManager.GetString(tag, Resx.Culture);
			return Shared.ReplaceStrings(string.IsNullOrEmpty(resource) ? text : resource);
		}

		/// <summary>
		/// The screens' Portuguese texts, with the program's own names replaced.
		/// </summary>
		public static string translate(string text)
		{
			return Shared.ReplaceStrings(text);
		}

		public const string MESSAGE_INVALID_DATA = "Dados inválidos";
		public const string MESSAGE_INVALID_OPERATION = "Operação inválida";
	}
}
