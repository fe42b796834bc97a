/*
 * Typed wrapper over the "IntegrityErrList" rowset definition; the class name and the definition
 * name differ, so lookups use "IntegrityErrList". It exposes the string IntegrityMessage and four
 * integer columns (error id, severity, component, category). It creates instance rowsets, and the
 * protected creator swaps the factory's type mapping around the call.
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
	/// IntegrityErrList Instance class
	/// </summary>

	[TypedInstanceClass("IntegrityErrList", 100)]
	public abstract class BaseRCIntegrityErrorList : TypedRowsetBase
	{
		public BaseRCIntegrityErrorList(IntPtr pobj): base(pobj, new string[] { "IntegrityMessage", "IntegrityErrorID", "IntegritySeverity", "IntegrityComponent", "IntegrityCategory"})
		{
		}

		
		#region Creator

				/// <summary>
				/// Create an instance of IntegrityErrList
				/// </summary>

		public static RCIntegrityErrorList Create(DalteRia.Application app)
		{
			// RCIntegrityErrorList has a translator-taking Create that calls this one and then
			// attaches a translator; this overload leaves none.
			return app.RowsetDefs["IntegrityErrList"].Rowsets.Create(RowsetType.Instance) as RCIntegrityErrorList;
		}
		protected static RCIntegrityErrorList Create(DalteRia.Application app, Type type)
		{
			Rowset rowset;
			RowsetDef rowsetDef = app.RowsetDefs["IntegrityErrList"];
			Type previousTypeForRowsetDef;
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			previousTypeForRowsetDef = factory.GetTypeAssociateWithRowsetDef(rowsetDef);
			// Until the finally block runs, the factory builds the given type for this definition.
			factory.AddRowsetDef(rowsetDef, type);
			try
			{
				rowset = rowsetDef.Rowsets.Create(RowsetType.Instance);
			}
			finally
			{
				factory.AddRowsetDef(rowsetDef, previousTypeForRowsetDef);
			}
			return rowset as RCIntegrityErrorList;
		}
		#endregion

		#region Properties

		public FieldString fldIntegrityMessage
		{
			// Returns the field object only; RCIntegrityErrorList.GetFieldValue can change the
			// displayed text of any column.
			get { return Fields["IntegrityMessage"] as FieldString; }
		}
		public FieldInt fldIntegrityErrorID
		{
			get { return Fields["IntegrityErrorID"] as FieldInt; }
		}
		public FieldInt fldIntegritySeverity
		{
			get { return Fields["IntegritySeverity"] as FieldInt; }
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
