/*
 * Typed wrapper over the SYSTACTIONTXT rowset definition, exposing five fields: LANGUE as an
 * integer and the four texts as strings. Its Create helpers mirror those of the SYSTACTION
 * wrapper, creating through the application's rowset factory and casting to RCActionLanguage.
 */
namespace sollazo.Internal
{
	using System;
	using DalteRia;

	[TypedInstanceClassAttribute(@"SYSTACTIONTXT", 100)]
	public abstract class BaseRCActionLanguage : TypedRowsetBase
	{
		public BaseRCActionLanguage(IntPtr pobj) : base(pobj, new string[] {"LANGUE", "TOOLTIPTEXT", "STATUSBARTEXT", "BUTTONTEXT", "ACTIONFULLHELP"})
		{
		}

		public static RowsetDef GetDefinition(Application app)
		{
			return app.RowsetDefs[@"SYSTACTIONTXT"];
		}

		public static RCActionLanguage Create(Application app)
		{
			return app.RowsetDefs[@"SYSTACTIONTXT"].Rowsets.Create() as RCActionLanguage;
		}

		/// <summary>
		/// The factory mapping is swapped to the requested type only for the single Create call and
		/// put back in finally; if that type is not an RCActionLanguage, the result is null.
		/// </summary>
		protected static RCActionLanguage Create(Application app, Type type)
		{
			RowsetDef rdef = app.RowsetDefs[@"SYSTACTIONTXT"];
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
			return rs as RCActionLanguage;
		}

		public DalteRia.FieldInt fldLANGUE { get { return this.Fields["LANGUE"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldTOOLTIPTEXT { get { return this.Fields["TOOLTIPTEXT"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldSTATUSBARTEXT { get { return this.Fields["STATUSBARTEXT"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldBUTTONTEXT { get { return this.Fields["BUTTONTEXT"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldACTIONFULLHELP { get { return this.Fields["ACTIONFULLHELP"] as DalteRia.FieldString; } }
	} // class
} // namespace
