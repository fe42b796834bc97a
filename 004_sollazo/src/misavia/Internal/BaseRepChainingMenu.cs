using System;
using DalteRia;

namespace misavia.Internal
{
    /// <summary>
    /// Description résumée de RepChainingMenu.
    /// </summary>
    [TypedInstanceClassAttribute("CHAINING", 100)]
    public abstract class BaseRepChainingMenu : BusinessObjets.StudioTypedRowsetTreeBase
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="pobj">pointeur objet</param>
        public BaseRepChainingMenu(IntPtr pobj) : base(pobj)
        {
        }

        /// <summary>
        /// Crée un rowset tree instancié avec le code spécifique.
        /// </summary>
        /// <param name="app">Application Rep/MisaVia</param>
        /// <returns>Retourn le rowset tree.</returns>
        public static RepChainingMenu Create(Application app) 
        {
            return app.RowsetTreeDefs["CHAINING"].RowsetTrees.Add() as RepChainingMenu;
        }

        /// <summary>
        /// Crée un rowset tree instancié avec le code spécifique.
        /// </summary>
        /// <param name="app">Application Rep/MisaVia</param>
        /// <param name="type">Type Studio spécifique</param>
        /// <returns>Retourn le rowset tree.</returns>
        protected static RepChainingMenu Create(Application app, System.Type type)
        {
            RowsetTree rsTree;
            RowsetTreeDef rsTreeDef = app.RowsetTreeDefs["CHAINING"];

            System.Type aExisting;
            TypedInstanceFactory tif = (app.GetObjFactory(typeof(RowsetTree)) as TypedInstanceFactory);

            aExisting = tif.GetTypeAssociateWithRowsetTreeDef(rsTreeDef); // save
            tif.AddRowsetTreeDef(rsTreeDef, type);

            try
            {
                rsTree = rsTreeDef.RowsetTrees.Add();
            }
            finally
            {
                tif.AddRowsetTreeDef(rsTreeDef, aExisting); // restore
            }
            
            // Null when the chosen type does not derive from RepChainingMenu.
            return rsTree as RepChainingMenu;
        }

        /// <summary>
        /// Accès au rowset racine qui a était typé par le code spécifique.
        /// </summary>
        public RCChainingMenu rsChainingMenu 
        {
            get { return this.RootRowset as RCChainingMenu; }
        }

        /// <summary>
        /// Retourn le rowset des langues typé par le framework.
        /// </summary>
        public RCChainingMenuLanguage rsChainingMenuLanguage
        {
            get { return GetCurrentRowset(RowsetTreeDef.FindNode("SYSTMENULISTTXT"))  as RCChainingMenuLanguage; }                
        }
    }
}
