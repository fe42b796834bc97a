namespace DalteRia
{
    // The framework's ErrorStatus codes (int constants: callers compare them with int results).
    public static class ErrorStatus
    {
        public const int RS_NOERROR = 0;
    }
}
