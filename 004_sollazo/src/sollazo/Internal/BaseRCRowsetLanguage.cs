// ================================================================================================
// GENERATED FILE, DO NOT MODIFY, UNLESS OK TO DELETE AND REGENERATE.
//
// File: BaseRCRowsetLanguage.cs
// Namespace root: sollaZo
// Generated on: 11/03/2018 17:02
//
using System;
using DalteRia;

namespace sollazo.Internal
{
  /// <summary>
  /// Base class of the typed rowset "RCRowsetLanguage". Source rowdef: "GRPMODGRPTXT".
  /// <para>
  /// WARNING!
  /// For typed classes to be automatically called, they must verify the default constructor signature specified in class TypedInstanceProxy.
  /// </para>
  /// </summary>
	[TypedInstanceClassAttribute("GRPMODGRPTXT", 100)]
	public abstract class BaseRCRowsetLanguage : DalteRia.TypedRowsetBase
	{
		/// <summary>
    /// Constructor used by DalteRia framework which instances typed classes using reflection.
    /// </summary>
    /// <param name="pobj">Pointer to the instanced object.</param>
		public BaseRCRowsetLanguage(IntPtr pobj)
		 : base(pobj, new string[] { "LANGUE", "GRPHELP" })
		{
		}
		
		/// <summary>
		/// Gets the definition of the source rowdef "GRPMODGRPTXT".
		/// </summary>
		/// <param name="app">Application root of DalteRia framework.</param>
		/// <returns>A DalteRia.RowsetDef object.</returns>
		public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
		{
			return app.RowsetDefs["GRPMODGRPTXT"];
		}
		
		/// <summary>
		/// Creates a new row for rowset "RCRowsetLanguage" and automatically appends to the rowset.
		/// </summary>
		/// <param name="app">The application root object.</param>
		/// <returns>Created rowset.</returns>
		public static RCRowsetLanguage Create(DalteRia.Application app)
		{
			return app.RowsetDefs["GRPMODGRPTXT"].Rowsets.Create() as RCRowsetLanguage;
		}
		
		/// <summary>
		/// Creates a new row for rowset "RCRowsetLanguage" and automatically appends to the rowset.
		/// </summary>
		/// <param name="app">The application root object.</param>
		/// <param name="type">Changes the behavior of the factory to create the specified type.</param>
		/// <returns>Created rowset.</returns>
		protected static RCRowsetLanguage Create(DalteRia.Application app, Type type)
		{
			// The rowdef "GRPMODGRPTXT" is looked up by name and used without a null check.
			DalteRia.RowsetDef rdef = app.RowsetDefs["GRPMODGRPTXT"];
			
			// Changes the default type while creating the typed instance.
			Type oldType;
			// The factory association is application-wide; the temporary type applies to all
			// creations of this rowdef until restored.
			DalteRia.TypedInstanceFactory fac = app.GetObjFactory(typeof(Rowset)) as DalteRia.TypedInstanceFactory;
			oldType = fac.GetTypeAssociateWithRowsetDef(rdef);
			fac.AddRowsetDef(rdef, type);
			try
			{
				return rdef.Rowsets.Create() as RCRowsetLanguage;
			}
			finally
			{
				// Restored in finally so a failing Create does not leave the temporary type
				// registered.
				fac.AddRowsetDef(rdef, oldType);
			}
		}


		#region Typed accessors for the primary fields of the rowset and for fields in relations and AS names.

		/// <summary>
		/// Name lookup cast with "as": null if the field is absent or of another type.
		/// </summary>
		public DalteRia.FieldInt fldLANGUE { get { return Fields["LANGUE"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldGRPHELP { get { return Fields["GRPHELP"] as DalteRia.FieldString; } }
		#endregion

	}
	
}
