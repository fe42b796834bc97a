/*
 * Typed wrapper over the "IntegrityResults" rowset definition, the widest here at twelve columns.
 * These are a decimal IntegrityErrorNumber, five integers (severity, error id, component,
 * occurrence, category) and six strings, including the message, resolution and location.
 * Properties fetch columns by name and cast them to the expected field class, giving null on a
 * mismatch. Creation goes through the application's definitions. The protected overload rebinds
 * the factory's type for one call and restores it in finally.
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
	/// IntegrityResults Instance class
	/// </summary>

	[TypedInstanceClass("IntegrityResults", 100)]
	public abstract class BaseRCIntegrityResults : TypedRowsetBase
	{
		/// <summary>
		/// Twelve names, in the same order as the properties below.
		/// </summary>
		public BaseRCIntegrityResults(IntPtr pobj): base(pobj, new string[] { "IntegrityErrorNumber", "IntegritySeverity", "IntegrityErrorID", "IntegrityComponent", "IntegrityOccurence", "IntegrityComponentName", "IntegrityCategory", "IntegrityPK", "IntegrityParams", "IntegrityMessage", "IntegrityResolution", "IntegrityLocation"})
		{
		}

		
		#region Creator

				/// <summary>
				/// Create an instance of IntegrityResults
				/// </summary>

		public static RCIntegrityResults Create(DalteRia.Application app)
		{
			// Null if the factory's current type for this definition is not an RCIntegrityResults.
			return app.RowsetDefs["IntegrityResults"].Rowsets.Create(RowsetType.Instance) as RCIntegrityResults;
		}
		protected static RCIntegrityResults Create(DalteRia.Application app, Type type)
		{
			Rowset rowset;
			RowsetDef rowsetDef = app.RowsetDefs["IntegrityResults"];
			Type previousTypeForRowsetDef;
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			previousTypeForRowsetDef = factory.GetTypeAssociateWithRowsetDef(rowsetDef);
			// Binding the requested type is what makes the next create build it.
			factory.AddRowsetDef(rowsetDef, type);
			try
			{
				rowset = rowsetDef.Rowsets.Create(RowsetType.Instance);
			}
			finally
			{
				factory.AddRowsetDef(rowsetDef, previousTypeForRowsetDef);
			}
			return rowset as RCIntegrityResults;
		}
		#endregion

		#region Properties

		public FieldDecimal fldIntegrityErrorNumber
		{
			// A FieldDecimal, unlike IntegrityErrorID, which is a FieldInt.
			get { return Fields["IntegrityErrorNumber"] as FieldDecimal; }
		}
		public FieldInt fldIntegritySeverity
		{
			get { return Fields["IntegritySeverity"] as FieldInt; }
		}
		public FieldInt fldIntegrityErrorID
		{
			get { return Fields["IntegrityErrorID"] as FieldInt; }
		}
		public FieldInt fldIntegrityComponent
		{
			get { return Fields["IntegrityComponent"] as FieldInt; }
		}
		public FieldInt fldIntegrityOccurence
		{
			get { return Fields["IntegrityOccurence"] as FieldInt; }
		}
		public FieldString fldIntegrityComponentName
		{
			get { return Fields["IntegrityComponentName"] as FieldString; }
		}
		public FieldInt fldIntegrityCategory
		{
			get { return Fields["IntegrityCategory"] as FieldInt; }
		}
		public FieldString fldIntegrityPK
		{
			get { return Fields["IntegrityPK"] as FieldString; }
		}
		public FieldString fldIntegrityParams
		{
			get { return Fields["IntegrityParams"] as FieldString; }
		}
		public FieldString fldIntegrityMessage
		{
			get { return Fields["IntegrityMessage"] as FieldString; }
		}
		public FieldString fldIntegrityResolution
		{
			get { return Fields["IntegrityResolution"] as FieldString; }
		}
		/// <summary>
		/// Last column; also the last name in the constructor's list.
		/// </summary>
		public FieldString fldIntegrityLocation
		{
			get { return Fields["IntegrityLocation"] as FieldString; }
		}
		#endregion

	}
}
