/*
 * Handler signature taking the sender and RowsetTreeEventArgs, before reading trees.
 */
namespace DalteRia
{
    public delegate void DbBeforeReadRowsetTreeEventHandler(object sender, RowsetTreeEventArgs e);
}
