/*
 * Typed view of SYSTACTIONTXT rows with an int LANGUE and four string fields, each property
 * fetching its field by name and casting it. Create builds an instance rowset for the registered
 * type. The protected overload registers the given type with the typed instance factory for one
 * creation only, and restores the previous type in a finally block even when creation throws.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
	[TypedInstanceClass("SYSTACTIONTXT", 100)]
	public abstract class BaseRCActionLanguage : TypedRowsetBase
	{
		public BaseRCActionLanguage (IntPtr pobj) : base (pobj, new string[] {"LANGUE", "TOOLTIPTEXT", "STATUSBARTEXT", "BUTTONTEXT", "ACTIONFULLHELP"})
		{
		}

		public static RCActionLanguage Create (DalteRia.Application app)
		{
			return app.RowsetDefs["SYSTACTIONTXT"].Rowsets.Create(RowsetType.Instance) as RCActionLanguage;
		}
		protected static RCActionLanguage Create(DalteRia.Application app, Type type)
		{
            RowsetDef rsDef = app.RowsetDefs["SYSTACTIONTXT"];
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

			// Null when the created rowset is not an RCActionLanguage, for example when the given
			// type does not derive from it.
			return newRowset as RCActionLanguage;
		}

		public DalteRia.FieldInt fldLANGUE { get {return Fields["LANGUE"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldTOOLTIPTEXT { get {return Fields["TOOLTIPTEXT"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldSTATUSBARTEXT { get {return Fields["STATUSBARTEXT"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldBUTTONTEXT { get {return Fields["BUTTONTEXT"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldACTIONFULLHELP { get {return Fields["ACTIONFULLHELP"] as DalteRia.FieldString; } }
	}
}
