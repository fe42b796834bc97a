/*
 * Typed wrapper over ICMODCARDGRP rows. Each row has one string, GRPNAME, and six integer fields,
 * including CARDGRPID and FATHERCARDGRPID, all read by name from Fields. New instances come from
 * the ICMODCARDGRP definition held by the application, with an optional per-call type override for
 * subclasses.
 */
using System;
using DalteRia;
namespace sollazo.Internal
{
	[TypedInstanceClass("ICMODCARDGRP", (int) 100)]
	public abstract class BaseRCICMODCARDGRP : TypedRowsetBase
	{
		public BaseRCICMODCARDGRP(IntPtr pobj): base(pobj, new string[]{"CARDGRPID","GRPNAME","FATHERCARDGRPID","GRPTYPE_RAW","GRPINSTOPT_RAW","SQLCACHEOPT_RAW","DELAYREADING_RAW"})
		{
		}

		public static RCICMODCARDGRP Create(Application app)
		{
			return app.RowsetDefs["ICMODCARDGRP"].Rowsets.Create(RowsetType.Default) as RCICMODCARDGRP;
		}

		protected static RCICMODCARDGRP Create(Application app, Type type)
		{
			RowsetDef _rs_def = app.RowsetDefs["ICMODCARDGRP"];
			TypedInstanceFactory _factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			Type _def = _factory.GetTypeAssociateWithRowsetDef(_rs_def);
			// The binding is changed on the factory obtained from app and stays changed until the
			// finally block resets it.
			_factory.AddRowsetDef(_rs_def, type);
			try
			{
				return _rs_def.Rowsets.Create(RowsetType.Default) as RCICMODCARDGRP;
			}
			finally
			{
				_factory.AddRowsetDef(_rs_def, _def);
			}
		}
		public FieldInt fldCARDGRPID
		{
		  get { return this.Fields["CARDGRPID"] as FieldInt; }
		}
		public FieldString fldGRPNAME
		{
		  get { return this.Fields["GRPNAME"] as FieldString; }
		}
		public FieldInt fldFATHERCARDGRPID
		{
		  // Like the other integer fields, this one gives null from the as cast when the field is
		  // not a FieldInt.
		  get { return this.Fields["FATHERCARDGRPID"] as FieldInt; }
		}
		public FieldInt fldGRPTYPE_RAW
		{
		  get { return this.Fields["GRPTYPE_RAW"] as FieldInt; }
		}
		public FieldInt fldGRPINSTOPT_RAW
		{
		  get { return this.Fields["GRPINSTOPT_RAW"] as FieldInt; }
		}
		public FieldInt fldSQLCACHEOPT_RAW
		{
		  get { return this.Fields["SQLCACHEOPT_RAW"] as FieldInt; }
		}
		public FieldInt fldDELAYREADING_RAW
		{
		  get { return this.Fields["DELAYREADING_RAW"] as FieldInt; }
		}
	}
}
