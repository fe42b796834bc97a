/*
 * Typed wrapper for ICSYSTCOL2 rows. It reads section path and column name as strings, plus three
 * integer fields: COLTYPE_RAW, COLMAXSIZE and COLNUMDEC. Creation follows the pattern shared by
 * these wrappers, via the application's row set definition.
 */
using System;
using DalteRia;
namespace sollazo.Internal
{
	[TypedInstanceClass("ICSYSTCOL2", (int) 100)]
	public abstract class BaseRCICSYSTCOL2 : TypedRowsetBase
	{
		/// <summary>
		/// The names passed to the base constructor are the same five the properties look up, in
		/// the same order.
		/// </summary>
		public BaseRCICSYSTCOL2(IntPtr pobj): base(pobj, new string[]{"SECTFULLPATH","COLNAME","COLTYPE_RAW","COLMAXSIZE","COLNUMDEC"})
		{
		}

		public static RCICSYSTCOL2 Create(Application app)
		{
			return app.RowsetDefs["ICSYSTCOL2"].Rowsets.Create(RowsetType.Default) as RCICSYSTCOL2;
		}

		protected static RCICSYSTCOL2 Create(Application app, Type type)
		{
			RowsetDef _rs_def = app.RowsetDefs["ICSYSTCOL2"];
			TypedInstanceFactory _factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			Type _def = _factory.GetTypeAssociateWithRowsetDef(_rs_def);
			_factory.AddRowsetDef(_rs_def, type);
			try
			{
				// The result is null when the created object is not an RCICSYSTCOL2, for example
				// if type does not derive from it.
				return _rs_def.Rowsets.Create(RowsetType.Default) as RCICSYSTCOL2;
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
		public FieldString fldCOLNAME
		{
		  get { return this.Fields["COLNAME"] as FieldString; }
		}
		public FieldInt fldCOLTYPE_RAW
		{
		  get { return this.Fields["COLTYPE_RAW"] as FieldInt; }
		}
		public FieldInt fldCOLMAXSIZE
		{
		  get { return this.Fields["COLMAXSIZE"] as FieldInt; }
		}
		public FieldInt fldCOLNUMDEC
		{
		  get { return this.Fields["COLNUMDEC"] as FieldInt; }
		}
	}
}
