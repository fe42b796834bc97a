/*
 * Typed wrapper for ICAPPQUEST rows. It exposes five string fields and one integer field,
 * QUSTATE_RAW, through name lookups. Rowsets are built from the application's ICAPPQUEST
 * definition, and the protected overload lets a subclass pick the concrete type for a single
 * creation.
 */
using System;
using DalteRia;
namespace sollazo.Internal
{
	[TypedInstanceClass("ICAPPQUEST", (int) 100)]
	public abstract class BaseRCICAPPQUEST : TypedRowsetBase
	{
		public BaseRCICAPPQUEST(IntPtr pobj): base(pobj, new string[]{"QUNAME","TABLENAME","QUSTATE_RAW","COLNAME","SQLNAME","LISTSQLNAME"})
		{
		}

		public static RCICAPPQUEST Create(Application app)
		{
			return app.RowsetDefs["ICAPPQUEST"].Rowsets.Create(RowsetType.Default) as RCICAPPQUEST;
		}

		protected static RCICAPPQUEST Create(Application app, Type type)
		{
			RowsetDef _rs_def = app.RowsetDefs["ICAPPQUEST"];
			TypedInstanceFactory _factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			// Saves the type currently bound to the definition so the finally block can put it
			// back once this creation is done.
			Type _def = _factory.GetTypeAssociateWithRowsetDef(_rs_def);
			_factory.AddRowsetDef(_rs_def, type);
			try
			{
				return _rs_def.Rowsets.Create(RowsetType.Default) as RCICAPPQUEST;
			}
			finally
			{
				_factory.AddRowsetDef(_rs_def, _def);
			}
		}
		public FieldString fldQUNAME
		{
		  get { return this.Fields["QUNAME"] as FieldString; }
		}
		public FieldString fldTABLENAME
		{
		  get { return this.Fields["TABLENAME"] as FieldString; }
		}
		public FieldInt fldQUSTATE_RAW
		{
		  // The as cast yields null if the stored field is not a FieldInt.
		  get { return this.Fields["QUSTATE_RAW"] as FieldInt; }
		}
		public FieldString fldCOLNAME
		{
		  get { return this.Fields["COLNAME"] as FieldString; }
		}
		public FieldString fldSQLNAME
		{
		  get { return this.Fields["SQLNAME"] as FieldString; }
		}
		public FieldString fldLISTSQLNAME
		{
		  get { return this.Fields["LISTSQLNAME"] as FieldString; }
		}
	}
}
