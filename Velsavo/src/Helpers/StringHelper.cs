namespace Velsavo.Helpers
{
    /// <summary>
    /// String helpers.
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// Return the text with its first letter in upper case.
        /// </summary>
        public static string CapitalizeFirstLetter(string text) =>
            string.IsNullOrEmpty(text) ? text : char.ToUpper(text[0]) + text.Substring(1);
    }
}
