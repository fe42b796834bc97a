/*
 * Handler signature for a line event carrying the sender and RowsetEventArgs.
 */
namespace DalteRia
{
    public delegate void DbAfterReadLineEventHandler(object sender, RowsetEventArgs e);
}
