using System.Globalization;
using System.Linq;
using System.Text;

namespace time.track.util
{
    /// <summary>
    /// Text helpers of the report screens.
    /// </summary>
    public static class tools
    {
        /// <summary>
        /// The text without its accents ("Conceição" → "Conceicao").
        /// </summary>
        public static string desAccent(string text)
        {
            return new string(text.Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray()).Normalize(NormalizationForm.FormC);
        }
    }
}
