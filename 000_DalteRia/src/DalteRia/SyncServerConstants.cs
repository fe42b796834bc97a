namespace DalteRia
{
    // The framework's SyncServerConstants codes (int constants: callers compare them with int results).
    public static class SyncServerConstants
    {
        public const int RETVAL_SDPROTEC_OK = 0;
        public const int RETVAL_SDPROTEC_WPROTECVIOL = 1;
        public const int RETVAL_SYSTEM_NOT_FOUND = 2;
        public const int RETVAL_SDPROTEC_BOOSTID = 3;
        public const int RETVAL_SDPROTEC_MULTISADEL = 4;
    }
}
