/*
 * Typed access to MacroParameter rowsets: four string fields and two integer fields, QUINDEX and
 * QUSTATE_MACRO_ARG. The static helpers look the definition up by name and create rowsets of it,
 * optionally with another type mapped in for one creation. The properties read fields by name.
 */
using System;
using DalteRia;

namespace sollazo.Internal
{
	#region class BaseRCMacroParameter

	[TypedInstanceClass("MacroParameter", 100)]
	public abstract class BaseRCMacroParameter : TypedRowsetBase
	{
		#region Constructor

		public BaseRCMacroParameter(IntPtr pobj)
			: base(pobj, new string[] { "QUNAME", "QUINDEX", "QUDESC", "QUDEFANS", "QUSUBST", "QUSTATE_MACRO_ARG" })
		{
		}
		#endregion
		#region Main methods

		public static RowsetDef GetDefinition(Application app)
		{
			return app.RowsetDefs["MacroParameter"];
		}
		public static RCMacroParameter Create(Application app)
		{
			return app.RowsetDefs["MacroParameter"].Rowsets.Create() as RCMacroParameter;
		}
		/// <summary>
		/// Swaps the given type in for the definition, creates one rowset and restores the previous
		/// type in finally, even when creation throws.
		/// </summary>
		protected static RCMacroParameter Create(Application app, Type type)
		{
			Rowset rRowset;
			RowsetDef rdef = app.RowsetDefs["MacroParameter"];
			Type typeBefore;

			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;

			typeBefore = factory.GetTypeAssociateWithRowsetDef(rdef);
			factory.AddRowsetDef(rdef, type);
			try
			{
				rRowset = rdef.Rowsets.Create();
			}
			finally
			{
				factory.AddRowsetDef(rdef, typeBefore);
			}
			return rRowset as RCMacroParameter;
		}
		#endregion
		#region Properties

		/// <summary>
		/// Looked up by name on each access; null if the field is missing or of another field type.
		/// </summary>
		public FieldString fldQUNAME { get { return this.Fields["QUNAME"] as FieldString; } }
		public FieldInt fldQUINDEX { get { return this.Fields["QUINDEX"] as FieldInt; } }
		public FieldString fldQUDESC { get { return this.Fields["QUDESC"] as FieldString; } }
		public FieldString fldQUDEFANS { get { return this.Fields["QUDEFANS"] as FieldString; } }
		public FieldString fldQUSUBST { get { return this.Fields["QUSUBST"] as FieldString; } }
		public FieldInt fldQUSTATE_MACRO_ARG { get { return this.Fields["QUSTATE_MACRO_ARG"] as FieldInt; } }
		#endregion
	}

	#endregion
}
