/*
 * Wraps the "FldConfig" rowset tree definition as the typed tree RepFldConfig, whose root rowset
 * is read as an RCFldConfig. The base looks up the tree definition and creates trees through the
 * application's typed-instance factory for RowsetTree. It also finds the definition node of the
 * same name.
 */
using System;
using DalteRia;

namespace sollazo
{
    #region Typed RepFldConfig Definition

    [DalteRia.TypedInstanceClassAttribute("FldConfig", 200)]
    public class RepFldConfig : sollazo.Internal.BaseRepFldConfig
    {
        public RepFldConfig(System.IntPtr pobj) : 
                base(pobj)
        {
        }
    }
    #endregion
}

namespace sollazo.Internal
{
    #region Typed RepFldConfig Description

    [DalteRia.TypedInstanceClassAttribute("FldConfig", 100)]
    public abstract class BaseRepFldConfig :  sollazo.BusinessObjets.StudioTypedRowsetTreeBase
    {
        public BaseRepFldConfig(System.IntPtr pobj) : base(pobj)
        {
        }

        public static DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetTreeDefs["FldConfig"];
        }

        public static RepFldConfig Create(DalteRia.Application app)
        {
            return app.RowsetTreeDefs["FldConfig"].RowsetTrees.Create() as RepFldConfig;
        }

        /// <summary>
        /// Maps the requested type to this tree definition, creates one tree, and restores the
        /// previous type in finally even if creation throws. The result is null unless the created
        /// tree derives from RepFldConfig.
        /// </summary>
        protected static RepFldConfig Create(DalteRia.Application app, Type type)
        {
            DalteRia.RowsetTree row;
            DalteRia.RowsetTreeDef def = app.RowsetTreeDefs["FldConfig"];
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
            return row as RepFldConfig;
        }


        /// <summary>
        /// Returns null when the tree definition lookup gives null, without calling FindNode on it.
        /// </summary>
        public static DalteRia.RowsetTreeDefNode GetFldConfigNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDefNode node;
            DalteRia.RowsetTreeDef def = GetDefinition(app);
            node = (def == null ? null : def.FindNode("FldConfig"));
            return node;
        }

        /// <summary>
        /// Null when the root rowset is not an RCFldConfig.
        /// </summary>
        public RCFldConfig rsFldConfig
        { get { return RootRowset as RCFldConfig; } }

    }
    #endregion
}
