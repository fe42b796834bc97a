/*
 * Wraps ICMODCARD2 rows and reads four string fields: APPSYSTNAME, SECTFULLPATH, MODNAME and
 * CARDNAME. Rows are reached through native pointers, and new rowsets come from the application's
 * ICMODCARD2 definition.
 */
using System;
using DalteRia;
namespace sollazo.Internal
{
	[TypedInstanceClass("ICMODCARD2", (int) 100)]
	public abstract class BaseRCICMODCARD2 : TypedRowsetBase
	{
		/// <summary>
		/// The field name array matches the four names read by the properties below.
		/// </summary>
		public BaseRCICMODCARD2(IntPtr pobj): base(pobj, new string[]{"APPSYSTNAME","SECTFULLPATH","MODNAME","CARDNAME"})
		{
		}

		public static RCICMODCARD2 Create(Application app)
		{
			// The as cast returns null if the registered type does not derive from RCICMODCARD2.
			return app.RowsetDefs["ICMODCARD2"].Rowsets.Create(RowsetType.Default) as RCICMODCARD2;
		}

		protected static RCICMODCARD2 Create(Application app, Type type)
		{
			RowsetDef _rs_def = app.RowsetDefs["ICMODCARD2"];
			TypedInstanceFactory _factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			Type _def = _factory.GetTypeAssociateWithRowsetDef(_rs_def);
			_factory.AddRowsetDef(_rs_def, type);
			try
			{
				return _rs_def.Rowsets.Create(RowsetType.Default) as RCICMODCARD2;
			}
			finally
			{
				_factory.AddRowsetDef(_rs_def, _def);
			}
		}
		public FieldString fldAPPSYSTNAME
		{
		  get { return this.Fields["APPSYSTNAME"] as FieldString; }
		}
		public FieldString fldSECTFULLPATH
		{
		  get { return this.Fields["SECTFULLPATH"] as FieldString; }
		}
		public FieldString fldMODNAME
		{
		  get { return this.Fields["MODNAME"] as FieldString; }
		}
		public FieldString fldCARDNAME
		{
		  get { return this.Fields["CARDNAME"] as FieldString; }
		}
	}
}
