namespace DalteRia
{
    /// <summary>
    /// Handler signature taking the sender and FieldEventArgs, before a join.
    /// </summary>
    public delegate void FldBeforeJoinEventHandler(object sender, FieldEventArgs e);
}
