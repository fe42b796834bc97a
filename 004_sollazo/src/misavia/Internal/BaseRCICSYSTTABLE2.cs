/*
 * Typed wrapper over the "ICSYSTTABLE2" rowset definition, with two string columns (SECTFULLPATH
 * and TABLENAME) and creators for instance rowsets. The protected creator lets a subclass be built
 * for one call by rebinding the definition's type in the factory and restoring it afterwards.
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
	/// ICSYSTTABLE2 Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTTABLE2", 100)]
	public abstract class BaseRCICSYSTTABLE2 : TypedRowsetBase
	{
		public BaseRCICSYSTTABLE2(IntPtr pobj): base(pobj, new string[] { "SECTFULLPATH", "TABLENAME"})
		{
		}

		
		#region Creator

				/// <summary>
				/// Create an instance of ICSYSTTABLE2
				/// </summary>

		public static RCICSYSTTABLE2 Create(DalteRia.Application app)
		{
			return app.RowsetDefs["ICSYSTTABLE2"].Rowsets.Create(RowsetType.Instance) as RCICSYSTTABLE2;
		}
		protected static RCICSYSTTABLE2 Create(DalteRia.Application app, Type type)
		{
			Rowset rowset;
			RowsetDef rowsetDef = app.RowsetDefs["ICSYSTTABLE2"];
			Type previousTypeForRowsetDef;
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			previousTypeForRowsetDef = factory.GetTypeAssociateWithRowsetDef(rowsetDef);
			// From here until the finally block, the factory maps this definition to the caller's
			// type.
			factory.AddRowsetDef(rowsetDef, type);
			try
			{
				rowset = rowsetDef.Rowsets.Create(RowsetType.Instance);
			}
			finally
			{
				factory.AddRowsetDef(rowsetDef, previousTypeForRowsetDef);
			}
			// Null when the built rowset is not an RCICSYSTTABLE2.
			return rowset as RCICSYSTTABLE2;
		}
		#endregion

		#region Properties

		public FieldString fldSECTFULLPATH
		{
			get { return Fields["SECTFULLPATH"] as FieldString; }
		}
		public FieldString fldTABLENAME
		{
			// Same name lookup and cast as fldSECTFULLPATH.
			get { return Fields["TABLENAME"] as FieldString; }
		}
		#endregion

	}
}
