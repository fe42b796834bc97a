/*
 * Typed wrapper over the SYSTMENULIST rowset definition with sixteen fields, of which MENUPOS and
 * ACCESSCAT are integers and the rest are strings. Static helpers find the definition and create
 * rowsets through the application's object factory, casting the result to the derived
 * RCChainingMenu type.
 */
namespace sollazo.Internal
{
	using System;
	using DalteRia;

	[TypedInstanceClassAttribute(@"SYSTMENULIST", 100)]
	public abstract class BaseRCChainingMenu : TypedRowsetBase
	{
		public BaseRCChainingMenu(IntPtr pobj) : base(pobj, new string[] {"APPOWNSYSTNAME", "SECTFULLPATH", "APPSYSTNAME", "APPSUBSYSTNAME", "MENUPOS", "MENUPROG", "MENUSDESC", "ACCESSCAT", "PROTECPRGID", "MENUNOTES", "MENU_ITEM_TYPE", "DEFINEDLANGLIST", "MENU_SYSTEM", "MENU_PROG", "MENU_MENU", "MENU_APPL"})
		{
		}

		public static RowsetDef GetDefinition(Application app)
		{
			return app.RowsetDefs[@"SYSTMENULIST"];
		}

		/// <summary>
		/// Returns null rather than throwing when the factory's current type for SYSTMENULIST is
		/// not an RCChainingMenu, so callers must check the result.
		/// </summary>
		public static RCChainingMenu Create(Application app)
		{
			return app.RowsetDefs[@"SYSTMENULIST"].Rowsets.Create() as RCChainingMenu;
		}

		/// <summary>
		/// Overrides the factory's association only around the one Create call. The earlier type is
		/// read first so that finally can put it back even when Create throws. A type outside the
		/// RCChainingMenu hierarchy yields null from the final cast.
		/// </summary>
		protected static RCChainingMenu Create(Application app, Type type)
		{
			RowsetDef rdef = app.RowsetDefs[@"SYSTMENULIST"];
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
			return rs as RCChainingMenu;
		}

		/// <summary>
		/// Each accessor looks the field up by name on every call; the as cast gives null if the
		/// named field is of another field class.
		/// </summary>
		public DalteRia.FieldString fldAPPOWNSYSTNAME { get { return this.Fields["APPOWNSYSTNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldSECTFULLPATH { get { return this.Fields["SECTFULLPATH"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldAPPSYSTNAME { get { return this.Fields["APPSYSTNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldAPPSUBSYSTNAME { get { return this.Fields["APPSUBSYSTNAME"] as DalteRia.FieldString; } }
		public DalteRia.FieldInt fldMENUPOS { get { return this.Fields["MENUPOS"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldMENUPROG { get { return this.Fields["MENUPROG"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldMENUSDESC { get { return this.Fields["MENUSDESC"] as DalteRia.FieldString; } }
		public DalteRia.FieldInt fldACCESSCAT { get { return this.Fields["ACCESSCAT"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldPROTECPRGID { get { return this.Fields["PROTECPRGID"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldMENUNOTES { get { return this.Fields["MENUNOTES"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldMENU_ITEM_TYPE { get { return this.Fields["MENU_ITEM_TYPE"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldDEFINEDLANGLIST { get { return this.Fields["DEFINEDLANGLIST"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldMENU_SYSTEM { get { return this.Fields["MENU_SYSTEM"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldMENU_PROG { get { return this.Fields["MENU_PROG"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldMENU_MENU { get { return this.Fields["MENU_MENU"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldMENU_APPL { get { return this.Fields["MENU_APPL"] as DalteRia.FieldString; } }
	} // class
} // namespace
