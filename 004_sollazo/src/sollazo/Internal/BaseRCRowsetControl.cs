// ================================================================================================
// GENERATED FILE, DO NOT MODIFY, UNLESS OK TO DELETE AND REGENERATE.
//
// File: BaseRCRowsetControl.cs
// Namespace root: sollaZo
// Generated on: 11/03/2018 17:02
//
using System;
using DalteRia;

namespace sollazo.Internal
{
  /// <summary>
  /// Base class of the typed rowset "RCRowsetControl". Source rowdef: "GRPAPPCTL".
  /// <para>
  /// WARNING!
  /// For typed classes to be automatically called, they must verify the default constructor signature specified in class TypedInstanceProxy.
  /// </para>
  /// </summary>
	[TypedInstanceClassAttribute("GRPAPPCTL", 100)]
	public abstract class BaseRCRowsetControl : DalteRia.TypedRowsetBase
	{
		/// <summary>
    /// Constructor used by DalteRia framework which instances typed classes using reflection.
    /// </summary>
    /// <param name="pobj">Pointer to the instanced object.</param>
		public BaseRCRowsetControl(IntPtr pobj)
		 : base(pobj, new string[] { "CTLUNIQUEID", "QUNAME", "CTLID", "CTLTYPE_RAW", "CTLCLASS", "CTLCLASSNAME", "CTLTEXT", "CTLLOCK", "CTLLINK", "CTLREPLACEFLD", "CTLPOSX", "CTLPOSY", "CTLEXTX", "CTLEXTY", "CTLFONTHEIGHT", "CTLFONTSTYLE", "CTLFONTCOLOR", "CTLFONTNAME", "CTLBACKCOLOR", "CTLACCKEY", "CTLBITMAP", "CTLINDEX", "CTLNAME" })
		{
		}
		
		/// <summary>
		/// Gets the definition of the source rowdef "GRPAPPCTL".
		/// </summary>
		/// <param name="app">Application root of DalteRia framework.</param>
		/// <returns>A DalteRia.RowsetDef object.</returns>
		public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
		{
			return app.RowsetDefs["GRPAPPCTL"];
		}
		
		/// <summary>
		/// Creates a new row for rowset "RCRowsetControl" and automatically appends to the rowset.
		/// </summary>
		/// <param name="app">The application root object.</param>
		/// <returns>Created rowset.</returns>
		public static RCRowsetControl Create(DalteRia.Application app)
		{
			return app.RowsetDefs["GRPAPPCTL"].Rowsets.Create() as RCRowsetControl;
		}
		
		/// <summary>
		/// Creates a new row for rowset "RCRowsetControl" and automatically appends to the rowset.
		/// </summary>
		/// <param name="app">The application root object.</param>
		/// <param name="type">Changes the behavior of the factory to create the specified type.</param>
		/// <returns>Created rowset.</returns>
		protected static RCRowsetControl Create(DalteRia.Application app, Type type)
		{
			// The rowdef "GRPAPPCTL" is looked up by name and used without a null check.
			DalteRia.RowsetDef rdef = app.RowsetDefs["GRPAPPCTL"];
			
			// Changes the default type while creating the typed instance.
			Type oldType;
			// The type association lives on the application-wide factory, so every rowset of this
			// rowdef created during the swap gets the temporary type.
			DalteRia.TypedInstanceFactory fac = app.GetObjFactory(typeof(Rowset)) as DalteRia.TypedInstanceFactory;
			oldType = fac.GetTypeAssociateWithRowsetDef(rdef);
			fac.AddRowsetDef(rdef, type);
			try
			{
				// Yields null if the created instance does not derive from RCRowsetControl.
				return rdef.Rowsets.Create() as RCRowsetControl;
			}
			finally
			{
				// The finally block restores the previous association even when Create throws.
				fac.AddRowsetDef(rdef, oldType);
			}
		}


		#region Typed accessors for the primary fields of the rowset and for fields in relations and AS names.

		/// <summary>
		/// Accessors look up by name and cast with "as", so a missing field or a field of another
		/// type gives null.
		/// </summary>
		public DalteRia.FieldDecimal fldCTLUNIQUEID { get { return Fields["CTLUNIQUEID"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldString fldQUNAME { get { return Fields["QUNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldDecimal fldCTLID { get { return Fields["CTLID"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldInt fldCTLTYPE_RAW { get { return Fields["CTLTYPE_RAW"] as DalteRia.FieldInt; } }
		public DalteRia.FieldDecimal fldCTLCLASS { get { return Fields["CTLCLASS"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldString fldCTLCLASSNAME { get { return Fields["CTLCLASSNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldCTLTEXT { get { return Fields["CTLTEXT"] as DalteRia.FieldString; } }
		public DalteRia.FieldInt fldCTLLOCK { get { return Fields["CTLLOCK"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldCTLLINK { get { return Fields["CTLLINK"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldCTLREPLACEFLD { get { return Fields["CTLREPLACEFLD"] as DalteRia.FieldInt; } }
		public DalteRia.FieldDecimal fldCTLPOSX { get { return Fields["CTLPOSX"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldDecimal fldCTLPOSY { get { return Fields["CTLPOSY"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldDecimal fldCTLEXTX { get { return Fields["CTLEXTX"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldDecimal fldCTLEXTY { get { return Fields["CTLEXTY"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldDecimal fldCTLFONTHEIGHT { get { return Fields["CTLFONTHEIGHT"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldDecimal fldCTLFONTSTYLE { get { return Fields["CTLFONTSTYLE"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldDecimal fldCTLFONTCOLOR { get { return Fields["CTLFONTCOLOR"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldString fldCTLFONTNAME { get { return Fields["CTLFONTNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldDecimal fldCTLBACKCOLOR { get { return Fields["CTLBACKCOLOR"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldDecimal fldCTLACCKEY { get { return Fields["CTLACCKEY"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldString fldCTLBITMAP { get { return Fields["CTLBITMAP"] as DalteRia.FieldString; } }
		public DalteRia.FieldDecimal fldCTLINDEX { get { return Fields["CTLINDEX"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldString fldCTLNAME { get { return Fields["CTLNAME"] as DalteRia.FieldString; } }
		#endregion

	}
	
}
