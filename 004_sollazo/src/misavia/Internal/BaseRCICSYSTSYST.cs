/*
 * Typed wrapper over the "ICSYSTSYST" rowset definition: one string column, one integer column and
 * three date-time columns (SYSTMODIF, CREATIONDATE, LASTMODIFDATE). Its Create overloads build
 * instance rowsets. The protected one forces a given subclass by swapping, then restoring, the
 * factory's type mapping for this definition.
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
	/// ICSYSTSYST Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTSYST", 100)]
	public abstract class BaseRCICSYSTSYST : TypedRowsetBase
	{
		/// <summary>
		/// Passes the native pointer and these five column names to the base rowset.
		/// </summary>
		public BaseRCICSYSTSYST(IntPtr pobj): base(pobj, new string[] { "APPSYSTNAME", "SYSTLANGUE_RAW", "SYSTMODIF", "CREATIONDATE", "LASTMODIFDATE"})
		{
		}

		
		#region Creator

				/// <summary>
				/// Create an instance of ICSYSTSYST
				/// </summary>

		public static RCICSYSTSYST Create(DalteRia.Application app)
		{
			// Result is null if the factory builds something other than an RCICSYSTSYST.
			return app.RowsetDefs["ICSYSTSYST"].Rowsets.Create(RowsetType.Instance) as RCICSYSTSYST;
		}
		protected static RCICSYSTSYST Create(DalteRia.Application app, Type type)
		{
			Rowset rowset;
			RowsetDef rowsetDef = app.RowsetDefs["ICSYSTSYST"];
			Type previousTypeForRowsetDef;
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			// Read before the swap so the finally block can restore it.
			previousTypeForRowsetDef = factory.GetTypeAssociateWithRowsetDef(rowsetDef);
			factory.AddRowsetDef(rowsetDef, type);
			try
			{
				rowset = rowsetDef.Rowsets.Create(RowsetType.Instance);
			}
			finally
			{
				factory.AddRowsetDef(rowsetDef, previousTypeForRowsetDef);
			}
			return rowset as RCICSYSTSYST;
		}
		#endregion

		#region Properties

		public FieldString fldAPPSYSTNAME
		{
			get { return Fields["APPSYSTNAME"] as FieldString; }
		}
		public FieldInt fldSYSTLANGUE_RAW
		{
			get { return Fields["SYSTLANGUE_RAW"] as FieldInt; }
		}
		/// <summary>
		/// Date-time field; null if the column has another field class.
		/// </summary>
		public FieldDateTime fldSYSTMODIF
		{
			get { return Fields["SYSTMODIF"] as FieldDateTime; }
		}
		public FieldDateTime fldCREATIONDATE
		{
			get { return Fields["CREATIONDATE"] as FieldDateTime; }
		}
		public FieldDateTime fldLASTMODIFDATE
		{
			get { return Fields["LASTMODIFDATE"] as FieldDateTime; }
		}
		#endregion

	}
}
