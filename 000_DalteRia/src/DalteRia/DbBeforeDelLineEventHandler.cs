/*
 * Handler signature taking the sender and RowsetEventArgs, for line deletion.
 */
namespace DalteRia
{
    public delegate void DbBeforeDelLineEventHandler(object sender, RowsetEventArgs e);
}
