// ----------------------------------------------------------------------------
#region Using clauses

using System;
using DalteRia;

#endregion

namespace misavia.Internal
{
	/// <summary>
	/// Typed wrapper over the SYSTQUESTTXT definition. Unlike the other wrappers here it has no
	/// APPSYSTNAME or SECTFULLPATH fields, only LANGUE plus six text fields.
	/// </summary>
	[TypedInstanceClass("SYSTQUESTTXT", 100)]
	public abstract class BaseRCFieldLanguage : TypedRowsetBase
	{
		/// <summary>
		/// Sends seven field names to the base, one for each property below.
		/// </summary>
		public BaseRCFieldLanguage(IntPtr pobj) : base(pobj, new string[] { "LANGUE", "QUDESC", "COLDESC1", "COLDESC2", "ANSCHOICE", "QUHELP", "ANSDEFAULT" })
		{			
		}

		public static RCFieldLanguage Create(Application app)
		{
			return app.RowsetDefs["SYSTQUESTTXT"].Rowsets.Create(RowsetType.RowsetType_Standard) as RCFieldLanguage;
		}
		
		/// <summary>
		/// Follows the same swap, create and restore sequence as the other wrappers: the factory's
		/// type for SYSTQUESTTXT is replaced by type, one rowset is created, and the earlier type
		/// is reinstated in finally.
		/// </summary>
		protected static RCFieldLanguage Create(Application app, Type type)
		{
			RowsetDef defRowset = app.RowsetDefs["SYSTQUESTTXT"];
			Type typeOld;
			TypedInstanceFactory fact = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			typeOld = fact.GetTypeAssociateWithRowsetDef(defRowset);
			fact.AddRowsetDef(defRowset, type);
			Rowset temp;
			try{ temp = defRowset.Rowsets.Create(RowsetType.RowsetType_Standard); }finally{ fact.AddRowsetDef(defRowset, typeOld); }
			return temp as RCFieldLanguage;
		}
		
		/// <summary>
		/// LANGUE is the only integer field of this definition; all the others are read as
		/// FieldString.
		/// </summary>
		public FieldInt fldLANGUE
		{
			get { return this.Fields["LANGUE"] as FieldInt; }
		}
		
		public FieldString fldQUDESC
		{
			get { return this.Fields["QUDESC"] as FieldString; }
		}
		
		public FieldString fldCOLDESC1
		{
			get { return this.Fields["COLDESC1"] as FieldString; }
		}
		
		public FieldString fldCOLDESC2
		{
			get { return this.Fields["COLDESC2"] as FieldString; }
		}
		
		public FieldString fldANSCHOICE
		{
			get { return this.Fields["ANSCHOICE"] as FieldString; }
		}
		
		public FieldString fldQUHELP
		{
			get { return this.Fields["QUHELP"] as FieldString; }
		}
		
		public FieldString fldANSDEFAULT
		{
			get { return this.Fields["ANSDEFAULT"] as FieldString; }
		}
	}
}
