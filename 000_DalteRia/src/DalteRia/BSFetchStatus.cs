namespace DalteRia
{
    // The framework's BSFetchStatus codes (int constants: callers compare them with int results).
    public static class BSFetchStatus
    {
        public const int BSResultOk = 0;
    }
}
