/*
 * Checks the string properties of StringRes by reflection: how many there are, that each is
 * non-empty, that each formats cleanly, and that ResourceManager lookups agree with them. It also
 * checks culture fallback, restoring the static culture afterwards.
 */
namespace RapidXamlToolkit.Resources.Tests
{
    // One class, so that the tests that set the static StringRes.Culture never run beside the others.
    public class StringResTests
    {
        [Xunit.Fact]
        public void EveryTextPropertyGivesAText()
        {
            System.Reflection.PropertyInfo[] properties = TextProperties();

            // This count changes whenever a text is added or removed, and the test must be updated
            // with it.
            Xunit.Assert.Equal(258, properties.Length);
            foreach (System.Reflection.PropertyInfo property in properties)
            {
                Xunit.Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), property.Name);
            }

            // The underline text must stay exactly as long as the header.
            Xunit.Assert.Equal(StringRes.Error_ExceptionHeader.Length, StringRes.Error_ExceptionHeaderUnderline.Length);
        }

        [Xunit.Fact]
        public void TextsFormatWithTheirArguments()
        {
            Xunit.Assert.Equal("Grid and Button", string.Format(StringRes.UI_SelectionTwoNames, "Grid", "Button"));
            Xunit.Assert.Equal("Grid, Button and Image", string.Format(StringRes.UI_SelectionThreeNames, "Grid", "Button", "Image"));

            // Ten null arguments let every placeholder from {0} to {9} resolve, and string.Format
            // prints null as empty. A higher index would also throw.
            foreach (System.Reflection.PropertyInfo property in TextProperties())
            {
                // A brace that is not a placeholder throws a FormatException here.
                string.Format((string)property.GetValue(null), new object[10]);
            }
        }

        [Xunit.Fact]
        public void ResourceManagerGivesTheTextOfAKey()
        {
            Xunit.Assert.Equal("Rapid XAML Toolkit", StringRes.ResourceManager.GetString("RapidXamlToolkit"));
            Xunit.Assert.Equal(
                StringRes.Error_FailedToGetIVsTextManager4InVisualStudioAbstraction_GetXamlIndentAsync,
                StringRes.ResourceManager.GetString("Error_FailedToGetIVsTextManager4InVisualStudioAbstraction.GetXamlIndentAsync"));
            // An unknown key gives null, not an exception.
            Xunit.Assert.Null(StringRes.ResourceManager.GetString("Error_NoSuchKey"));
        }

        [Xunit.Fact]
        public void AnotherCultureFallsBackToTheNeutralText()
        {
            string neutral = StringRes.UI_NewProfileDefaultName;
            try
            {
                StringRes.Culture = new System.Globalization.CultureInfo("fr-FR");
                Xunit.Assert.Equal(neutral, StringRes.UI_NewProfileDefaultName);
            }
            finally
            {
                // Clearing the static culture in finally keeps fr-FR from leaking into later
                // tests, even if the assertion fails.
                StringRes.Culture = null;
            }

            Xunit.Assert.Equal(neutral, StringRes.UI_NewProfileDefaultName);
        }

        private static System.Reflection.PropertyInfo[] TextProperties()
        {
            // The type filter leaves out ResourceManager and Culture.
            return System.Array.FindAll(typeof(StringRes).GetProperties(), property => property.PropertyType == typeof(string));
        }
    }
}
