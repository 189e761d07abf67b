/*
 * The game's languages as stored in the Languages preference: 0 is English.
 */
public enum LanguageType
{
    English = 0,
    Chinese = 1
}
