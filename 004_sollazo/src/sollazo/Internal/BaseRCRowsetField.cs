// ================================================================================================
// GENERATED FILE, DO NOT MODIFY, UNLESS OK TO DELETE AND REGENERATE.
//
// File: InternalClasses.cs
// Namespace root: sollaZo
// Generated on: 11/03/2018 17:02
//
using System;
using DalteRia;

namespace sollazo.Internal
{
  /// <summary>
  /// Base class of the typed rowset "RCRowsetField". Source rowdef: "GRPAPPQUEST".
  /// <para>
  /// WARNING!
  /// For typed classes to be automatically called, they must verify the default constructor signature specified in class TypedInstanceProxy.
  /// </para>
  /// </summary>
	[TypedInstanceClassAttribute("GRPAPPQUEST", 100)]
	public abstract class BaseRCRowsetField : DalteRia.TypedRowsetBase
	{
		/// <summary>
    /// Constructor used by DalteRia framework which instances typed classes using reflection.
    /// </summary>
    /// <param name="pobj">Pointer to the instanced object.</param>
		public BaseRCRowsetField(IntPtr pobj)
		 : base(pobj, new string[] { "QUINDEX", "QUNAME", "TABLENAME", "PROPNAME", "QUSTATERowset", "DISPFLG", "SQLNAME", "LISTSQLNAME", "INPMASK", "OUTMASK", "CDNCMD", "ATTRSVAL", "QUTYPE", "ANSMAXCHR", "ANSMINCHR", "ANSMINVALUE", "ANSNUMDEC", "COLNAME" })
		{
		}
		
		/// <summary>
		/// Gets the definition of the source rowdef "GRPAPPQUEST".
		/// </summary>
		/// <param name="app">Application root of DalteRia framework.</param>
		/// <returns>A DalteRia.RowsetDef object.</returns>
		public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
		{
			return app.RowsetDefs["GRPAPPQUEST"];
		}
		
		/// <summary>
		/// Creates a new row for rowset "RCRowsetField" and automatically appends to the rowset.
		/// </summary>
		/// <param name="app">The application root object.</param>
		/// <returns>Created rowset.</returns>
		public static RCRowsetField Create(DalteRia.Application app)
		{
			return app.RowsetDefs["GRPAPPQUEST"].Rowsets.Create() as RCRowsetField;
		}
		
		/// <summary>
		/// Creates a new row for rowset "RCRowsetField" and automatically appends to the rowset.
		/// </summary>
		/// <param name="app">The application root object.</param>
		/// <param name="type">Changes the behavior of the factory to create the specified type.</param>
		/// <returns>Created rowset.</returns>
		protected static RCRowsetField Create(DalteRia.Application app, Type type)
		{
			// Looked up by name; if the rowdef "GRPAPPQUEST" is not loaded, the indexer result is
			// used below without a check.
			DalteRia.RowsetDef rdef = app.RowsetDefs["GRPAPPQUEST"];
			
			// Changes the default type while creating the typed instance.
			Type oldType;
			// The factory association is shared by the whole application, so the swap below
			// affects every rowset of this rowdef created until it is restored.
			DalteRia.TypedInstanceFactory fac = app.GetObjFactory(typeof(Rowset)) as DalteRia.TypedInstanceFactory;
			oldType = fac.GetTypeAssociateWithRowsetDef(rdef);
			// The requested type is registered only for the duration of the single Create call
			// that follows.
			fac.AddRowsetDef(rdef, type);
			try
			{
				// "as" returns null when the created instance is not an RCRowsetField, for example
				// if the passed type does not derive from it.
				return rdef.Rowsets.Create() as RCRowsetField;
			}
			finally
			{
				// Restoring in finally puts the previous type back even if Create throws, so later
				// creations are not left producing the temporary type.
				fac.AddRowsetDef(rdef, oldType);
			}
		}


		#region Typed accessors for the primary fields of the rowset and for fields in relations and AS names.

		/// <summary>
		/// Each accessor looks the field up by name on every call and casts with "as", so a name
		/// missing from the rowdef or stored with another type yields null rather than an
		/// exception.
		/// </summary>
		public DalteRia.FieldInt fldQUINDEX { get { return Fields["QUINDEX"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldQUNAME { get { return Fields["QUNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldTABLENAME { get { return Fields["TABLENAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldPROPNAME { get { return Fields["PROPNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldInt fldQUSTATERowset { get { return Fields["QUSTATERowset"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldDISPFLG { get { return Fields["DISPFLG"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldSQLNAME { get { return Fields["SQLNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldLISTSQLNAME { get { return Fields["LISTSQLNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldINPMASK { get { return Fields["INPMASK"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldOUTMASK { get { return Fields["OUTMASK"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldCDNCMD { get { return Fields["CDNCMD"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldATTRSVAL { get { return Fields["ATTRSVAL"] as DalteRia.FieldString; } }
		public DalteRia.FieldInt fldQUTYPE { get { return Fields["QUTYPE"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldANSMAXCHR { get { return Fields["ANSMAXCHR"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldANSMINCHR { get { return Fields["ANSMINCHR"] as DalteRia.FieldInt; } }
		public DalteRia.FieldDecimal fldANSMINVALUE { get { return Fields["ANSMINVALUE"] as DalteRia.FieldDecimal; } }
		public DalteRia.FieldInt fldANSNUMDEC { get { return Fields["ANSNUMDEC"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldCOLNAME { get { return Fields["COLNAME"] as DalteRia.FieldString; } }
		#endregion

	}
	
}
