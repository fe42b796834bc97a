/*
 * Typed access to ICAPPGROUP rows: it wraps a native row set pointer and reads four string fields
 * back by name. Creation goes through the application's row set definition, either with the type
 * already registered or with a caller-chosen type swapped in for one call.
 */
using System;
using DalteRia;
namespace sollazo.Internal
{
	/// <summary>
	/// Base wrapper for the ICAPPGROUP record set, registered at priority 100; the derived class in
	/// the sollazo namespace uses 200 for the same name.
	/// </summary>
	[TypedInstanceClass("ICAPPGROUP", (int) 100)]
	public abstract class BaseRCICAPPGROUP : TypedRowsetBase
	{
		public BaseRCICAPPGROUP(IntPtr pobj): base(pobj, new string[]{"APPSYSTNAME","SECTFULLPATH","MODNAME","GRPNAME"})
		{
		}

		public static RCICAPPGROUP Create(Application app)
		{
			return app.RowsetDefs["ICAPPGROUP"].Rowsets.Create(RowsetType.Default) as RCICAPPGROUP;
		}

		/// <summary>
		/// Binds type to the definition for the duration of one creation, then restores the earlier
		/// binding in finally, even if creation throws.
		/// </summary>
		protected static RCICAPPGROUP Create(Application app, Type type)
		{
			RowsetDef _rs_def = app.RowsetDefs["ICAPPGROUP"];
			TypedInstanceFactory _factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			Type _def = _factory.GetTypeAssociateWithRowsetDef(_rs_def);
			_factory.AddRowsetDef(_rs_def, type);
			try
			{
				return _rs_def.Rowsets.Create(RowsetType.Default) as RCICAPPGROUP;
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
		public FieldString fldGRPNAME
		{
		  get { return this.Fields["GRPNAME"] as FieldString; }
		}
	}
}
