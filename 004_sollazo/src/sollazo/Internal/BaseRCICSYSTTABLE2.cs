/*
 * Wraps ICSYSTTABLE2 rows with two string fields, section path and table name, and creates rowsets
 * from the application's ICSYSTTABLE2 definition.
 */
using System;
using DalteRia;
namespace sollazo.Internal
{
	[TypedInstanceClass("ICSYSTTABLE2", (int) 100)]
	public abstract class BaseRCICSYSTTABLE2 : TypedRowsetBase
	{
		/// <summary>
		/// The two names given to the base match the keys read by the properties below.
		/// </summary>
		public BaseRCICSYSTTABLE2(IntPtr pobj): base(pobj, new string[]{"SECTFULLPATH","TABLENAME"})
		{
		}

		public static RCICSYSTTABLE2 Create(Application app)
		{
			return app.RowsetDefs["ICSYSTTABLE2"].Rowsets.Create(RowsetType.Default) as RCICSYSTTABLE2;
		}

		/// <summary>
		/// Creates one rowset as type by binding it to the definition, then restores the previous
		/// type in finally.
		/// </summary>
		protected static RCICSYSTTABLE2 Create(Application app, Type type)
		{
			RowsetDef _rs_def = app.RowsetDefs["ICSYSTTABLE2"];
			TypedInstanceFactory _factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			Type _def = _factory.GetTypeAssociateWithRowsetDef(_rs_def);
			_factory.AddRowsetDef(_rs_def, type);
			try
			{
				return _rs_def.Rowsets.Create(RowsetType.Default) as RCICSYSTTABLE2;
			}
			finally
			{
				_factory.AddRowsetDef(_rs_def, _def);
			}
		}
		public FieldString fldSECTFULLPATH
		{
		  get { return this.Fields["SECTFULLPATH"] as FieldString; }
		}
		/// <summary>
		/// Null if the field is not a FieldString.
		/// </summary>
		public FieldString fldTABLENAME
		{
		  get { return this.Fields["TABLENAME"] as FieldString; }
		}
	}
}
