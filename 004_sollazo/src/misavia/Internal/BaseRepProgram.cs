/*
 * Typed base wrapper for "PROGRAM" rowset trees. It creates new trees and exposes the program root
 * rowset plus two child rowsets: language texts from node "SYSTAPPTXT" and module links from node
 * "SYSTMODULELST". The protected Create swaps the factory's class for the definition only for the
 * duration of Add.
 */
using System;
using DalteRia;
using DalteRia.Toolkit.Window;
using misavia.BusinessObjets;

namespace misavia.Internal
{
	[TypedInstanceClass("PROGRAM", 100)]
	public abstract class BaseRepProgram : StudioTypedRowsetTreeBase
	{
        public BaseRepProgram(IntPtr pobj) : base(pobj) { }

        public static misavia.RepProgram Create(Application app)
        {
	        return app.RowsetTreeDefs["PROGRAM"].RowsetTrees.Add() as misavia.RepProgram;
        }

        protected static misavia.RepProgram Create(Application app, System.Type type)
		{
            // The type argument should derive from RepProgram, otherwise the returned cast is
            // null.
            RowsetTreeDef def = app.RowsetTreeDefs["PROGRAM"];
            RowsetTree obj;
            DalteRia.TypedInstanceFactory factory = app.GetObjFactory(typeof(RowsetTree)) as DalteRia.TypedInstanceFactory;
            System.Type oldType = factory.GetTypeAssociateWithRowsetTreeDef(def);
            factory.AddRowsetTreeDef(def, type);
            try
            {
                obj = def.RowsetTrees.Add();
            }
            finally
            {
                // The saved mapping is restored even on failure, so later trees of this definition
                // are built with their usual class.
                factory.AddRowsetTreeDef(def, oldType);
            }
            return obj as misavia.RepProgram;
		}

				public misavia.RCProgram rsProgram 
				{
					get {
							return this.RootRowset as misavia.RCProgram;
						}
				}

				public misavia.RCProgramLanguage rsProgramLanguage 
				{
					get {
							// Returns the current rowset of that node under the current root line,
							// cast to RCProgramLanguage.
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTAPPTXT")) as misavia.RCProgramLanguage;
						}
				}

				public misavia.RCProgramModule rsProgramModule 
				{
					get {
							// The node name "SYSTMODULELST" must match the tree definition, or
							// this accessor returns null.
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTMODULELST")) as misavia.RCProgramModule;
						}
				}
	}
}
