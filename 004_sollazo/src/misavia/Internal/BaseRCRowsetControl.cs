// ----------------------------------------------------------------------------
#region Using clauses

using System;
using DalteRia;

#endregion

namespace misavia.Internal
{
	/// <summary>
	/// Typed wrapper over GRPAPPCTL rows. Most numeric fields, including the ids, positions,
	/// extents, font attributes and colors, are read as FieldDecimal. Only CTLTYPE_RAW, CTLLOCK,
	/// CTLLINK and CTLREPLACEFLD are read as FieldInt.
	/// </summary>
	[TypedInstanceClass("GRPAPPCTL", 100)]
	public abstract class BaseRCRowsetControl : TypedRowsetBase
	{
		/// <summary>
		/// Passes twenty-three field names to the base; each one is read back by exactly one fld
		/// property below.
		/// </summary>
		public BaseRCRowsetControl(IntPtr pobj) : base(pobj, new string[] { "CTLUNIQUEID", "QUNAME", "CTLID", "CTLTYPE_RAW", "CTLCLASS", "CTLCLASSNAME", "CTLTEXT", "CTLLOCK", "CTLLINK", "CTLREPLACEFLD", "CTLPOSX", "CTLPOSY", "CTLEXTX", "CTLEXTY", "CTLFONTHEIGHT", "CTLFONTSTYLE", "CTLFONTCOLOR", "CTLFONTNAME", "CTLBACKCOLOR", "CTLACCKEY", "CTLBITMAP", "CTLINDEX", "CTLNAME" })
		{			
		}

		/// <summary>
		/// Creates a standard rowset from the GRPAPPCTL definition. The as cast gives null if the
		/// factory's type for that definition is not an RCRowsetControl.
		/// </summary>
		public static RCRowsetControl Create(Application app)
		{
			return app.RowsetDefs["GRPAPPCTL"].Rowsets.Create(RowsetType.RowsetType_Standard) as RCRowsetControl;
		}
		
		/// <summary>
		/// Overrides the factory mapping for GRPAPPCTL with type only for the duration of one
		/// creation. The finally block reinstates the previous type even if Create throws.
		/// </summary>
		protected static RCRowsetControl Create(Application app, Type type)
		{
			RowsetDef defRowset = app.RowsetDefs["GRPAPPCTL"];
			Type typeOld;
			TypedInstanceFactory fact = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			typeOld = fact.GetTypeAssociateWithRowsetDef(defRowset);
			fact.AddRowsetDef(defRowset, type);
			Rowset temp;
			try{ temp = defRowset.Rowsets.Create(RowsetType.RowsetType_Standard); }finally{ fact.AddRowsetDef(defRowset, typeOld); }
			return temp as RCRowsetControl;
		}
		
		/// <summary>
		/// Both the unique id and CTLID come through FieldDecimal, not FieldInt, so code expecting
		/// an integer field here gets null from an as cast.
		/// </summary>
		public FieldDecimal fldCTLUNIQUEID
		{
			get { return this.Fields["CTLUNIQUEID"] as FieldDecimal; }
		}
		
		public FieldString fldQUNAME
		{
			get { return this.Fields["QUNAME"] as FieldString; }
		}
		
		public FieldDecimal fldCTLID
		{
			get { return this.Fields["CTLID"] as FieldDecimal; }
		}
		
		/// <summary>
		/// The raw control type is an integer field, unlike the decimal CTLCLASS beside it.
		/// </summary>
		public FieldInt fldCTLTYPE_RAW
		{
			get { return this.Fields["CTLTYPE_RAW"] as FieldInt; }
		}
		
		public FieldDecimal fldCTLCLASS
		{
			get { return this.Fields["CTLCLASS"] as FieldDecimal; }
		}
		
		public FieldString fldCTLCLASSNAME
		{
			get { return this.Fields["CTLCLASSNAME"] as FieldString; }
		}
		
		public FieldString fldCTLTEXT
		{
			get { return this.Fields["CTLTEXT"] as FieldString; }
		}
		
		public FieldInt fldCTLLOCK
		{
			get { return this.Fields["CTLLOCK"] as FieldInt; }
		}
		
		public FieldInt fldCTLLINK
		{
			get { return this.Fields["CTLLINK"] as FieldInt; }
		}
		
		public FieldInt fldCTLREPLACEFLD
		{
			get { return this.Fields["CTLREPLACEFLD"] as FieldInt; }
		}
		
		/// <summary>
		/// Position and extent come as X and Y pairs, each pair made of separate decimal fields.
		/// </summary>
		public FieldDecimal fldCTLPOSX
		{
			get { return this.Fields["CTLPOSX"] as FieldDecimal; }
		}
		
		public FieldDecimal fldCTLPOSY
		{
			get { return this.Fields["CTLPOSY"] as FieldDecimal; }
		}
		
		public FieldDecimal fldCTLEXTX
		{
			get { return this.Fields["CTLEXTX"] as FieldDecimal; }
		}
		
		public FieldDecimal fldCTLEXTY
		{
			get { return this.Fields["CTLEXTY"] as FieldDecimal; }
		}
		
		public FieldDecimal fldCTLFONTHEIGHT
		{
			get { return this.Fields["CTLFONTHEIGHT"] as FieldDecimal; }
		}
		
		public FieldDecimal fldCTLFONTSTYLE
		{
			get { return this.Fields["CTLFONTSTYLE"] as FieldDecimal; }
		}
		
		/// <summary>
		/// Both colors, CTLFONTCOLOR and CTLBACKCOLOR, are decimal fields, like the font height and
		/// style.
		/// </summary>
		public FieldDecimal fldCTLFONTCOLOR
		{
			get { return this.Fields["CTLFONTCOLOR"] as FieldDecimal; }
		}
		
		public FieldString fldCTLFONTNAME
		{
			get { return this.Fields["CTLFONTNAME"] as FieldString; }
		}
		
		public FieldDecimal fldCTLBACKCOLOR
		{
			get { return this.Fields["CTLBACKCOLOR"] as FieldDecimal; }
		}
		
		public FieldDecimal fldCTLACCKEY
		{
			get { return this.Fields["CTLACCKEY"] as FieldDecimal; }
		}
		
		public FieldString fldCTLBITMAP
		{
			get { return this.Fields["CTLBITMAP"] as FieldString; }
		}
		
		public FieldDecimal fldCTLINDEX
		{
			get { return this.Fields["CTLINDEX"] as FieldDecimal; }
		}
		
		public FieldString fldCTLNAME
		{
			get { return this.Fields["CTLNAME"] as FieldString; }
		}
	}
}
