/*
 * Typed view of APPCTL rows with twenty-three fields, all named with a CTL prefix except QUNAME.
 * The properties fetch fields by name and cast them, and return null when the definition gives a
 * field another type. The protected Create makes the given type the factory's choice for APPCTL
 * just long enough to create one instance rowset, then restores the earlier choice.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
	[TypedInstanceClass("APPCTL", 100)]
	public abstract class BaseRCAppCtl : TypedRowsetBase
	{
		/// <summary>
		/// Each property below looks its field up by name, so a field added to this list also needs
		/// its own accessor before it can be reached in typed form.
		/// </summary>
		public BaseRCAppCtl (IntPtr pobj) : base (pobj, new string[] {"CTLUNIQUEID", "QUNAME", "CTLID", "CTLTYPE_RAW", "CTLCLASS", "CTLCLASSNAME", "CTLTEXT", "CTLLOCK", "CTLLINK", "CTLREPLACEFLD", "CTLPOSX", "CTLPOSY", "CTLEXTX", "CTLEXTY", "CTLFONTHEIGHT", "CTLFONTSTYLE", "CTLFONTCOLOR", "CTLFONTNAME", "CTLBACKCOLOR", "CTLACCKEY", "CTLBITMAP", "CTLINDEX", "CTLNAME"})
		{
		}

		public static RCAppCtl Create (DalteRia.Application app)
		{
			return app.RowsetDefs["APPCTL"].Rowsets.Create(RowsetType.Instance) as RCAppCtl;
		}
		protected static RCAppCtl Create(DalteRia.Application app, Type type)
		{
            RowsetDef rsDef = app.RowsetDefs["APPCTL"];
            // Saved so the finally block can put back the factory's previous type for APPCTL.
            Type saveType = (app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory).
                GetTypeAssociateWithRowsetDef(rsDef);

            (app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory).AddRowsetDef(rsDef, type);
            DalteRia.Rowset newRowset;
            try
            {
                // If this throws, the finally block still restores the mapping and the exception
                // propagates with newRowset unassigned.
                newRowset = rsDef.Rowsets.Create(DalteRia.RowsetType.Instance);
            }
            finally
            {
                (app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory).AddRowsetDef(rsDef, saveType);
            }

			// Null when type does not derive from RCAppCtl.
			return newRowset as RCAppCtl;
		}

		/// <summary>
		/// Thirteen of the fields are FieldDecimal, six are FieldString and four are FieldInt; a
		/// getter whose cast does not match the definition's field type returns null.
		/// </summary>
		public DalteRia.FieldDecimal fldCTLUNIQUEID { get {return Fields["CTLUNIQUEID"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldString fldQUNAME { get {return Fields["QUNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldDecimal fldCTLID { get {return Fields["CTLID"] as DalteRia.FieldDecimal; } }
		/// <summary>
		/// One of the four int fields, along with CTLLOCK, CTLLINK and CTLREPLACEFLD.
		/// </summary>
		public DalteRia.FieldInt fldCTLTYPE_RAW { get {return Fields["CTLTYPE_RAW"] as DalteRia.FieldInt; } }
		public DalteRia.FieldDecimal fldCTLCLASS { get {return Fields["CTLCLASS"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldString fldCTLCLASSNAME { get {return Fields["CTLCLASSNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldCTLTEXT { get {return Fields["CTLTEXT"] as DalteRia.FieldString; } }
		public DalteRia.FieldInt fldCTLLOCK { get {return Fields["CTLLOCK"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldCTLLINK { get {return Fields["CTLLINK"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldCTLREPLACEFLD { get {return Fields["CTLREPLACEFLD"] as DalteRia.FieldInt; } }
		public DalteRia.FieldDecimal fldCTLPOSX { get {return Fields["CTLPOSX"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldDecimal fldCTLPOSY { get {return Fields["CTLPOSY"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldDecimal fldCTLEXTX { get {return Fields["CTLEXTX"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldDecimal fldCTLEXTY { get {return Fields["CTLEXTY"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldDecimal fldCTLFONTHEIGHT { get {return Fields["CTLFONTHEIGHT"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldDecimal fldCTLFONTSTYLE { get {return Fields["CTLFONTSTYLE"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldDecimal fldCTLFONTCOLOR { get {return Fields["CTLFONTCOLOR"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldString fldCTLFONTNAME { get {return Fields["CTLFONTNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldDecimal fldCTLBACKCOLOR { get {return Fields["CTLBACKCOLOR"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldDecimal fldCTLACCKEY { get {return Fields["CTLACCKEY"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldString fldCTLBITMAP { get {return Fields["CTLBITMAP"] as DalteRia.FieldString; } }
		public DalteRia.FieldDecimal fldCTLINDEX { get {return Fields["CTLINDEX"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldString fldCTLNAME { get {return Fields["CTLNAME"] as DalteRia.FieldString; } }
	}
}
