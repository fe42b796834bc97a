namespace DalteRia
{
    /// <summary>
    /// Handler signature taking the sender and FieldEventArgs, after a join.
    /// </summary>
    public delegate void FldAfterJoinEventHandler(object sender, FieldEventArgs e);
}
