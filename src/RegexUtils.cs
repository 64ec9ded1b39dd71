using System.Text.RegularExpressions;

namespace DataLink
{
    public static class RegexUtils
    {
        /// <summary>True when the text is made of letters and digits only, and not empty.</summary>
        public static bool IsNumAndEnCh(string text)
        {
            return text != null && Regex.IsMatch(text, "^[A-Za-z0-9]+$");
        }
    }
}
