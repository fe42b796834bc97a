/*
 * Numbers the kinds of field value. FieldDateTime.ToExternal picks a short date for
 * FieldType_Date, a long time for FieldType_Time, and both for any other type. Each member has a
 * fixed number, not a position.
 */
namespace DalteRia
{
    // The framework's FieldType enum.
    public enum FieldType
    {
        ptUnknownCompType = 0,
        Integer = 1,
        ptSmallIntCompType = 2,
        ptLongIntCompType = 3,
        FieldType_Double = 4,
        FieldType_Decimal = 5,
        ptPercentageCompType = 6,
        Money = 7,
        Alpha = 8,
        FIELDTYPE_VARCHAR = 9,
        FT_ENHANCED_STRING = 10,
        CharCount = 11,
        FieldType_Memo = 12,
        Html = 13,
        ptBooleanCompType = 14,
        FieldType_Date = 15,
        FieldType_Time = 16,
        FieldType_DateTime = 17,
        Duration = 18,
        MonthYear = 19,
        DateInline = 20,
        FormatedString = 21,
        NumString = 22,
        NumerotedString = 23,
        IdentifierLink = 24,
        ExitPoint = 25,
        Scan = 26,
        Color = 27,
        singleChoice = 28,
        NumStringWithList = 29,
        comboChoice = 30,
        FieldChoice = 31,
        /// <summary>
        /// Pair is declared before 32 to 34 but keeps 35; moving lines leaves the values alone,
        /// while changing a number does not.
        /// </summary>
        Pair = 35,
        MultipleCheckboxes = 32,
        multiChoiceOrdered = 33,
        UpperLowerBounds = 34
    }
}
