/*
 * Flag values, each a separate bit so they combine by bitwise OR; SQL_OPTIMIZE_FOR_DEFAULT is
 * zero, with no flag set.
 */
using System;

namespace DalteRia
{
    // The framework's SqlOptimization enum.
    [Flags]
    public enum SqlOptimization
    {
        SQL_OPTIMIZE_FOR_DEFAULT = 0,
        Dynamic = 1,
        OneExec = 2,
        FirstRow = 4,
        LongRequest = 8,
        PreparedStatement = 16,
        SelectOnly = 32,
        CacheData = 64,
        soOptNoCache = 128,
        FIRST_ROWSET_EXTRACT_UNPROCESSED_CHILD_ROWSETS_ONLY = 256
    }
}
