/*
 * Wraps the "RmvTblFldFromGrp" rowset tree definition as a typed tree whose root rowset is read as
 * the RCRmvTblFldFromGrp typed rowset. Trees are created through the application's typed-instance
 * factory for RowsetTree, either with the registered type or with a type swapped in for one
 * creation. The base can also find the definition node of the same name.
 */
using System;
using DalteRia;

namespace sollazo
{
    #region Typed RepRmvTblFldFromGrp Definition

    [DalteRia.TypedInstanceClassAttribute("RmvTblFldFromGrp", 200)]
    public class RepRmvTblFldFromGrp : sollazo.Internal.BaseRepRmvTblFldFromGrp
    {
        public RepRmvTblFldFromGrp(System.IntPtr pobj) : 
                base(pobj)
        {
        }
    }
    #endregion
}

namespace sollazo.Internal
{
    #region Typed RepRmvTblFldFromGrp Description

    [DalteRia.TypedInstanceClassAttribute("RmvTblFldFromGrp", 100)]
    public abstract class BaseRepRmvTblFldFromGrp : sollazo.BusinessObjets.StudioTypedRowsetTreeBase
    {
        public BaseRepRmvTblFldFromGrp(System.IntPtr pobj) : 
                base(pobj)
        {
        }

        public static DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetTreeDefs["RmvTblFldFromGrp"];
        }

        public static RepRmvTblFldFromGrp Create(DalteRia.Application app)
        {
            return app.RowsetTreeDefs["RmvTblFldFromGrp"].RowsetTrees.Create() as RepRmvTblFldFromGrp;
        }

        /// <summary>
        /// Maps the requested type to this tree definition, creates one tree, and puts the previous
        /// type back in finally, so a failed creation leaves the mapping unchanged. The result is
        /// null unless the created tree derives from RepRmvTblFldFromGrp.
        /// </summary>
        protected static RepRmvTblFldFromGrp Create(DalteRia.Application app, Type type)
        {
            DalteRia.RowsetTree row;
            DalteRia.RowsetTreeDef def = app.RowsetTreeDefs["RmvTblFldFromGrp"];
            Type defTypeOld;
            DalteRia.TypedInstanceFactory typedFactory = app.GetObjFactory(typeof(DalteRia.RowsetTree)) as DalteRia.TypedInstanceFactory;
            defTypeOld = typedFactory.GetTypeAssociateWithRowsetTreeDef(def);
            typedFactory.AddRowsetTreeDef(def, type);
            try
            {
                row = def.RowsetTrees.Create();
            }
            finally
            {
                typedFactory.AddRowsetTreeDef(def, defTypeOld);
            }
            return row as RepRmvTblFldFromGrp;
        }


        /// <summary>
        /// Returns null when the definition lookup gives null; otherwise it returns whatever
        /// FindNode gives for the node named like the definition.
        /// </summary>
        public static DalteRia.RowsetTreeDefNode GetRmvTblFldFromGrpNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDefNode node;
            DalteRia.RowsetTreeDef def = GetDefinition(app);
            node = (def == null ? null : def.FindNode("RmvTblFldFromGrp"));
            return node;
        }

        /// <summary>
        /// Null when the root rowset is not an RCRmvTblFldFromGrp.
        /// </summary>
        public RCRmvTblFldFromGrp rsRmvTblFldFromGrp
        { get { return RootRowset as RCRmvTblFldFromGrp; } }

    }
    #endregion
}
