/*
 * Typed wrapper over the "IntegrityForm" rowset definition, with a string IntegritySystem column
 * and integer IntegrityComponent and IntegrityCategory columns. The creators here build instance
 * rowsets; RCIntegrityForm adds a vertical-form variant over the same definition.
 */
using System;
using System.Data.OleDb;
using DalteRia;
using DalteRia.UI;
using DalteRia.Toolkit;
using DalteRia.Toolkit.WindowForms;
using misavia;

namespace misavia.Internal
{
	/// <summary>
	/// IntegrityForm Instance class
	/// </summary>

	[TypedInstanceClass("IntegrityForm", 100)]
	public abstract class BaseRCIntegrityForm : TypedRowsetBase
	{
		public BaseRCIntegrityForm(IntPtr pobj): base(pobj, new string[] { "IntegritySystem", "IntegrityComponent", "IntegrityCategory"})
		{
		}

		
		#region Creator

				/// <summary>
				/// Create an instance of IntegrityForm
				/// </summary>

		public static RCIntegrityForm Create(DalteRia.Application app)
		{
			// Builds an Instance rowset; CreateVertical in RCIntegrityForm asks for
			// RowsetType.VerticalForm instead.
			return app.RowsetDefs["IntegrityForm"].Rowsets.Create(RowsetType.Instance) as RCIntegrityForm;
		}
		protected static RCIntegrityForm Create(DalteRia.Application app, Type type)
		{
			Rowset rowset;
			RowsetDef rowsetDef = app.RowsetDefs["IntegrityForm"];
			Type previousTypeForRowsetDef;
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			// Kept so the finally block can reinstate it.
			previousTypeForRowsetDef = factory.GetTypeAssociateWithRowsetDef(rowsetDef);
			factory.AddRowsetDef(rowsetDef, type);
			try
			{
				rowset = rowsetDef.Rowsets.Create(RowsetType.Instance);
			}
			finally
			{
				// Runs on success and on exception alike, so the factory does not keep the
				// temporary type.
				factory.AddRowsetDef(rowsetDef, previousTypeForRowsetDef);
			}
			return rowset as RCIntegrityForm;
		}
		#endregion

		#region Properties

		public FieldString fldIntegritySystem
		{
			// Null if the column is not a FieldString.
			get { return Fields["IntegritySystem"] as FieldString; }
		}
		public FieldInt fldIntegrityComponent
		{
			get { return Fields["IntegrityComponent"] as FieldInt; }
		}
		public FieldInt fldIntegrityCategory
		{
			get { return Fields["IntegrityCategory"] as FieldInt; }
		}
		#endregion

	}
}
