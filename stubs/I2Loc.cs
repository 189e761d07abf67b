/*
 * Stand-in for the I2 Localization plug-in (namespace I2.Loc): the current language name, kept in
 * PlayerPrefs when set, so that a later run starts in the language chosen before.
 */
using UnityEngine;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        public static string CurrentLanguage
        {
            get { return PlayerPrefs.GetString("I2CurrentLanguage", null); }
            set { PlayerPrefs.SetString("I2CurrentLanguage", value); }
        }
    }
}
