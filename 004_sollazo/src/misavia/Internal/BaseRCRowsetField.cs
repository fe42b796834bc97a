// ----------------------------------------------------------------------------
#region Using clauses

using System;
using DalteRia;

#endregion

namespace misavia.Internal
{
	/// <summary>
	/// Typed wrapper over GRPAPPQUEST rows. Several of its keys, such as QUNAME, COLNAME, PROPNAME,
	/// LISTSQLNAME, INPMASK, OUTMASK, CDNCMD, ATTRSVAL, QUTYPE, ANSMAXCHR and DISPFLG, also appear
	/// in the SYSTQUEST wrapper, with the same field classes.
	/// </summary>
	[TypedInstanceClass("GRPAPPQUEST", 100)]
	public abstract class BaseRCRowsetField : TypedRowsetBase
	{
		/// <summary>
		/// Passes fifteen field names to the base, one per fld property below.
		/// </summary>
		public BaseRCRowsetField(IntPtr pobj) : base(pobj, new string[] { "QUINDEX", "QUNAME", "TABLENAME", "PROPNAME", "QUSTATEREP", "DISPFLG", "SQLNAME", "LISTSQLNAME", "INPMASK", "OUTMASK", "CDNCMD", "ATTRSVAL", "QUTYPE", "ANSMAXCHR", "COLNAME" })
		{			
		}

		/// <summary>
		/// Creates a standard rowset from GRPAPPQUEST. The as cast yields null when the created
		/// object is not an RCRowsetField.
		/// </summary>
		public static RCRowsetField Create(Application app)
		{
			return app.RowsetDefs["GRPAPPQUEST"].Rowsets.Create(RowsetType.RowsetType_Standard) as RCRowsetField;
		}
		
		/// <summary>
		/// Replaces the factory's type for GRPAPPQUEST with type for one creation and restores the
		/// old one in finally.
		/// </summary>
		protected static RCRowsetField Create(Application app, Type type)
		{
			RowsetDef defRowset = app.RowsetDefs["GRPAPPQUEST"];
			Type typeOld;
			TypedInstanceFactory fact = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			typeOld = fact.GetTypeAssociateWithRowsetDef(defRowset);
			fact.AddRowsetDef(defRowset, type);
			Rowset temp;
			try{ temp = defRowset.Rowsets.Create(RowsetType.RowsetType_Standard); }finally{ fact.AddRowsetDef(defRowset, typeOld); }
			return temp as RCRowsetField;
		}
		
		/// <summary>
		/// QUINDEX and QUSTATEREP are the integer fields that exist only in this wrapper.
		/// </summary>
		public FieldInt fldQUINDEX
		{
			get { return this.Fields["QUINDEX"] as FieldInt; }
		}
		
		public FieldString fldQUNAME
		{
			get { return this.Fields["QUNAME"] as FieldString; }
		}
		
		public FieldString fldTABLENAME
		{
			get { return this.Fields["TABLENAME"] as FieldString; }
		}
		
		public FieldString fldPROPNAME
		{
			get { return this.Fields["PROPNAME"] as FieldString; }
		}
		
		public FieldInt fldQUSTATEREP
		{
			get { return this.Fields["QUSTATEREP"] as FieldInt; }
		}
		
		public FieldInt fldDISPFLG
		{
			get { return this.Fields["DISPFLG"] as FieldInt; }
		}
		
		public FieldString fldSQLNAME
		{
			get { return this.Fields["SQLNAME"] as FieldString; }
		}
		
		public FieldString fldLISTSQLNAME
		{
			get { return this.Fields["LISTSQLNAME"] as FieldString; }
		}
		
		public FieldString fldINPMASK
		{
			get { return this.Fields["INPMASK"] as FieldString; }
		}
		
		public FieldString fldOUTMASK
		{
			get { return this.Fields["OUTMASK"] as FieldString; }
		}
		
		public FieldString fldCDNCMD
		{
			get { return this.Fields["CDNCMD"] as FieldString; }
		}
		
		public FieldString fldATTRSVAL
		{
			get { return this.Fields["ATTRSVAL"] as FieldString; }
		}
		
		public FieldInt fldQUTYPE
		{
			get { return this.Fields["QUTYPE"] as FieldInt; }
		}
		
		public FieldInt fldANSMAXCHR
		{
			get { return this.Fields["ANSMAXCHR"] as FieldInt; }
		}
		
		public FieldString fldCOLNAME
		{
			get { return this.Fields["COLNAME"] as FieldString; }
		}
	}
}
