namespace DalteRia.Toolkit.FldControlUtil
{
    /// <summary>A control bound to a field of a rowset definition.</summary>
    public interface IFldControl
    {
        FldFullName FieldFullName { get; }

        /// <summary>The application the field belongs to.</summary>
        Application Application { get; }
    }
}
