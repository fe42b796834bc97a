using DalteRia.Toolkit;

namespace DalteRia.Framework.Window
{
    /// <summary>A search on one field's value typed by the user (see frmSBDirectSearch): its where clause, with the tables it joins.</summary>
    public class DirectSearchMethod : ISearchMethod
    {
        public string WhereClause { get; set; }
        public string JoinClause { get; set; }

        public string Name
        {
            get { return "DirectSearch"; }
        }

        public string Description
        {
            get { return WhereClause; }
        }

        /// <summary>Reads the list with the root's own condition and the search's (and its joined tables).</summary>
        public int ReadRowsetTreeUsingSearchMethod(RowsetTree rst, ISBDataAccessV2 dataAccess)
        {
            RowsetTreeDefNode root = rst.RowsetTreeDef.Nodes[0];
            string strSaveSelect = root.SelectSqlCommand;
            string strSaveWhere = root.GetSelectSqlWhere();
            try
            {
                if (!string.IsNullOrEmpty(WhereClause))
                    root.SetSelectSqlWhere((strSaveWhere.Length > 0 ? strSaveWhere + " AND " : "WHERE ") + "(" + WhereClause + ")");
                if (!string.IsNullOrEmpty(JoinClause))
                {
                    string strSelect = root.SelectSqlCommand;
                    int iWhere = strSelect.IndexOf(" WHERE ", System.StringComparison.OrdinalIgnoreCase);
                    root.SelectSqlCommand = iWhere < 0 ? strSelect + ", " + JoinClause : strSelect.Insert(iWhere, ", " + JoinClause);
                }
                return dataAccess.ReadRowsetTree(rst);
            }
            finally
            {
                root.SetSelectSqlWhere(strSaveWhere);
                if (!string.IsNullOrEmpty(JoinClause))
                    root.SelectSqlCommand = strSaveSelect;
            }
        }
    }
}
