/*
 * Handler signature taking the sender and RowsetEventArgs, for line insertion.
 */
namespace DalteRia
{
    public delegate void DbBeforeInsLineEventHandler(object sender, RowsetEventArgs e);
}
