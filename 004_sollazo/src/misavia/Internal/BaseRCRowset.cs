// ----------------------------------------------------------------------------
#region Using clauses

using System;
using DalteRia;

#endregion

namespace misavia.Internal
{
	/// <summary>
	/// Typed wrapper over GRPMODGRP rows. RCRowset adds a name-case fallback on top of it and reads
	/// DMLCMD as XML.
	/// </summary>
	[TypedInstanceClass("GRPMODGRP", 100)]
	public abstract class BaseRCRowset : TypedRowsetBase
	{
		/// <summary>
		/// Passes twelve field names to the base, each matching one fld property below.
		/// </summary>
		public BaseRCRowset(IntPtr pobj) : base(pobj, new string[] { "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "GRPNAME", "GRPNAMECASE", "GRPSDESC", "TABLENAME", "ATTRSVAL", "GRPDESC", "DEFINEDLANGLIST", "CLASSNAME", "DMLCMD" })
		{			
		}

		public static RCRowset Create(Application app)
		{
			return app.RowsetDefs["GRPMODGRP"].Rowsets.Create(RowsetType.RowsetType_Standard) as RCRowset;
		}
		
		/// <summary>
		/// Swaps the factory's type for GRPMODGRP, creates one rowset, and restores the earlier
		/// type in finally. The as cast yields null if the created object is not an RCRowset.
		/// </summary>
		protected static RCRowset Create(Application app, Type type)
		{
			RowsetDef defRowset = app.RowsetDefs["GRPMODGRP"];
			Type typeOld;
			TypedInstanceFactory fact = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			typeOld = fact.GetTypeAssociateWithRowsetDef(defRowset);
			fact.AddRowsetDef(defRowset, type);
			Rowset temp;
			try{ temp = defRowset.Rowsets.Create(RowsetType.RowsetType_Standard); }finally{ fact.AddRowsetDef(defRowset, typeOld); }
			return temp as RCRowset;
		}
		
		public FieldString fldAPPSYSTNAME
		{
			get { return this.Fields["APPSYSTNAME"] as FieldString; }
		}
		
		public FieldString fldSECTFULLPATH
		{
			get { return this.Fields["SECTFULLPATH"] as FieldString; }
		}
		
		public FieldString fldMODNAME
		{
			get { return this.Fields["MODNAME"] as FieldString; }
		}
		
		public FieldString fldGRPNAME
		{
			get { return this.Fields["GRPNAME"] as FieldString; }
		}
		
		/// <summary>
		/// RCRowset.RowsetNameCase returns this value, falling back to GRPNAME when it is null.
		/// </summary>
		public FieldString fldGRPNAMECASE
		{
			get { return this.Fields["GRPNAMECASE"] as FieldString; }
		}
		
		public FieldString fldGRPSDESC
		{
			get { return this.Fields["GRPSDESC"] as FieldString; }
		}
		
		public FieldString fldTABLENAME
		{
			get { return this.Fields["TABLENAME"] as FieldString; }
		}
		
		public FieldString fldATTRSVAL
		{
			get { return this.Fields["ATTRSVAL"] as FieldString; }
		}
		
		public FieldString fldGRPDESC
		{
			get { return this.Fields["GRPDESC"] as FieldString; }
		}
		
		public FieldString fldDEFINEDLANGLIST
		{
			get { return this.Fields["DEFINEDLANGLIST"] as FieldString; }
		}
		
		public FieldString fldCLASSNAME
		{
			get { return this.Fields["CLASSNAME"] as FieldString; }
		}
		
		/// <summary>
		/// Holds the XML text behind RCRowset.SpicingDefinition. Its getter parses whatever is
		/// stored here, and its setter fills it through SaveToXml.
		/// </summary>
		public FieldString fldDMLCMD
		{
			get { return this.Fields["DMLCMD"] as FieldString; }
		}
	}
}
