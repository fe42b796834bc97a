/*
 * Kinds of choice list a field may have, from plain string, character, integer or boolean codes to
 * primary keys, languages, sections, multi-select lists and colors.
 */
namespace DalteRia
{
    // The framework's ChoiceType enum.
    public enum ChoiceType
    {
        NotApplicable = 0,
        CHOICE_TYPE_STRING = 1,
        ChoiceType_Char = 2,
        CHOICE_TYPE_INTEGER = 3,
        ChoiceType_Boolean = 4,
        CHOICE_TYPE_PK = 5,
        RepDBDefinitionSystemLang = 6,
        CHT_DEFINEDLANGUAGE = 7,
        CHP_TABCOLLOGUNUSED = 8,
        CT_USERDEFINE = 9,
        CT_GRILLE = 10,
        eCardName = 11,
        Sections = 12,
        SearchableChoiceList = 13,
        MoneyValidation = 14,
        MultiSelectChoice = 15,
        ltDoubleOrdered = 16,
        Colors = 17
    }
}
