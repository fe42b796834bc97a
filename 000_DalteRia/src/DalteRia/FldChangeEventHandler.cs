namespace DalteRia
{
    /// <summary>
    /// Handler signature taking the sender and FieldGenEventArgs, for field changes.
    /// </summary>
    public delegate void FldChangeEventHandler(object sender, FieldGenEventArgs e);
}
