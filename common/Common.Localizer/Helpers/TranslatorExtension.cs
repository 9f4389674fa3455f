using System.Resources;

namespace Common.Localizer.Helpers
{
    public static class TranslatorExtension
    {
        private static readonly ResourceManager _strings =
            new ResourceManager("Common.Localizer.Strings", typeof(TranslatorExtension).Assembly);

        /// <summary>
        /// The string for the current UI culture, or the key itself where no table has it.
        /// </summary>
        public static string Translate(string key) => _strings.GetString(key) ?? key;
    }
}
