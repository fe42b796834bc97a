/*
 * Wraps ICSYSTMODULE2 rows: section path and module name as strings and an integer, MODTYPE_RAW.
 * New rowsets are made from the application's ICSYSTMODULE2 definition.
 */
using System;
using DalteRia;
namespace sollazo.Internal
{
	[TypedInstanceClass("ICSYSTMODULE2", (int) 100)]
	public abstract class BaseRCICSYSTMODULE2 : TypedRowsetBase
	{
		public BaseRCICSYSTMODULE2(IntPtr pobj): base(pobj, new string[]{"SECTFULLPATH","MODNAME","MODTYPE_RAW"})
		{
		}

		public static RCICSYSTMODULE2 Create(Application app)
		{
			return app.RowsetDefs["ICSYSTMODULE2"].Rowsets.Create(RowsetType.Default) as RCICSYSTMODULE2;
		}

		/// <summary>
		/// Lets a subclass create this rowset as its own type: the factory binding is swapped to
		/// type, used once, and restored in finally.
		/// </summary>
		protected static RCICSYSTMODULE2 Create(Application app, Type type)
		{
			RowsetDef _rs_def = app.RowsetDefs["ICSYSTMODULE2"];
			TypedInstanceFactory _factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			Type _def = _factory.GetTypeAssociateWithRowsetDef(_rs_def);
			_factory.AddRowsetDef(_rs_def, type);
			try
			{
				return _rs_def.Rowsets.Create(RowsetType.Default) as RCICSYSTMODULE2;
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
		public FieldString fldMODNAME
		{
		  get { return this.Fields["MODNAME"] as FieldString; }
		}
		public FieldInt fldMODTYPE_RAW
		{
		  // Null if the field is not a FieldInt.
		  get { return this.Fields["MODTYPE_RAW"] as FieldInt; }
		}
	}
}
