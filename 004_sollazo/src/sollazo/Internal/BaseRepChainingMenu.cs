using System;
using sollazo.BusinessObjets;
using DalteRia;

namespace sollazo.Internal
{
    /// <summary>
    /// Priority 100 marks this as the base registration for CHAINING. RepChainingMenu overrides it
    /// at 200.
    /// </summary>
    [TypedInstanceClass("CHAINING", 100)]
    public abstract class BaseRepChainingMenu : StudioTypedRowsetTreeBase
    {
        #region Constructor

        /// <summary>
        /// Constructor the factory will use.
        /// This constructor should never be called manually except in a factory.
        /// Use <see cref="Create(DalteRia.Application)"/> to create this object.
        /// </summary>
        /// <param name="pobj">Native pointer representing this RowsetTree object.</param>
        public BaseRepChainingMenu(IntPtr pobj)
            : base(pobj)
        {
        }
        #endregion Constructor

        #region Static Members
        /// <summary>
        /// Returns null or throws, as the indexer does, when no CHAINING definition is loaded. The
        /// node lookups treat null as "no node".
        /// </summary>
        public static DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetTreeDefs["CHAINING"];
        }

        /// <summary>
        /// Returns null when the built tree is not a RepChainingMenu.
        /// </summary>
        public static sollazo.RepChainingMenu Create(DalteRia.Application app)
        {
            DalteRia.RowsetTree obj = app.RowsetTreeDefs["CHAINING"].RowsetTrees.Create();
            return obj as RepChainingMenu;
        }

        /// <summary>
        /// Permet de creer des instance sollazo.RepChainingMenu ou derivee.
        /// Le but etant de pouvoir avoir plus facilement un creator spécifique.
        /// </summary>
        protected static sollazo.RepChainingMenu Create(DalteRia.Application app, Type type)
        {
            DalteRia.RowsetTreeDef objOriginalRowsetTreeDef = app.RowsetTreeDefs["CHAINING"];
            DalteRia.RowsetTree objRowsetTree;

            DalteRia.TypedInstanceFactory objFactory = app.GetObjFactory(typeof(DalteRia.RowsetTree)) as DalteRia.TypedInstanceFactory;
            Type typeOldRowsetTreeDef = objFactory.GetTypeAssociateWithRowsetTreeDef(objOriginalRowsetTreeDef);
            objFactory.AddRowsetTreeDef(objOriginalRowsetTreeDef, type);

            try
            {
                // creation de l'objet concret SYSTMENULIST
                objRowsetTree = objOriginalRowsetTreeDef.RowsetTrees.Create();

            }
            finally
            {
                // on remet en place des lectures postérieures.
                objFactory.AddRowsetTreeDef(objOriginalRowsetTreeDef, typeOldRowsetTreeDef);
            }

            return objRowsetTree as RepChainingMenu;
        }

        /// <summary>
        /// Returns null when the definition or its SYSTMENULIST node is missing.
        /// </summary>
        public static DalteRia.RowsetTreeDefNode GetChainingMenuNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef objDef = GetDefinition(app);
            DalteRia.RowsetTreeDefNode objNode = (null == objDef) ? null : objDef.FindNode("SYSTMENULIST");
            return objNode;
        }

        /// <summary>
        /// Retrieve the rowset SYSTMENULIST
        /// </summary>
        public RCChainingMenu rsChainingMenu
        {
            get
            {
                return this.RootRowset as RCChainingMenu;
            }
        }

        /// <summary>
        /// Gets the ChainingMenu Language Node Definition
        /// </summary>
        /// <param name="app">The application</param>
        /// <returns>The definition</returns>
        public static DalteRia.RowsetTreeDefNode GetChainingMenuLanguageNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef objDef = GetDefinition(app);
            DalteRia.RowsetTreeDefNode objNode = (null == objDef) ? null : objDef.FindNode("SYSTMENULISTTXT");
            return objNode;
        }

        /// <summary>
        /// Gets the ChainingMenu language rowset
        /// </summary>
        public RCChainingMenuLanguage rsChainingMenuLanguage
        {
            get
            {
                // Reads the SYSTMENULISTTXT rowset under the current line. Null if absent.
                return this.GetCurrentRowset(RowsetTreeDef.FindNode("SYSTMENULISTTXT")) as RCChainingMenuLanguage;
            }
        }

        #endregion Static Members
    }
}
