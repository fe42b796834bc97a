namespace DalteRia
{
    public partial class DataConnection
    {
        // The framework's ReturnCode enum.
        public enum ReturnCode
        {
            OKAY = 0
        }
    }
}
