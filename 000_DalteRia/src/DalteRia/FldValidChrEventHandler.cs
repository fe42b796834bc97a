/*
 * Handler signature taking the sender and FieldGenEventArgs, for character validation.
 */
namespace DalteRia
{
    public delegate void FldValidChrEventHandler(object sender, FieldGenEventArgs e);
}
