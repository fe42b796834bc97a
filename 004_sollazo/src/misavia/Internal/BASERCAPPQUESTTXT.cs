/*
 * Typed view of APPQUESTTXT rows with eleven fields: QUDESC, ANSDEFAULT and QUHELP are strings,
 * and the other eight, LANGUE among them, are ints. Getters cast by name and return null on a type
 * mismatch. Create builds an instance rowset of the registered class. The protected overload swaps
 * in another type for one creation and restores the prior type in a finally block.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
	[TypedInstanceClass("APPQUESTTXT", 100)]
	public abstract class BaseRCAppQuestTxt : TypedRowsetBase
	{
		public BaseRCAppQuestTxt (IntPtr pobj) : base (pobj, new string[] {"LANGUE", "QUDESC", "ANSMAXDISPCHR", "QUATTR", "ANSATTR", "QUPOSX", "QUPOSY", "ANSPOSX", "ANSPOSY", "ANSDEFAULT", "QUHELP"})
		{
		}

		public static RCAppQuestTxt Create (DalteRia.Application app)
		{
			return app.RowsetDefs["APPQUESTTXT"].Rowsets.Create(RowsetType.Instance) as RCAppQuestTxt;
		}
		protected static RCAppQuestTxt Create(DalteRia.Application app, Type type)
		{
            RowsetDef rsDef = app.RowsetDefs["APPQUESTTXT"];
            // Read first so the registration can be restored whether or not creation succeeds.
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

			// Null when the given type does not derive from RCAppQuestTxt.
			return newRowset as RCAppQuestTxt;
		}

		public DalteRia.FieldInt fldLANGUE { get {return Fields["LANGUE"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldQUDESC { get {return Fields["QUDESC"] as DalteRia.FieldString; } }
		public DalteRia.FieldInt fldANSMAXDISPCHR { get {return Fields["ANSMAXDISPCHR"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldQUATTR { get {return Fields["QUATTR"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldANSATTR { get {return Fields["ANSATTR"] as DalteRia.FieldInt; } }
		/// <summary>
		/// QUPOSX, QUPOSY, ANSPOSX and ANSPOSY are ints here, while APPCTL keeps its CTLPOSX-style
		/// fields as decimals.
		/// </summary>
		public DalteRia.FieldInt fldQUPOSX { get {return Fields["QUPOSX"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldQUPOSY { get {return Fields["QUPOSY"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldANSPOSX { get {return Fields["ANSPOSX"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldANSPOSY { get {return Fields["ANSPOSY"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldANSDEFAULT { get {return Fields["ANSDEFAULT"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldQUHELP { get {return Fields["QUHELP"] as DalteRia.FieldString; } }
	}
}
