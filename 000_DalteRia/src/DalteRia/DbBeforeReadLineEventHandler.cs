/*
 * Handler signature taking the sender and RowsetEventArgs, before reading lines.
 */
namespace DalteRia
{
    public delegate void DbBeforeReadLineEventHandler(object sender, RowsetEventArgs e);
}
