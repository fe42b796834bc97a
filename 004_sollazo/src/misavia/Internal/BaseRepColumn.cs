using System;
using DalteRia;

namespace misavia.Internal
{
    /// <summary>
    /// Description résumée de RepColumn.
    /// </summary>
    [TypedInstanceClassAttribute("COLUMN", 100)]
    public abstract class BaseRepColumn : BusinessObjets.StudioTypedRowsetTreeBase
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="pobj">pointeur objet</param>
        public BaseRepColumn(IntPtr pobj): base(pobj)
        {
        }

        /// <summary>
        /// Crée un rowset tree instancié avec le code spécifique.
        /// </summary>
        /// <param name="app">Application Rep/MisaVia</param>
        /// <returns>Retourn le rowset tree.</returns>
        public static RepColumn Create(Application app)
        {
            return app.RowsetTreeDefs["COLUMN"].RowsetTrees.Add() as RepColumn;
        }

        /// <summary>
        /// Crée un rowset tree instancié avec le code spécifique.
        /// </summary>
        /// <param name="app">Application Rep/MisaVia</param>
        /// <param name="type">Type Studio spécifique</param>
        /// <returns>Retourn le rowset tree.</returns>
        protected static RepColumn Create(Application app, System.Type type)
        {
            RowsetTree rsTree;
            RowsetTreeDef rsTreeDef = app.RowsetTreeDefs["COLUMN"];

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
                // Restored in finally so a failed Add leaves the factory unchanged for other
                // callers.
                tif.AddRowsetTreeDef(rsTreeDef, aExisting); // restore
            }

            return rsTree as RepColumn;
        }

        /// <summary>
        /// Accès au rowset racine qui a était typé par le code spécifique.
        /// </summary>
        public RCColumn rsColumn
        {
            get { return this.RootRowset as RCColumn; }
        }
    }
}
