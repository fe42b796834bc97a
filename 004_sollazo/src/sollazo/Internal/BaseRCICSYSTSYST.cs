/*
 * Typed wrapper over ICSYSTSYST rows: APPSYSTNAME as a string, SYSTLANGUE_RAW as an integer, and
 * three date-time fields. Like the other wrappers, it creates rowsets through the application's
 * definition, optionally with a subclass type bound for one call.
 */
using System;
using DalteRia;
namespace sollazo.Internal
{
	[TypedInstanceClass("ICSYSTSYST", (int) 100)]
	public abstract class BaseRCICSYSTSYST : TypedRowsetBase
	{
		public BaseRCICSYSTSYST(IntPtr pobj): base(pobj, new string[]{"APPSYSTNAME","SYSTLANGUE_RAW","SYSTMODIF","CREATIONDATE","LASTMODIFDATE"})
		{
		}

		public static RCICSYSTSYST Create(Application app)
		{
			return app.RowsetDefs["ICSYSTSYST"].Rowsets.Create(RowsetType.Default) as RCICSYSTSYST;
		}

		protected static RCICSYSTSYST Create(Application app, Type type)
		{
			RowsetDef _rs_def = app.RowsetDefs["ICSYSTSYST"];
			TypedInstanceFactory _factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			// Kept so the finally block can call AddRowsetDef again with it and undo the override.
			Type _def = _factory.GetTypeAssociateWithRowsetDef(_rs_def);
			_factory.AddRowsetDef(_rs_def, type);
			try
			{
				return _rs_def.Rowsets.Create(RowsetType.Default) as RCICSYSTSYST;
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
		public FieldInt fldSYSTLANGUE_RAW
		{
		  get { return this.Fields["SYSTLANGUE_RAW"] as FieldInt; }
		}
		public FieldDateTime fldSYSTMODIF
		{
		  // The as cast returns null if the stored field is not a FieldDateTime.
		  get { return this.Fields["SYSTMODIF"] as FieldDateTime; }
		}
		public FieldDateTime fldCREATIONDATE
		{
		  get { return this.Fields["CREATIONDATE"] as FieldDateTime; }
		}
		public FieldDateTime fldLASTMODIFDATE
		{
		  get { return this.Fields["LASTMODIFDATE"] as FieldDateTime; }
		}
	}
}
