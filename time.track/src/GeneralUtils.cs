using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The report screens' texts by name, and the width their buttons need for them.
    /// </summary>
    public static class GeneralUtils
    {
        /// <summary>
        /// A text of the program's resources by its name ("LABEL_SEARCH"), else by the words of
        /// the name as the resources name them ("Search"); the name itself when there is none.
        /// </summary>
        public static string GetResourceByName(string name)
        {
            string text = Resx.ResourceManager.GetString(name, Resx.Culture);
            if (string.IsNullOrEmpty(text))
            {
                string key = "";
                foreach (string word in name.Replace("LABEL_", "").Split('_'))
                    key += CultureInfo.InvariantCulture.TextInfo.ToTitleCase(word.ToLowerInvariant());
                text = Resx.ResourceManager.GetString(key, Resx.Culture);
            }
            return string.IsNullOrEmpty(text) ? name : text;
        }

        /// <summary>
        /// The width in pixels of the widest of the named texts (in the bold font when asked),
        /// with the margin of a button.
        /// </summary>
        public static int GetMaxTextSize(string[] names, bool bold)
        {
            int width = 0;
            using (Font font = new Font(Control.DefaultFont, bold ? FontStyle.Bold : FontStyle.Regular))
            {
                foreach (string name in names)
                    width = System.Math.Max(width, TextRenderer.MeasureText(GetResourceByName(name), font).Width);
            }
            return width + 24;
        }

        /// <summary>
        /// Shows the entries of a list of screens (their class names) as the text of the resource
        /// that names each one (a name without one names itself).
        /// </summary>
        public static void ShowTexts(ListBox list, System.Collections.Generic.IDictionary<string, string> texts)
        {
            list.FormattingEnabled = true;
            list.Format += (sender, e) =>
            {
                string name = (string)e.ListItem, key;
                e.Value = GetResourceByName(texts.TryGetValue(name, out key) ? key : name);
            };
        }
    }
}
