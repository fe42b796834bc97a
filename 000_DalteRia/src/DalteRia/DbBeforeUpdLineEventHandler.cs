/*
 * Handler signature taking the sender and RowsetEventArgs, for line updates.
 */
namespace DalteRia
{
    public delegate void DbBeforeUpdLineEventHandler(object sender, RowsetEventArgs e);
}
