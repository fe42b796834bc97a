namespace DalteRia
{
    /// <summary>
    /// Handler signature taking the sender and FieldGenEventArgs, for field errors.
    /// </summary>
    public delegate void FldOnErrorEventHandler(object sender, FieldGenEventArgs e);
}
