/*
 * Fills a selection list's rowset tree by having the tree read itself from the database, then
 * hands back that read's result as an int.
 */
namespace DalteRia.Toolkit
{
    /// <summary>Reads selection lists from the application's data connection.</summary>
    public class SBDataAccessDefault : ISBDataAccessV2
    {
        private readonly Connection m_cnx;

        public SBDataAccessDefault(Connection cnx)
        {
            m_cnx = cnx;
        }

        public int ReadRowsetTree(RowsetTree rsTree)
        {
            // The value ReadFromDb returns is cast to int to fit the ISBDataAccessV2 signature.
            return (int)rsTree.ReadFromDb();
        }
    }
}
