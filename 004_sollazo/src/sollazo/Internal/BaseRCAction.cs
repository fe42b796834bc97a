/*
 * Typed wrapper over the SYSTACTION rowset definition. The constructor hands the base class the
 * native object pointer and the eleven field names it exposes. The static helpers look the
 * definition up in the application and create new rowsets from it. Each fld property returns one
 * named field cast to its string or integer field class. RCAction derives from it and carries the
 * same rowset attribute with a different number.
 */
namespace sollazo.Internal
{
	using System;
	using DalteRia;

	[TypedInstanceClassAttribute(@"SYSTACTION", 100)]
	public abstract class BaseRCAction : TypedRowsetBase
	{
		public BaseRCAction(IntPtr pobj) : base(pobj, new string[] {"APPSYSTNAME", "SECTFULLPATH", "MODNAME", "ACTIONNAME", "ACTIONFULLNAME", "ACTIONCAT", "ACTIONSTATE", "ACTIONALIVE", "DEFINEDLANGLIST", "ACTIONID", "ACTIONNOTES"})
		{
		}

		public static RowsetDef GetDefinition(Application app)
		{
			return app.RowsetDefs[@"SYSTACTION"];
		}

		/// <summary>
		/// Creation goes through whatever type the application's factory currently maps to
		/// SYSTACTION; the as cast gives null if that object is not an RCAction.
		/// </summary>
		public static RCAction Create(Application app)
		{
			return app.RowsetDefs[@"SYSTACTION"].Rowsets.Create() as RCAction;
		}

		/// <summary>
		/// Temporarily maps the definition to the given type and creates one rowset. The previous
		/// mapping is restored in finally, so a failing Create still leaves the factory as it was.
		/// </summary>
		protected static RCAction Create(Application app, Type type)
		{
			RowsetDef rdef = app.RowsetDefs[@"SYSTACTION"];
			Rowset rs;

			TypedInstanceFactory fact = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			Type currentType = fact.GetTypeAssociateWithRowsetDef(rdef);
			fact.AddRowsetDef(rdef, type);

			try
			{
				rs = rdef.Rowsets.Create();
			}
			finally
			{
				fact.AddRowsetDef(rdef, currentType);
			}
			return rs as RCAction;
		}

		public DalteRia.FieldString fldAPPSYSTNAME { get { return this.Fields["APPSYSTNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldSECTFULLPATH { get { return this.Fields["SECTFULLPATH"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldMODNAME { get { return this.Fields["MODNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldACTIONNAME { get { return this.Fields["ACTIONNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldACTIONFULLNAME { get { return this.Fields["ACTIONFULLNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldInt fldACTIONCAT { get { return this.Fields["ACTIONCAT"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldACTIONSTATE { get { return this.Fields["ACTIONSTATE"] as DalteRia.FieldInt; } }
		public DalteRia.FieldInt fldACTIONALIVE { get { return this.Fields["ACTIONALIVE"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldDEFINEDLANGLIST { get { return this.Fields["DEFINEDLANGLIST"] as DalteRia.FieldString; } }
		public DalteRia.FieldInt fldACTIONID { get { return this.Fields["ACTIONID"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldACTIONNOTES { get { return this.Fields["ACTIONNOTES"] as DalteRia.FieldString; } }
	} // class
} // namespace
