/*
 * Wraps ICSYSTTABLECOL rows: a string, COLNAME, and an integer, COLNULL. Rowsets are created from
 * the application's ICSYSTTABLECOL definition.
 */
using System;
using DalteRia;
namespace sollazo.Internal
{
	[TypedInstanceClass("ICSYSTTABLECOL", (int) 100)]
	public abstract class BaseRCICSYSTTABLECOL : TypedRowsetBase
	{
		public BaseRCICSYSTTABLECOL(IntPtr pobj): base(pobj, new string[]{"COLNAME","COLNULL"})
		{
		}

		public static RCICSYSTTABLECOL Create(Application app)
		{
			return app.RowsetDefs["ICSYSTTABLECOL"].Rowsets.Create(RowsetType.Default) as RCICSYSTTABLECOL;
		}

		/// <summary>
		/// Swaps the factory's binding for this definition to type, creates one rowset, and
		/// restores the old binding in finally.
		/// </summary>
		protected static RCICSYSTTABLECOL Create(Application app, Type type)
		{
			RowsetDef _rs_def = app.RowsetDefs["ICSYSTTABLECOL"];
			TypedInstanceFactory _factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			Type _def = _factory.GetTypeAssociateWithRowsetDef(_rs_def);
			_factory.AddRowsetDef(_rs_def, type);
			try
			{
				return _rs_def.Rowsets.Create(RowsetType.Default) as RCICSYSTTABLECOL;
			}
			finally
			{
				_factory.AddRowsetDef(_rs_def, _def);
			}
		}
		public FieldString fldCOLNAME
		{
		  get { return this.Fields["COLNAME"] as FieldString; }
		}
		/// <summary>
		/// COLNULL is read as FieldInt; the as cast yields null for any other field type.
		/// </summary>
		public FieldInt fldCOLNULL
		{
		  get { return this.Fields["COLNULL"] as FieldInt; }
		}
	}
}
