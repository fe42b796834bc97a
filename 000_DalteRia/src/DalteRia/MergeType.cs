namespace DalteRia
{
    // The framework's MergeType enum.
    public enum MergeType
    {
        MRG_ADD = 0,
        MRG_ADD_KEEP = 1,
        MATCHONLY = 2,
        DELETE = 3
    }
}
