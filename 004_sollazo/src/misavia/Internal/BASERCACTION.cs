/*
 * Wraps rows of the SYSTACTION rowset definition as a typed rowset. The constructor hands the base
 * the eleven field names, and each property fetches one field by name and casts it to its string
 * or int field type. The public Create asks the application for a new instance rowset of that
 * definition and casts it to RCAction. The protected Create does the same for a caller-chosen
 * type: it swaps the typed instance factory's type for this definition, creates the rowset, then
 * puts the old type back.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
	[TypedInstanceClass("SYSTACTION", 100)]
	public abstract class BaseRCAction : TypedRowsetBase
	{
		public BaseRCAction (IntPtr pobj) : base (pobj, new string[] {"APPSYSTNAME", "SECTFULLPATH", "MODNAME", "ACTIONNAME", "ACTIONFULLNAME", "ACTIONCAT", "ACTIONSTATE", "ACTIONALIVE", "DEFINEDLANGLIST", "ACTIONID", "ACTIONNOTES"})
		{
		}

		public static RCAction Create (DalteRia.Application app)
		{
			return app.RowsetDefs["SYSTACTION"].Rowsets.Create(RowsetType.Instance) as RCAction;
		}
		protected static RCAction Create(DalteRia.Application app, Type type)
		{
            RowsetDef rsDef = app.RowsetDefs["SYSTACTION"];
            // Read before the overwrite so the finally block can restore it; without that, every
            // later SYSTACTION rowset would be built as the temporary type.
            Type saveType = (app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory).
                GetTypeAssociateWithRowsetDef(rsDef);

            (app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory).AddRowsetDef(rsDef, type);
            DalteRia.Rowset newRowset;
            try
            {
                newRowset = rsDef.Rowsets.Create(DalteRia.RowsetType.Instance);
            }
            finally
            {
                (app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory).AddRowsetDef(rsDef, saveType);
            }

			// Null when the given type is not RCAction or derived from it.
			return newRowset as RCAction;
		}

		public DalteRia.FieldString fldAPPSYSTNAME { get {return Fields["APPSYSTNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldSECTFULLPATH { get {return Fields["SECTFULLPATH"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldMODNAME { get {return Fields["MODNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldACTIONNAME { get {return Fields["ACTIONNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldACTIONFULLNAME { get {return Fields["ACTIONFULLNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldInt fldACTIONCAT { get {return Fields["ACTIONCAT"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldACTIONSTATE { get {return Fields["ACTIONSTATE"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldACTIONALIVE { get {return Fields["ACTIONALIVE"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldDEFINEDLANGLIST { get {return Fields["DEFINEDLANGLIST"] as DalteRia.FieldString; } }
		public DalteRia.FieldInt fldACTIONID { get {return Fields["ACTIONID"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldACTIONNOTES { get {return Fields["ACTIONNOTES"] as DalteRia.FieldString; } }
	}
}
