/*
 * Stand-in for the I2 Localization plug-in (namespace I2.Loc): the current language name, kept as
 * set.
 */
namespace I2.Loc
{
    public static class LocalizationManager
    {
        public static string CurrentLanguage { get; set; }
    }
}
