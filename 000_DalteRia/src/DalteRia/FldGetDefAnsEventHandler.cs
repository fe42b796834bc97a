namespace DalteRia
{
    /// <summary>
    /// Handler signature taking the sender and FieldGenEventArgs, for default answers.
    /// </summary>
    public delegate void FldGetDefAnsEventHandler(object sender, FieldGenEventArgs e);
}
