/*
 * Handler signature for a tree event carrying the sender and RowsetTreeEventArgs.
 */
namespace DalteRia
{
    public delegate void DbAfterReadRowsetTreeEventHandler(object sender, RowsetTreeEventArgs e);
}
