/*
 * Typed wrapper over the "ICSYSTTABLEINDCO" rowset definition, with string COLNAME and integer
 * ORDERTYPE_RAW columns. Creation goes through the definition's rowset collection as an instance
 * rowset. The protected overload binds a given type first and restores the earlier binding in a
 * finally block.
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
	/// ICSYSTTABLEINDCO Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTTABLEINDCO", 100)]
	public abstract class BaseRCICSYSTTABLEINDCO : TypedRowsetBase
	{
		/// <summary>
		/// Column names handed to the base together with the native object pointer.
		/// </summary>
		public BaseRCICSYSTTABLEINDCO(IntPtr pobj): base(pobj, new string[] { "COLNAME", "ORDERTYPE_RAW"})
		{
		}

		
		#region Creator

				/// <summary>
				/// Create an instance of ICSYSTTABLEINDCO
				/// </summary>

		public static RCICSYSTTABLEINDCO Create(DalteRia.Application app)
		{
			// Uses whatever type the factory currently maps to this definition; the as cast yields
			// null for anything else.
			return app.RowsetDefs["ICSYSTTABLEINDCO"].Rowsets.Create(RowsetType.Instance) as RCICSYSTTABLEINDCO;
		}
		protected static RCICSYSTTABLEINDCO Create(DalteRia.Application app, Type type)
		{
			Rowset rowset;
			RowsetDef rowsetDef = app.RowsetDefs["ICSYSTTABLEINDCO"];
			Type previousTypeForRowsetDef;
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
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
			return rowset as RCICSYSTTABLEINDCO;
		}
		#endregion

		#region Properties

		public FieldString fldCOLNAME
		{
			get { return Fields["COLNAME"] as FieldString; }
		}
		public FieldInt fldORDERTYPE_RAW
		{
			get { return Fields["ORDERTYPE_RAW"] as FieldInt; }
		}
		#endregion

	}
}
