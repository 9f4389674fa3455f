/*
 * Checks that Translate reads the resource table of the current UI culture and falls back to the
 * key.
 */
using System.Globalization;
using Xunit;
using static Common.Localizer.Helpers.TranslatorExtension;

namespace Common.Styles.Tests
{
    public class TranslatorExtensionTests
    {
        [Fact]
        public void TranslateReadsTheTableOfTheCurrentUICulture()
        {
            var culture = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
                Assert.Equal("Radialmaske", Translate("Radial Mask"));
            }
            finally
            {
                // Restores the thread's UI culture so later tests on this thread don't get German
                // strings.
                CultureInfo.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void TranslateGivesTheKeyWhereNoTableHasIt() => Assert.Equal("Eraser", Translate("Eraser"));
    }
}
