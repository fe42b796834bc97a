/*
 * Wraps a rowset tree built from the "ICSYSTSYST" definition and gives it typed access. The static
 * Create methods add a new tree to that definition's collection. The protected overload can have
 * the tree built as another class by briefly changing the factory's type mapping for the
 * definition. The properties return the root rowset and the current rowset of each named child
 * node, each cast to its generated rowset class. Each accessor looks its node up by name on every
 * read and uses an as cast, so a name or type mismatch gives null.
 */
using System;
using DalteRia;
using DalteRia.Toolkit.Window;
using misavia.BusinessObjets;

namespace misavia.Internal
{
	/// <summary>
	/// Binds this base class to the "ICSYSTSYST" definition with 100; the concrete RepICSYSTSYST
	/// binds the same name with 200.
	/// </summary>
	[TypedInstanceClass("ICSYSTSYST", 100)]
	public abstract class BaseRepICSYSTSYST : StudioTypedRowsetTreeBase
	{
        public BaseRepICSYSTSYST(IntPtr pobj) : base(pobj) { }

        public static misavia.RepICSYSTSYST Create(Application app)
        {
	        // The as cast returns null if the factory built the tree as a class that is neither
	        // RepICSYSTSYST nor derived from it.
	        return app.RowsetTreeDefs["ICSYSTSYST"].RowsetTrees.Add() as misavia.RepICSYSTSYST;
        }

        /// <summary>
        /// Requires the application's RowsetTree factory to be a TypedInstanceFactory. The type
        /// argument must derive from RepICSYSTSYST, or the final cast returns null.
        /// </summary>
        protected static misavia.RepICSYSTSYST Create(Application app, System.Type type)
		{
            RowsetTreeDef def = app.RowsetTreeDefs["ICSYSTSYST"];
            RowsetTree obj;
            DalteRia.TypedInstanceFactory factory = app.GetObjFactory(typeof(RowsetTree)) as DalteRia.TypedInstanceFactory;
            // The current mapping is saved so the definition is left as it was found once this
            // call returns.
            System.Type oldType = factory.GetTypeAssociateWithRowsetTreeDef(def);
            factory.AddRowsetTreeDef(def, type);
            try
            {
                obj = def.RowsetTrees.Add();
            }
            finally
            {
                // This restore runs in finally so that an Add that throws still leaves the
                // definition mapped to its previous class and not to the type argument.
                factory.AddRowsetTreeDef(def, oldType);
            }
            return obj as misavia.RepICSYSTSYST;
		}

				public misavia.RCICSYSTSYST rsICSYSTSYST 
				{
					get {
							// The root rowset holds the tree's single top-level line.
							return this.RootRowset as misavia.RCICSYSTSYST;
						}
				}

				public misavia.RCICSYSTSECTION2 rsICSYSTSECTION2 
				{
					get {
							// Child accessors return the rowset for that node at the tree's
							// current position, so the result follows whichever parent line is
							// current. The accessors below work the same way with their own node
							// names.
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTSECTION2")) as misavia.RCICSYSTSECTION2;
						}
				}

				public misavia.RCICSYSTCOL2 rsICSYSTCOL2 
				{
					get {
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTCOL2")) as misavia.RCICSYSTCOL2;
						}
				}

				public misavia.RCICSYSTQUEST2 rsICSYSTQUEST2 
				{
					get {
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTQUEST2")) as misavia.RCICSYSTQUEST2;
						}
				}

				public misavia.RCICSYSTAPP2 rsICSYSTAPP2 
				{
					get {
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTAPP2")) as misavia.RCICSYSTAPP2;
						}
				}

				public misavia.RCICSYSTAPPTXT rsICSYSTAPPTXT 
				{
					get {
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTAPPTXT")) as misavia.RCICSYSTAPPTXT;
						}
				}

				public misavia.RCICSYSTMODULE2 rsICSYSTMODULE2 
				{
					get {
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTMODULE2")) as misavia.RCICSYSTMODULE2;
						}
				}

				public misavia.RCICSYSTTABLE2 rsICSYSTTABLE2 
				{
					get {
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTTABLE2")) as misavia.RCICSYSTTABLE2;
						}
				}

				public misavia.RCICSYSTTABLECOL rsICSYSTTABLECOL 
				{
					get {
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTTABLECOL")) as misavia.RCICSYSTTABLECOL;
						}
				}

				public misavia.RCICSYSTTABLEIND rsICSYSTTABLEIND 
				{
					get {
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTTABLEIND")) as misavia.RCICSYSTTABLEIND;
						}
				}

				public misavia.RCICSYSTTABLEINDCO rsICSYSTTABLEINDCO 
				{
					get {
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTTABLEINDCO")) as misavia.RCICSYSTTABLEINDCO;
						}
				}

				public misavia.RCICMODCARD2 rsICMODCARD2 
				{
					get {
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("ICMODCARD2")) as misavia.RCICMODCARD2;
						}
				}

				public misavia.RCICMODCARDGRP rsICMODCARDGRP 
				{
					get {
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("ICMODCARDGRP")) as misavia.RCICMODCARDGRP;
						}
				}

				public misavia.RCICAPPGROUP rsICAPPGROUP 
				{
					get {
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("ICAPPGROUP")) as misavia.RCICAPPGROUP;
						}
				}

				public misavia.RCICAPPQUEST rsICAPPQUEST 
				{
					get {
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("ICAPPQUEST")) as misavia.RCICAPPQUEST;
						}
				}
	}
}
