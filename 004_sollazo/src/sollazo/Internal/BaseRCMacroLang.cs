using System;
using DalteRia;

namespace sollazo.Internal
{
	#region class BaseRCMacroLang

	/// <summary>
	/// Typed field access for the MacroLang row set (the macro's texts, one line per language),
	/// listing its field names in the base constructor.
	/// </summary>
	[TypedInstanceClass("MacroLang", 100)]
	public abstract class BaseRCMacroLang : TypedRowsetBase
	{
		#region Constructor

		public BaseRCMacroLang(IntPtr pobj)
			: base(pobj, new string[] { "LANGUE", "MACRONAME", "MACRODESC", "MACROSQLCMD", "MACROACCKEY" })
		{
		}
		#endregion
		#region Main methods

		public static RowsetDef GetDefinition(Application app)
		{
			return app.RowsetDefs["MacroLang"];
		}
		public static RCMacroLang Create(Application app)
		{
			return app.RowsetDefs["MacroLang"].Rowsets.Create() as RCMacroLang;
		}
		#endregion
		#region Properties

		public FieldInt fldLANGUE { get { return this.Fields["LANGUE"] as FieldInt; } }
		public FieldString fldMACRONAME { get { return this.Fields["MACRONAME"] as FieldString; } }
		public FieldString fldMACRODESC { get { return this.Fields["MACRODESC"] as FieldString; } }
		public FieldString fldMACROSQLCMD { get { return this.Fields["MACROSQLCMD"] as FieldString; } }
		public FieldString fldMACROACCKEY { get { return this.Fields["MACROACCKEY"] as FieldString; } }
		#endregion
	}

	#endregion
}
