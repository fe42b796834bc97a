/*
 * Gives typed access to ICSYSTAPP2 rows: two string fields, two date-time fields and a decimal,
 * APPFUNCTION_RAW. Rowsets are created through the application's ICSYSTAPP2 definition, either
 * with its registered type or, from a subclass, with a type bound only for that call.
 */
using System;
using DalteRia;
namespace sollazo.Internal
{
	[TypedInstanceClass("ICSYSTAPP2", (int) 100)]
	public abstract class BaseRCICSYSTAPP2 : TypedRowsetBase
	{
		public BaseRCICSYSTAPP2(IntPtr pobj): base(pobj, new string[]{"SECTFULLPATH","APPNAME","APPCREATION","APPMODIF","APPFUNCTION_RAW"})
		{
		}

		public static RCICSYSTAPP2 Create(Application app)
		{
			return app.RowsetDefs["ICSYSTAPP2"].Rowsets.Create(RowsetType.Default) as RCICSYSTAPP2;
		}

		protected static RCICSYSTAPP2 Create(Application app, Type type)
		{
			RowsetDef _rs_def = app.RowsetDefs["ICSYSTAPP2"];
			TypedInstanceFactory _factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			Type _def = _factory.GetTypeAssociateWithRowsetDef(_rs_def);
			_factory.AddRowsetDef(_rs_def, type);
			try
			{
				return _rs_def.Rowsets.Create(RowsetType.Default) as RCICSYSTAPP2;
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
		public FieldString fldAPPNAME
		{
		  get { return this.Fields["APPNAME"] as FieldString; }
		}
		public FieldDateTime fldAPPCREATION
		{
		  get { return this.Fields["APPCREATION"] as FieldDateTime; }
		}
		public FieldDateTime fldAPPMODIF
		{
		  get { return this.Fields["APPMODIF"] as FieldDateTime; }
		}
		/// <summary>
		/// This _RAW field is typed FieldDecimal, not FieldInt as in the other wrappers, and the as
		/// cast returns null if the stored field differs.
		/// </summary>
		public FieldDecimal fldAPPFUNCTION_RAW
		{
		  get { return this.Fields["APPFUNCTION_RAW"] as FieldDecimal; }
		}
	}
}
