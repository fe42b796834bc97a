/*
 * Typed view of APPQUEST rows with eleven fields: QUINDEX, QUSTATE and DISPFLG are ints and the
 * other eight are strings. Each getter casts by name and yields null on a type mismatch. The
 * public Create returns an instance rowset of the registered class. The protected one temporarily
 * registers a different type with the typed instance factory and restores the old one afterwards.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
	[TypedInstanceClass("APPQUEST", 100)]
	public abstract class BaseRCAppQuest : TypedRowsetBase
	{
		public BaseRCAppQuest (IntPtr pobj) : base (pobj, new string[] {"QUINDEX", "QUNAME", "TABLENAME", "QUSTATE", "DISPFLG", "SQLNAME", "LISTSQLNAME", "INPMASK", "OUTMASK", "CDNCMD", "ATTRSVAL"})
		{
		}

		public static RCAppQuest Create (DalteRia.Application app)
		{
			// Null if the factory builds some other class for APPQUEST.
			return app.RowsetDefs["APPQUEST"].Rowsets.Create(RowsetType.Instance) as RCAppQuest;
		}
		protected static RCAppQuest Create(DalteRia.Application app, Type type)
		{
            RowsetDef rsDef = app.RowsetDefs["APPQUEST"];
            // Captured before the overwrite; the finally block puts it back so only this call sees
            // the temporary type.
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

			// Null when the given type is not RCAppQuest or a subclass.
			return newRowset as RCAppQuest;
		}

		public DalteRia.FieldInt fldQUINDEX { get {return Fields["QUINDEX"] as DalteRia.FieldInt; } }
		/// <summary>
		/// QUNAME is also a field name in APPCTL.
		/// </summary>
		public DalteRia.FieldString fldQUNAME { get {return Fields["QUNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldTABLENAME { get {return Fields["TABLENAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldInt fldQUSTATE { get {return Fields["QUSTATE"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldDISPFLG { get {return Fields["DISPFLG"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldSQLNAME { get {return Fields["SQLNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldLISTSQLNAME { get {return Fields["LISTSQLNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldINPMASK { get {return Fields["INPMASK"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldOUTMASK { get {return Fields["OUTMASK"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldCDNCMD { get {return Fields["CDNCMD"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldATTRSVAL { get {return Fields["ATTRSVAL"] as DalteRia.FieldString; } }
	}
}
