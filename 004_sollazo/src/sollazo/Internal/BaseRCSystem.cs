/*
 * Typed wrapper over the SYSTSYST rowset definition. The constructor hands the base the nine
 * column names. Static helpers look the definition up in the application and create rowsets from
 * it. Each fld property fetches one column's field by name and casts it to its typed field class.
 * Create(app, type) lets a subclass choose which class the factory builds for one call.
 */
using System;

using DalteRia;

namespace sollazo.Internal
{
	[DalteRia.TypedInstanceClass("SYSTSYST", 100)]
	public abstract class BaseRCSystem : DalteRia.TypedRowsetBase
	{
		public BaseRCSystem(IntPtr pobj) : base(pobj, new string[] { "APPSYSTNAME", "APPSYSTNAMECASE", "SYSTDESC", "SYSTDIR", "SYSTLANGUE", "CREATIONDATE", "LASTMODIFDATE", "SYSTMODIF", "SYSTNOTES" })
		{
		}

		public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
		{
			return app.RowsetDefs["SYSTSYST"];
		}

		public static RCSystem Create(DalteRia.Application app)
		{
			return app.RowsetDefs["SYSTSYST"].Rowsets.Create() as RCSystem;
		}

		/// <summary>
		/// Swaps the factory's class for SYSTSYST to type, creates one rowset, then restores the
		/// previous class in finally, so later creations are unaffected even if Create throws. The
		/// result is null if the built object is not an RCSystem.
		/// </summary>
		protected static RCSystem Create(DalteRia.Application app, Type type)
		{
			DalteRia.Rowset rowset;
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs["SYSTSYST"];
			DalteRia.TypedInstanceFactory factory = app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory;
			Type previousType = factory.GetTypeAssociateWithRowsetDef(rowsetDef);
			factory.AddRowsetDef(rowsetDef, type);
			try
			{
				rowset = rowsetDef.Rowsets.Create();
			}
			finally
			{
				factory.AddRowsetDef(rowsetDef, previousType);
			}
			return rowset as RCSystem;
		}

		/// <summary>
		/// Each accessor casts with as, so it returns null when the field exists with another type.
		/// </summary>
		public DalteRia.FieldString fldAPPSYSTNAME
		{
			get
			{
				return this.Fields["APPSYSTNAME"] as DalteRia.FieldString;
			}
		}

		public DalteRia.FieldString fldAPPSYSTNAMECASE
		{
			get
			{
				return this.Fields["APPSYSTNAMECASE"] as DalteRia.FieldString;
			}
		}

		public DalteRia.FieldString fldSYSTDESC
		{
			get
			{
				return this.Fields["SYSTDESC"] as DalteRia.FieldString;
			}
		}

		public DalteRia.FieldString fldSYSTDIR
		{
			get
			{
				return this.Fields["SYSTDIR"] as DalteRia.FieldString;
			}
		}

		public DalteRia.FieldInt fldSYSTLANGUE
		{
			get
			{
				return this.Fields["SYSTLANGUE"] as DalteRia.FieldInt;
			}
		}

		public DalteRia.FieldDateTime fldCREATIONDATE
		{
			get
			{
				return this.Fields["CREATIONDATE"] as DalteRia.FieldDateTime;
			}
		}

		public DalteRia.FieldDateTime fldLASTMODIFDATE
		{
			get
			{
				return this.Fields["LASTMODIFDATE"] as DalteRia.FieldDateTime;
			}
		}

		public DalteRia.FieldDateTime fldSYSTMODIF
		{
			get
			{
				return this.Fields["SYSTMODIF"] as DalteRia.FieldDateTime;
			}
		}

		public DalteRia.FieldString fldSYSTNOTES
		{
			get
			{
				return this.Fields["SYSTNOTES"] as DalteRia.FieldString;
			}
		}
	}
}
