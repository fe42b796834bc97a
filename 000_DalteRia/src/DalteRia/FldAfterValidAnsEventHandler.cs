namespace DalteRia
{
    /// <summary>
    /// Handler signature taking the sender and FieldEventArgs, after answer validation.
    /// </summary>
    public delegate void FldAfterValidAnsEventHandler(object sender, FieldEventArgs e);
}
