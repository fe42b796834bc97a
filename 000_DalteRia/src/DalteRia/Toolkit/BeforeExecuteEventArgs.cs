using System;

namespace DalteRia.Toolkit
{
    /// <summary>Raised before a search method reads its tree; the where clause may be changed.</summary>
    public class BeforeExecuteEventArgs : EventArgs
    {
        public BeforeExecuteEventArgs(RowsetTree rsTree, string strSqlWhereClause)
        {
            RowsetTree = rsTree;
            SqlWhereClause = strSqlWhereClause;
        }

        public RowsetTree RowsetTree { get; private set; }
        public string SqlWhereClause;
    }
}
