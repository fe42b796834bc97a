/*
 * Handler signature taking the sender and DbErrorEventArgs, for displaying errors.
 */
namespace DalteRia
{
    public delegate void DbEngineBeforeDispErrEventHandler(object sender, DbErrorEventArgs e);
}
