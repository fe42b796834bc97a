/*
 * Typed wrapper over the "ICSYSTTABLECOL" rowset definition, with a string COLNAME column and an
 * integer COLNULL column. Instance rowsets come from the application's definitions. They are built
 * either as the registered class or, through the protected creator, as a type bound only for that
 * call.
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
	/// ICSYSTTABLECOL Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTTABLECOL", 100)]
	public abstract class BaseRCICSYSTTABLECOL : TypedRowsetBase
	{
		public BaseRCICSYSTTABLECOL(IntPtr pobj): base(pobj, new string[] { "COLNAME", "COLNULL"})
		{
		}

		
		#region Creator

				/// <summary>
				/// Create an instance of ICSYSTTABLECOL
				/// </summary>

		public static RCICSYSTTABLECOL Create(DalteRia.Application app)
		{
			return app.RowsetDefs["ICSYSTTABLECOL"].Rowsets.Create(RowsetType.Instance) as RCICSYSTTABLECOL;
		}
		protected static RCICSYSTTABLECOL Create(DalteRia.Application app, Type type)
		{
			Rowset rowset;
			RowsetDef rowsetDef = app.RowsetDefs["ICSYSTTABLECOL"];
			Type previousTypeForRowsetDef;
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			previousTypeForRowsetDef = factory.GetTypeAssociateWithRowsetDef(rowsetDef);
			// Swapping in the requested type is what makes the next Create call build it; the old
			// mapping returns in finally.
			factory.AddRowsetDef(rowsetDef, type);
			try
			{
				rowset = rowsetDef.Rowsets.Create(RowsetType.Instance);
			}
			finally
			{
				factory.AddRowsetDef(rowsetDef, previousTypeForRowsetDef);
			}
			return rowset as RCICSYSTTABLECOL;
		}
		#endregion

		#region Properties

		public FieldString fldCOLNAME
		{
			get { return Fields["COLNAME"] as FieldString; }
		}
		public FieldInt fldCOLNULL
		{
			// COLNULL is an integer field; returns null if it has another class.
			get { return Fields["COLNULL"] as FieldInt; }
		}
		#endregion

	}
}
