namespace DalteRia
{
    // The framework's ReturnCode codes (int constants: callers compare them with int results).
    public static class ReturnCode
    {
        public const int SQL_SUCCESS = 0;
        public const int SQL_NO_DATA_FOUND = 100;
    }
}
