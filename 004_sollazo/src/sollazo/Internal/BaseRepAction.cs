using System;
using sollazo.BusinessObjets;

namespace sollazo.Internal
{
    /// <summary>
    /// Priority 100 marks this as the base registration for the ACTION tree. RepAction registers
    /// the same name at 200.
    /// </summary>
    [DalteRia.TypedInstanceClass("ACTION", 100)]
    public abstract class BaseRepAction : StudioTypedRowsetTreeBase
    {
        #region Constructor

        /// <summary>
        /// Constructor the factory will use.
        /// This constructor should never be called manually except in a factory.
        /// Use <see cref="Create(DalteRia.Application)"/> to create this object.
        /// </summary>
        /// <param name="pobj">Native pointer representing this RowsetTree object.</param>
        public BaseRepAction(IntPtr pobj)
            : base(pobj)
        {
        }
        #endregion Constructor

        #region Static Members
        /// <summary>
        /// Returns null or throws, as the RowsetTreeDefs indexer does, when no ACTION definition is
        /// loaded. The node lookups below treat null as "no node".
        /// </summary>
        public static DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetTreeDefs["ACTION"];
        }

        /// <summary>
        /// Returns null when the factory builds a type that is not a RepAction.
        /// </summary>
        public static sollazo.RepAction Create(DalteRia.Application app)
        {
            DalteRia.RowsetTree obj = app.RowsetTreeDefs["ACTION"].RowsetTrees.Create();
            return obj as RepAction;
        }

        /// <summary>
        /// Permet de creer des instance sollazo.RepAction ou derivee.
        /// Le but etant de pouvoir avoir plus facilement un creator spécifique.
        /// </summary>
        protected static sollazo.RepAction Create(DalteRia.Application app, Type type)
        {
            DalteRia.RowsetTreeDef objOriginalRowsetTreeDef = app.RowsetTreeDefs["ACTION"];
            DalteRia.RowsetTree objRowsetTree;

            DalteRia.TypedInstanceFactory objFactory = app.GetObjFactory(typeof(DalteRia.RowsetTree)) as DalteRia.TypedInstanceFactory;
            Type typeOldRowsetTreeDef = objFactory.GetTypeAssociateWithRowsetTreeDef(objOriginalRowsetTreeDef);
            // The previous mapping is kept above so it can be put back.
            objFactory.AddRowsetTreeDef(objOriginalRowsetTreeDef, type);
            
            try
            {
                // creation de l'objet concret SYSTACTION
                objRowsetTree = objOriginalRowsetTreeDef.RowsetTrees.Create() ;
            }
            finally
            {
                // on remet en place des lectures postérieures.
                objFactory.AddRowsetTreeDef(objOriginalRowsetTreeDef, typeOldRowsetTreeDef);  
            }
            
            return objRowsetTree as RepAction;
        }

        /// <summary>
        /// Returns null when the ACTION definition is missing or has no SYSTACTION node.
        /// </summary>
        public static DalteRia.RowsetTreeDefNode GetActionNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef objDef = GetDefinition(app);
            DalteRia.RowsetTreeDefNode objNode = (null == objDef) ? null : objDef.FindNode("SYSTACTION");
            return objNode;
        }

        /// <summary>
        /// Retrieve the rowset SYSTACTION
        /// </summary>
        public RCAction rsAction
        {
            get
            {
                // Null when the root rowset is not an RCAction.
                return this.RootRowset as RCAction;
            }
        }

        /// <summary>
        /// Gets the Action Language Node Definition
        /// </summary>
        /// <param name="app">The application</param>
        /// <returns>The definition</returns>
        public static DalteRia.RowsetTreeDefNode GetActionLanguageNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef objDef = GetDefinition(app);
            DalteRia.RowsetTreeDefNode objNode = (null == objDef) ? null : objDef.FindNode("SYSTACTIONTXT");
            return objNode;
        }

        /// <summary>
        /// Gets the action language rowset
        /// </summary>
        public RCActionLanguage rsActionLanguage
        {
            get
            {
                // Reads the SYSTACTIONTXT rowset under the current line. Null if the node is
                // absent or of another type.
                return this.GetCurrentRowset(RowsetTreeDef.FindNode("SYSTACTIONTXT")) as RCActionLanguage;
            }
        }

        #endregion Static Members
    }
}
