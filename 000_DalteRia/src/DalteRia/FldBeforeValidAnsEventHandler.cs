namespace DalteRia
{
    /// <summary>
    /// Handler signature taking the sender and FieldEventArgs, before answer validation.
    /// </summary>
    public delegate void FldBeforeValidAnsEventHandler(object sender, FieldEventArgs e);
}
