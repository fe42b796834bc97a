// ----------------------------------------------------------------------------
#region Using clauses

using System;
using DalteRia;

#endregion

namespace misavia.Internal
{
	/// <summary>
	/// Typed wrapper over rows of the rowset definition named SYSTCOL, the same name both Create
	/// methods look up in app.RowsetDefs. RCColumn derives from it and carries the same definition
	/// name, with 200 where this class has 100.
	/// </summary>
	[TypedInstanceClass("SYSTCOL", 100)]
	public abstract class BaseRCColumn : TypedRowsetBase
	{
		/// <summary>
		/// Passes the native object pointer and the list of field names to TypedRowsetBase. Each of
		/// the fourteen names is also the key read by one fld property below, so renaming a column
		/// means changing both the string here and the one in its property.
		/// </summary>
		public BaseRCColumn(IntPtr pobj) : base(pobj, new string[] { "APPSYSTNAME", "SECTFULLPATH", "COLNAME", "COLNAMECASE", "COLFULLNAME", "COLTYPE", "COLMAXSIZE", "COLNUMDEC", "COLSYNONYM", "COLAUTHOR", "COLVERSION", "COLCREATION", "COLMODIF", "COLDESC" })
		{			
		}

		/// <summary>
		/// Creates a standard rowset from the SYSTCOL definition. The as cast yields null when the
		/// factory builds an object that is not an RCColumn.
		/// </summary>
		public static RCColumn Create(Application app)
		{
			return app.RowsetDefs["SYSTCOL"].Rowsets.Create(RowsetType.RowsetType_Standard) as RCColumn;
		}
		
		/// <summary>
		/// Temporarily maps SYSTCOL to the given type in the application's TypedInstanceFactory and
		/// creates one rowset. The finally block restores the previous mapping, so even a creation
		/// that throws leaves later calls producing the earlier type.
		/// </summary>
		protected static RCColumn Create(Application app, Type type)
		{
			RowsetDef defRowset = app.RowsetDefs["SYSTCOL"];
			Type typeOld;
			TypedInstanceFactory fact = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			typeOld = fact.GetTypeAssociateWithRowsetDef(defRowset);
			fact.AddRowsetDef(defRowset, type);
			Rowset temp;
			try{ temp = defRowset.Rowsets.Create(RowsetType.RowsetType_Standard); }finally{ fact.AddRowsetDef(defRowset, typeOld); }
			return temp as RCColumn;
		}
		
		/// <summary>
		/// Each property looks its field up by name on every access and casts it with as, so a
		/// field of another class comes back as null.
		/// </summary>
		public FieldString fldAPPSYSTNAME
		{
			get { return this.Fields["APPSYSTNAME"] as FieldString; }
		}
		
		public FieldString fldSECTFULLPATH
		{
			get { return this.Fields["SECTFULLPATH"] as FieldString; }
		}
		
		public FieldString fldCOLNAME
		{
			get { return this.Fields["COLNAME"] as FieldString; }
		}
		
		public FieldString fldCOLNAMECASE
		{
			get { return this.Fields["COLNAMECASE"] as FieldString; }
		}
		
		public FieldString fldCOLFULLNAME
		{
			get { return this.Fields["COLFULLNAME"] as FieldString; }
		}
		
		public FieldInt fldCOLTYPE
		{
			get { return this.Fields["COLTYPE"] as FieldInt; }
		}
		
		public FieldInt fldCOLMAXSIZE
		{
			get { return this.Fields["COLMAXSIZE"] as FieldInt; }
		}
		
		public FieldInt fldCOLNUMDEC
		{
			get { return this.Fields["COLNUMDEC"] as FieldInt; }
		}
		
		public FieldString fldCOLSYNONYM
		{
			get { return this.Fields["COLSYNONYM"] as FieldString; }
		}
		
		public FieldString fldCOLAUTHOR
		{
			get { return this.Fields["COLAUTHOR"] as FieldString; }
		}
		
		public FieldString fldCOLVERSION
		{
			get { return this.Fields["COLVERSION"] as FieldString; }
		}
		
		public FieldDateTime fldCOLCREATION
		{
			get { return this.Fields["COLCREATION"] as FieldDateTime; }
		}
		
		public FieldDateTime fldCOLMODIF
		{
			get { return this.Fields["COLMODIF"] as FieldDateTime; }
		}
		
		public FieldString fldCOLDESC
		{
			get { return this.Fields["COLDESC"] as FieldString; }
		}
	}
}
