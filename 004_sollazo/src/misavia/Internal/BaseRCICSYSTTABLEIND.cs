/*
 * Typed wrapper over the "ICSYSTTABLEIND" rowset definition, with string INDEXNAME and integer
 * INDEXTYPE_RAW columns. It exposes those columns as typed fields and creates instance rowsets. It
 * can force a subclass type by rebinding the definition in the factory for the duration of one
 * create call.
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
	/// ICSYSTTABLEIND Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTTABLEIND", 100)]
	public abstract class BaseRCICSYSTTABLEIND : TypedRowsetBase
	{
		public BaseRCICSYSTTABLEIND(IntPtr pobj): base(pobj, new string[] { "INDEXNAME", "INDEXTYPE_RAW"})
		{
		}

		
		#region Creator

				/// <summary>
				/// Create an instance of ICSYSTTABLEIND
				/// </summary>

		public static RCICSYSTTABLEIND Create(DalteRia.Application app)
		{
			return app.RowsetDefs["ICSYSTTABLEIND"].Rowsets.Create(RowsetType.Instance) as RCICSYSTTABLEIND;
		}
		protected static RCICSYSTTABLEIND Create(DalteRia.Application app, Type type)
		{
			Rowset rowset;
			RowsetDef rowsetDef = app.RowsetDefs["ICSYSTTABLEIND"];
			Type previousTypeForRowsetDef;
			// Assumes the Rowset object factory is a TypedInstanceFactory; if not, the cast gives
			// null and the following call throws.
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			previousTypeForRowsetDef = factory.GetTypeAssociateWithRowsetDef(rowsetDef);
			factory.AddRowsetDef(rowsetDef, type);
			try
			{
				rowset = rowsetDef.Rowsets.Create(RowsetType.Instance);
			}
			finally
			{
				// Restores the prior binding even when creation throws.
				factory.AddRowsetDef(rowsetDef, previousTypeForRowsetDef);
			}
			return rowset as RCICSYSTTABLEIND;
		}
		#endregion

		#region Properties

		public FieldString fldINDEXNAME
		{
			get { return Fields["INDEXNAME"] as FieldString; }
		}
		public FieldInt fldINDEXTYPE_RAW
		{
			get { return Fields["INDEXTYPE_RAW"] as FieldInt; }
		}
		#endregion

	}
}
