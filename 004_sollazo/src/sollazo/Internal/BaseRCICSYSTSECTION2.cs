/*
 * Wraps ICSYSTSECTION2 rows, which hold three strings: SECTFULLPATH, SECTNAME and FATHERSECT. New
 * rowsets are built from the application's ICSYSTSECTION2 definition.
 */
using System;
using DalteRia;
namespace sollazo.Internal
{
	[TypedInstanceClass("ICSYSTSECTION2", (int) 100)]
	public abstract class BaseRCICSYSTSECTION2 : TypedRowsetBase
	{
		public BaseRCICSYSTSECTION2(IntPtr pobj): base(pobj, new string[]{"SECTFULLPATH","SECTNAME","FATHERSECT"})
		{
		}

		public static RCICSYSTSECTION2 Create(Application app)
		{
			// Uses whatever type the factory has bound to ICSYSTSECTION2; the as cast gives null
			// if that type is not an RCICSYSTSECTION2.
			return app.RowsetDefs["ICSYSTSECTION2"].Rowsets.Create(RowsetType.Default) as RCICSYSTSECTION2;
		}

		protected static RCICSYSTSECTION2 Create(Application app, Type type)
		{
			RowsetDef _rs_def = app.RowsetDefs["ICSYSTSECTION2"];
			TypedInstanceFactory _factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			Type _def = _factory.GetTypeAssociateWithRowsetDef(_rs_def);
			_factory.AddRowsetDef(_rs_def, type);
			try
			{
				return _rs_def.Rowsets.Create(RowsetType.Default) as RCICSYSTSECTION2;
			}
			finally
			{
				// Runs even when creation throws, so the temporary binding never outlives this
				// call.
				_factory.AddRowsetDef(_rs_def, _def);
			}
		}
		public FieldString fldSECTFULLPATH
		{
		  get { return this.Fields["SECTFULLPATH"] as FieldString; }
		}
		public FieldString fldSECTNAME
		{
		  get { return this.Fields["SECTNAME"] as FieldString; }
		}
		public FieldString fldFATHERSECT
		{
		  get { return this.Fields["FATHERSECT"] as FieldString; }
		}
	}
}
