namespace DalteRia
{
    /// <summary>
    /// Handler signature taking the sender and FieldEventArgs, before reading choices.
    /// </summary>
    public delegate void FldBeforeReadChoiceListEventHandler(object sender, FieldEventArgs e);
}
