// ----------------------------------------------------------------------------
#region Using clauses

using System;
using DalteRia;

#endregion

namespace misavia.Internal
{
	/// <summary>
	/// Typed wrapper over rows of the SYSTQUEST definition. RCField builds on it: its fields
	/// QUTYPE, QUNAME and QUNAMECASE feed RCField's choice-type and name-case logic.
	/// </summary>
	[TypedInstanceClass("SYSTQUEST", 100)]
	public abstract class BaseRCField : TypedRowsetBase
	{
		/// <summary>
		/// Hands the pointer and twenty-five field names to the base, each matching the key of one
		/// fld property. Names such as COLTYPE, COLMAXSIZE and COLNUMDEC also appear in the SYSTCOL
		/// wrapper, with the same field classes.
		/// </summary>
		public BaseRCField(IntPtr pobj) : base(pobj, new string[] { "APPSYSTNAME", "SECTFULLPATH", "QUNAME", "QUNAMECASE", "QUSDESC", "COLNAME", "QUTYPE", "CTLTYPE", "ANSMINCHR", "ANSMAXCHR", "ANSNUMDEC", "ANSMINVALUE", "ANSMAXVALUE", "DISPFLG", "INPMASK", "OUTMASK", "COLTYPE", "ATTRSVAL", "COLMAXSIZE", "DEFINEDLANGLIST", "COLNUMDEC", "QUNOTES", "CDNCMD", "LISTSQLNAME", "PROPNAME" })
		{			
		}

		/// <summary>
		/// Creates a rowset from the SYSTQUEST definition using whatever type the factory currently
		/// maps to it. The result is null if that type is not an RCField.
		/// </summary>
		public static RCField Create(Application app)
		{
			return app.RowsetDefs["SYSTQUEST"].Rowsets.Create(RowsetType.RowsetType_Standard) as RCField;
		}
		
		/// <summary>
		/// Lets subclasses of RCField get instances of their own type. The override lives in the
		/// factory obtained from app, so it applies to every rowset created from SYSTQUEST until
		/// the finally block puts the old type back, whether creation succeeded or threw.
		/// </summary>
		protected static RCField Create(Application app, Type type)
		{
			RowsetDef defRowset = app.RowsetDefs["SYSTQUEST"];
			Type typeOld;
			TypedInstanceFactory fact = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			typeOld = fact.GetTypeAssociateWithRowsetDef(defRowset);
			fact.AddRowsetDef(defRowset, type);
			Rowset temp;
			try{ temp = defRowset.Rowsets.Create(RowsetType.RowsetType_Standard); }finally{ fact.AddRowsetDef(defRowset, typeOld); }
			return temp as RCField;
		}
		
		public FieldString fldAPPSYSTNAME
		{
			get { return this.Fields["APPSYSTNAME"] as FieldString; }
		}
		
		public FieldString fldSECTFULLPATH
		{
			get { return this.Fields["SECTFULLPATH"] as FieldString; }
		}
		
		public FieldString fldQUNAME
		{
			get { return this.Fields["QUNAME"] as FieldString; }
		}
		
		/// <summary>
		/// When this field is null, RCField.FieldNameCase returns the QUNAME value instead.
		/// </summary>
		public FieldString fldQUNAMECASE
		{
			get { return this.Fields["QUNAMECASE"] as FieldString; }
		}
		
		public FieldString fldQUSDESC
		{
			get { return this.Fields["QUSDESC"] as FieldString; }
		}
		
		public FieldString fldCOLNAME
		{
			get { return this.Fields["COLNAME"] as FieldString; }
		}
		
		/// <summary>
		/// RCField.GetFieldType casts this integer to FieldType and treats a null value as
		/// FIELD_TYPE_UNKNOWN.
		/// </summary>
		public FieldInt fldQUTYPE
		{
			get { return this.Fields["QUTYPE"] as FieldInt; }
		}
		
		public FieldInt fldCTLTYPE
		{
			get { return this.Fields["CTLTYPE"] as FieldInt; }
		}
		
		public FieldInt fldANSMINCHR
		{
			get { return this.Fields["ANSMINCHR"] as FieldInt; }
		}
		
		public FieldInt fldANSMAXCHR
		{
			get { return this.Fields["ANSMAXCHR"] as FieldInt; }
		}
		
		public FieldInt fldANSNUMDEC
		{
			get { return this.Fields["ANSNUMDEC"] as FieldInt; }
		}
		
		/// <summary>
		/// The answer bounds are decimal fields, while the character limits ANSMINCHR and ANSMAXCHR
		/// are integers. Because the getter casts to the declared class, a mismatch gives null
		/// rather than an exception.
		/// </summary>
		public FieldDecimal fldANSMINVALUE
		{
			get { return this.Fields["ANSMINVALUE"] as FieldDecimal; }
		}
		
		public FieldDecimal fldANSMAXVALUE
		{
			get { return this.Fields["ANSMAXVALUE"] as FieldDecimal; }
		}
		
		public FieldInt fldDISPFLG
		{
			get { return this.Fields["DISPFLG"] as FieldInt; }
		}
		
		public FieldString fldINPMASK
		{
			get { return this.Fields["INPMASK"] as FieldString; }
		}
		
		public FieldString fldOUTMASK
		{
			get { return this.Fields["OUTMASK"] as FieldString; }
		}
		
		public FieldInt fldCOLTYPE
		{
			get { return this.Fields["COLTYPE"] as FieldInt; }
		}
		
		public FieldString fldATTRSVAL
		{
			get { return this.Fields["ATTRSVAL"] as FieldString; }
		}
		
		public FieldInt fldCOLMAXSIZE
		{
			get { return this.Fields["COLMAXSIZE"] as FieldInt; }
		}
		
		public FieldString fldDEFINEDLANGLIST
		{
			get { return this.Fields["DEFINEDLANGLIST"] as FieldString; }
		}
		
		public FieldInt fldCOLNUMDEC
		{
			get { return this.Fields["COLNUMDEC"] as FieldInt; }
		}
		
		public FieldString fldQUNOTES
		{
			get { return this.Fields["QUNOTES"] as FieldString; }
		}
		
		public FieldString fldCDNCMD
		{
			get { return this.Fields["CDNCMD"] as FieldString; }
		}
		
		public FieldString fldLISTSQLNAME
		{
			get { return this.Fields["LISTSQLNAME"] as FieldString; }
		}
		
		public FieldString fldPROPNAME
		{
			get { return this.Fields["PROPNAME"] as FieldString; }
		}
	}
}
