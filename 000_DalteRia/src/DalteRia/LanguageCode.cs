/*
 * Numbers the languages the application can use, with 0 for the default.
 */
namespace DalteRia
{
    // The framework's LanguageCode enum.
    public enum LanguageCode
    {
        LANGUAGE_DEFAULT = 0,
        LANGUAGE_FRENCH = 1,
        LangEnglishAmericanAnsi = 2,
        APPLANGUE_SPANISH = 3,
        APPLANGUE_GERMAN = 4,
        APPLANGUE_ITALIAN = 5
    }
}
