using System;
using sollazo.BusinessObjets;

namespace sollazo.Internal
{
    /// <summary>
    /// Priority 100 marks this as the base registration for the FORM tree.
    /// </summary>
    [DalteRia.TypedInstanceClass("FORM", 100)]
    public abstract class BaseRepForm : StudioTypedRowsetTreeBase
    {
        #region Constructor
        /// <summary>
        /// Constructor the factory will use.
        /// This constructor should never be called manually except in a factory.
        /// Use <see cref="Create(DalteRia.Application)"/> to create this object.
        /// </summary>
        /// <param name="pobj">Native pointer representing this RowsetTree object.</param>
        public BaseRepForm(IntPtr pobj)
            : base(pobj)
        {
        }
        #endregion Constructor

        #region Static Members
        /// <summary>
        /// Returns null or throws, as the indexer does, when no FORM definition is loaded. The node
        /// lookups treat null as "no node".
        /// </summary>
        public static DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetTreeDefs["FORM"];
        }

        /// <summary>
        /// Returns null when the built tree is not a RepForm.
        /// </summary>
        public static RepForm Create(DalteRia.Application app)
        {
            DalteRia.RowsetTree obj = app.RowsetTreeDefs["FORM"].RowsetTrees.Create();
            return obj as RepForm;
        }

        /// <summary>
        /// Permet de creer des instance sollazo.RepForm ou derivee.
        /// Le but etant de pouvoir avoir plus facilement un creator spécifique.
        /// </summary>
        protected static RepForm Create(DalteRia.Application app, Type type)
        {
            DalteRia.RowsetTreeDef objOriginalRowsetTreeDef = app.RowsetTreeDefs["FORM"];
            DalteRia.RowsetTree objRowsetTree;

            DalteRia.TypedInstanceFactory objFactory = app.GetObjFactory(typeof(DalteRia.RowsetTree)) as DalteRia.TypedInstanceFactory;
            Type typeOldRowsetTreeDef = objFactory.GetTypeAssociateWithRowsetTreeDef(objOriginalRowsetTreeDef);
            objFactory.AddRowsetTreeDef(objOriginalRowsetTreeDef, type);

            try
            {
                // creation de l'objet concret MODGRP
                objRowsetTree = objOriginalRowsetTreeDef.RowsetTrees.Create();

            }
            finally
            {
                // on remet en place des lectures postérieures.
                objFactory.AddRowsetTreeDef(objOriginalRowsetTreeDef, typeOldRowsetTreeDef);
            }

            return objRowsetTree as RepForm;
        }

        /// <summary>
        /// Returns null when the definition or its MODGRP node is missing.
        /// </summary>
        public static DalteRia.RowsetTreeDefNode GetFormNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef objDef = GetDefinition(app);
            DalteRia.RowsetTreeDefNode objNode = (null == objDef) ? null : objDef.FindNode("MODGRP");
            return objNode;
        }

        /// <summary>
        /// Retrieve the rowset MODGRP
        /// </summary>
        public RCForm rsForm
        {
            get
            {
                return this.RootRowset as RCForm;
            }
        }

        /// <summary>
        /// Returns null when the definition or its APPQUEST node is missing.
        /// </summary>
        public static DalteRia.RowsetTreeDefNode GetAppQuestNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef objDef = GetDefinition(app);
            DalteRia.RowsetTreeDefNode objNode = (null == objDef) ? null : objDef.FindNode("APPQUEST");
            return objNode;
        }

        /// <summary>
        /// Retrieve the rowset APPQUEST
        /// </summary>
        public RCAppQuest rsAppQuest
        {
            get
            {
                // The child rowset getters below read the rowset under the current line. They
                // return null if the node is absent or of another type.
                return this.GetCurrentRowset(RowsetTreeDef.FindNode("APPQUEST")) as RCAppQuest;
            }
        }

        public static DalteRia.RowsetTreeDefNode GetAppQuestTxtNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef objDef = GetDefinition(app);
            DalteRia.RowsetTreeDefNode objNode = (null == objDef) ? null : objDef.FindNode("APPQUESTTXT");
            return objNode;
        }

        /// <summary>
        /// Retrieve the rowset APPQUESTTXT
        /// </summary>
        public RCAppQuestTxt rsAppQuestTxt
        {
            get
            {
                return this.GetCurrentRowset(RowsetTreeDef.FindNode("APPQUESTTXT")) as RCAppQuestTxt;
            }
        }

        /// <summary>
        /// Gets the Form Language Node Definition
        /// </summary>
        /// <param name="app">The application</param>
        /// <returns>The definition</returns>
        public static DalteRia.RowsetTreeDefNode GetFormTxtNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef objDef = GetDefinition(app);
            DalteRia.RowsetTreeDefNode objNode = (null == objDef) ? null : objDef.FindNode("MODGRPTXT");
            return objNode;
        }

        /// <summary>
        /// Gets the Form language rowset
        /// </summary>
        public RCFormTxt rsFormTxt
        {
            get
            {
                return this.GetCurrentRowset(RowsetTreeDef.FindNode("MODGRPTXT")) as RCFormTxt;
            }
        }

        /// <summary>
        /// Gets the AppCtl Node Definition
        /// </summary>
        /// <param name="app">The application</param>
        /// <returns>The definition</returns>
        public static DalteRia.RowsetTreeDefNode GetAppCtlNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef objDef = GetDefinition(app);
            DalteRia.RowsetTreeDefNode objNode = (null == objDef) ? null : objDef.FindNode("APPCTL");
            return objNode;
        }

        /// <summary>
        /// Gets the AppCtl rowset
        /// </summary>
        public RCAppCtl rsAppCtl
        {
            get
            {
                return this.GetCurrentRowset(RowsetTreeDef.FindNode("APPCTL")) as RCAppCtl;
            }
        }

        #endregion Static Members
    }
}
