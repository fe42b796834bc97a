/*
 * Comparison operators for filters, from equality through range and null tests.
 */
namespace DalteRia
{
    // The framework's FilterOp enum.
    public enum FilterOp
    {
        EQ = 0,
        NE = 1,
        LT = 2,
        LE = 3,
        GT = 4,
        GE = 5,
        LIKE = 6,
        NOTLIKE = 7,
        BETWEEN = 8,
        ISNULL = 9,
        NOTNULL = 10
    }
}
