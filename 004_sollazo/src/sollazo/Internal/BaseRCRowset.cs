// ================================================================================================
// GENERATED FILE, DO NOT MODIFY, UNLESS OK TO DELETE AND REGENERATE.
//
// File: BaseRCRowset.cs
// Namespace root: sollaZo
// Generated on: 11/03/2018 17:02
//
using System;
using DalteRia;

namespace sollazo.Internal
{
  /// <summary>
  /// Base class of the typed rowset "RCRowset". Source rowdef: "GRPMODGRP".
  /// <para>
  /// WARNING!
  /// For typed classes to be automatically called, they must verify the default constructor signature specified in class TypedInstanceProxy.
  /// </para>
  /// </summary>
	[TypedInstanceClassAttribute("GRPMODGRP", 100)]
	public abstract class BaseRCRowset : DalteRia.TypedRowsetBase
	{
		/// <summary>
    /// Constructor used by DalteRia framework which instances typed classes using reflection.
    /// </summary>
    /// <param name="pobj">Pointer to the instanced object.</param>
		public BaseRCRowset(IntPtr pobj)
		 : base(pobj, new string[] { "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "GRPNAME", "GRPNAMECASE", "GRPSDESC", "TABLENAME", "ATTRSVAL", "GRPDESC", "DEFINEDLANGLIST", "CLASSNAME", "DMLCMD" })
		{
		}
		
		/// <summary>
		/// Gets the definition of the source rowdef "GRPMODGRP".
		/// </summary>
		/// <param name="app">Application root of DalteRia framework.</param>
		/// <returns>A DalteRia.RowsetDef object.</returns>
		public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
		{
			return app.RowsetDefs["GRPMODGRP"];
		}
		
		/// <summary>
		/// Creates a new row for rowset "RCRowset" and automatically appends to the rowset.
		/// </summary>
		/// <param name="app">The application root object.</param>
		/// <returns>Created rowset.</returns>
		public static RCRowset Create(DalteRia.Application app)
		{
			return app.RowsetDefs["GRPMODGRP"].Rowsets.Create() as RCRowset;
		}
		
		/// <summary>
		/// Creates a new row for rowset "RCRowset" and automatically appends to the rowset.
		/// </summary>
		/// <param name="app">The application root object.</param>
		/// <param name="type">Changes the behavior of the factory to create the specified type.</param>
		/// <returns>Created rowset.</returns>
		protected static RCRowset Create(DalteRia.Application app, Type type)
		{
			// The rowdef "GRPMODGRP" is looked up by name and used without a null check.
			DalteRia.RowsetDef rdef = app.RowsetDefs["GRPMODGRP"];
			
			// Changes the default type while creating the typed instance.
			Type oldType;
			// The swap below changes the application-wide type for this rowdef until the finally
			// block restores it.
			DalteRia.TypedInstanceFactory fac = app.GetObjFactory(typeof(Rowset)) as DalteRia.TypedInstanceFactory;
			oldType = fac.GetTypeAssociateWithRowsetDef(rdef);
			fac.AddRowsetDef(rdef, type);
			try
			{
				return rdef.Rowsets.Create() as RCRowset;
			}
			finally
			{
				// Runs whether or not Create throws, so the previous type is always put back.
				fac.AddRowsetDef(rdef, oldType);
			}
		}


		#region Typed accessors for the primary fields of the rowset and for fields in relations and AS names.

		/// <summary>
		/// Each accessor looks up by name and casts with "as", returning null for a missing or
		/// differently typed field.
		/// </summary>
		public DalteRia.FieldString fldAPPSYSTNAME { get { return Fields["APPSYSTNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldSECTFULLPATH { get { return Fields["SECTFULLPATH"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldMODNAME { get { return Fields["MODNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldGRPNAME { get { return Fields["GRPNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldGRPNAMECASE { get { return Fields["GRPNAMECASE"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldGRPSDESC { get { return Fields["GRPSDESC"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldTABLENAME { get { return Fields["TABLENAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldATTRSVAL { get { return Fields["ATTRSVAL"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldGRPDESC { get { return Fields["GRPDESC"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldDEFINEDLANGLIST { get { return Fields["DEFINEDLANGLIST"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldCLASSNAME { get { return Fields["CLASSNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldDMLCMD { get { return Fields["DMLCMD"] as DalteRia.FieldString; } }
		#endregion

	}
	
}
