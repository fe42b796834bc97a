/*
 * Holds the user's choices for generating a transaction editor: the rowset tree, selection-buffer
 * tree, rowset and starting node, all by name, and the paging settings. Two static lookups turn
 * such names into the matching definitions' alternate names.
 */
namespace DalteRia.Wizard.Generator.Info
{
    public class InfoTransactionGeneration : InfoBase
    {
        public string TransactionRowsetTreeName;
        public string SBRowsetTreeName;
        public string RowsetName;
        public string StartingNodeName;
        public bool UseSelectionBuffer;
        public bool UseServerPaging;
        public int PagingSize;

        /// <summary>
        /// All names start empty; the selection buffer is on, server paging is off, and PagingSize
        /// is 40.
        /// </summary>
        public InfoTransactionGeneration()
        {
            TransactionRowsetTreeName = "";
            SBRowsetTreeName = "";
            RowsetName = "";
            StartingNodeName = "";
            UseSelectionBuffer = true;
            UseServerPaging = false;
            PagingSize = 40;
        }

        /// <summary>
        /// Returns an empty string when the application is null or detached, the name is null or
        /// empty, or no rowset tree of that name exists; otherwise returns the definition's
        /// AlternateName. A null app, for example, gives an empty string without touching
        /// RowsetTreeDefs.
        /// </summary>
        public static string GetRowsetTreeAlternateName(Application app, string strName)
        {
            string strRowsetTreeAlternateName = string.Empty;
            if (app != null && !app.IsDetached && !string.IsNullOrEmpty(strName))
            {
                RowsetTreeDef rowsetTreeDef = app.RowsetTreeDefs[strName];
                if (rowsetTreeDef != null)
                {
                    strRowsetTreeAlternateName = rowsetTreeDef.AlternateName;
                }
            }

            return strRowsetTreeAlternateName;
        }

        /// <summary>
        /// Applies the same rules as GetRowsetTreeAlternateName, but to the application's rowset
        /// definitions.
        /// </summary>
        public static string GetRowsetAlternateName(Application app, string strName)
        {
            string strRowsetAlternateName = string.Empty;
            if (app != null && !app.IsDetached && !string.IsNullOrEmpty(strName))
            {
                RowsetDef rowsetDef = app.RowsetDefs[strName];
                if (rowsetDef != null)
                {
                    strRowsetAlternateName = rowsetDef.AlternateName;
                }
            }

            return strRowsetAlternateName;
        }

        protected InfoTransactionGeneration(InfoTransactionGeneration source)
            : base(source)
        {
            TransactionRowsetTreeName = source.TransactionRowsetTreeName;
            SBRowsetTreeName = source.SBRowsetTreeName;
            RowsetName = source.RowsetName;
            StartingNodeName = source.StartingNodeName;
            UseSelectionBuffer = source.UseSelectionBuffer;
            UseServerPaging = source.UseServerPaging;
            PagingSize = source.PagingSize;
        }

        public override object Clone()
        {
            return new InfoTransactionGeneration(this);
        }
    }
}
