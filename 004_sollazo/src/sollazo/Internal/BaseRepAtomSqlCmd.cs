/*
 * Typed wrapper for the "SQL" rowset tree, whose root rowset is the "APPSTRSQL" record. Static
 * helpers return the tree definition, create trees and find the "APPSTRSQL" node. Create(app,
 * type) binds the definition to a given type in the typed-instance factory, creates the tree, then
 * restores the previous binding.
 */
using System;
using System.Windows.Forms;
using DalteRia;
using sollazo.BusinessObjets;

namespace sollazo.Internal
{
    [TypedInstanceClassAttribute(recordsetTreeDefName, 100)]
    public abstract class BaseRepAtomSqlCmd : StudioTypedRowsetTreeBase
    {
        #region ctor
        /// <summary>
		/// RowsetTree custom class
		/// </summary>
        public BaseRepAtomSqlCmd(IntPtr pobj) : base(pobj){ }
        #endregion

        #region static members
        private const string recordsetTreeDefName = "SQL";

		public static DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app)
		{
			return app.RowsetTreeDefs[recordsetTreeDefName];
		}
		public static RepAtomSqlCmd Create(DalteRia.Application app)
		{
			return app.RowsetTreeDefs[recordsetTreeDefName].RowsetTrees.Create() as RepAtomSqlCmd;
		}
        protected static RepAtomSqlCmd Create(DalteRia.Application app, Type type)
        {
            DalteRia.RowsetTree tree;
            DalteRia.RowsetTreeDef def = app.RowsetTreeDefs[recordsetTreeDefName];
            Type oldType;
            DalteRia.TypedInstanceFactory fact = app.GetObjFactory(typeof(DalteRia.RowsetTree)) as DalteRia.TypedInstanceFactory;
            oldType = fact.GetTypeAssociateWithRowsetTreeDef(def);

            // Between this call and the restore, any tree created from this definition gets the
            // caller's type.
            fact.AddRowsetTreeDef(def, type);
            try
            {
                tree = def.RowsetTrees.Create();
            }
            finally
            {
                // Because the restore is in finally, a failing Create still leaves the earlier
                // type registered.
                fact.AddRowsetTreeDef(def, oldType);
            }

            return tree as RepAtomSqlCmd;
        }
        public static DalteRia.RowsetTreeDefNode GetAtomSqlCmdNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDefNode nodeCell;
            DalteRia.RowsetTreeDef def = BaseRepAtomSqlCmd.GetDefinition(app);

            // Gives null when the "SQL" tree definition is absent, instead of calling FindNode on
            // null.
            nodeCell = def == null ? null : def.FindNode("APPSTRSQL");

            return nodeCell;
        }
		#endregion

        #region properties
        public RCAtomSqlCmd rsAtomSqlCmd
        {
            // Null if the root rowset is not an RCAtomSqlCmd.
            get { return this.RootRowset as RCAtomSqlCmd; }
        }
		#endregion
    }
}
