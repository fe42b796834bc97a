/*
 * Typed wrapper for the MESSAGE rowset tree, whose root rowset is APPSTRATOM and which holds an
 * APPSTRATOMLANG node. Static methods find the tree and its node definitions by name. Create
 * builds tree instances, and the rs properties return an instance's typed rowsets. Create with a
 * type swaps the class the RowsetTree factory builds for one creation and restores it in finally.
 */
using System;
using DalteRia;

namespace sollazo.Internal {
    /// <summary>
    /// misavia: RepAtomMessage code
    /// </summary>
    [TypedInstanceClass("MESSAGE", 100)]
    public abstract class BaseRepAtomMessage : sollazo.BusinessObjets.StudioTypedRowsetTreeBase
    {
    #region Constructor and Factory
        /// <summary>
        /// Unlike the flat rowset wrappers, no field list is passed; the fields live in the node
        /// rowsets.
        /// </summary>
        public BaseRepAtomMessage(System.IntPtr pobj) : base(pobj )
        {
        }
  
        public static DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app) 
        {
            return app.RowsetTreeDefs["MESSAGE"];
        }

        static public RepAtomMessage Create(DalteRia.Application app)
        {
            return app.RowsetTreeDefs["MESSAGE"].RowsetTrees.Create() as RepAtomMessage;
        }

        protected static RepAtomMessage Create(DalteRia.Application app, System.Type type)
        {
            DalteRia.RowsetTreeDef rowsetTreeDef = app.RowsetTreeDefs["MESSAGE"];
            // Uses the RowsetTree factory rather than the Rowset one, since a tree instance is
            // being created.
            TypedInstanceFactory instFactory = (app.GetObjFactory(typeof(DalteRia.RowsetTree))) as TypedInstanceFactory;
            System.Type oldTypeName = instFactory.GetTypeAssociateWithRowsetTreeDef(rowsetTreeDef);

            instFactory.AddRowsetTreeDef(rowsetTreeDef, type);
            try
            {
                DalteRia.RowsetTree rowset = rowsetTreeDef.RowsetTrees.Create();
                return rowset as RepAtomMessage;
            }
            finally
            {
                // Put back the class previously bound to MESSAGE, even if Create threw.
                instFactory.AddRowsetTreeDef(rowsetTreeDef, oldTypeName);
            }
        }
    #endregion

    #region TreeDef node related methods
        //------------------------------------------------------------------------
        // TreeDef node related methods
        //------------------------------------------------------------------------
        public static DalteRia.RowsetTreeDefNode GetAtomMessageNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDefNode rowsetDefNode;
            DalteRia.RowsetTreeDef rowsetTreeDef = GetDefinition(app);
            // Gives null rather than calling FindNode when the MESSAGE tree definition is not
            // found.
            rowsetDefNode = rowsetTreeDef == null ? null : rowsetTreeDef.FindNode("APPSTRATOM");
            return rowsetDefNode;
        }

        public RCAtomMessage rsAtomMessage
        {
            // The APPSTRATOM rows form the root rowset of the tree; null if the root is not an
            // RCAtomMessage.
            get { return this.RootRowset as RCAtomMessage; }
        }
        
        public static DalteRia.RowsetTreeDefNode GetAtomMessageLanguageNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDefNode rowsetDefNode;
            DalteRia.RowsetTreeDef rowsetTreeDef = GetDefinition(app);
            rowsetDefNode = rowsetTreeDef == null ? null : rowsetTreeDef.FindNode("APPSTRATOMLANG");
            return rowsetDefNode;
        }
        // -------------------------------------------------------------------------
        public RCAtomMessageLanguage rsAtomMessageLanguage
        // -------------------------------------------------------------------------
        {
            // Finds the node on this instance's own tree definition at each read and returns the
            // rowset GetCurrentRowset gives for it, or null if that is not an
            // RCAtomMessageLanguage.
            get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("APPSTRATOMLANG")) as RCAtomMessageLanguage; }
        }
        #endregion      //TreeDef node related methods  
    }
}
