/*
 * Integrity error list rowset whose displayed values can have tags replaced with descriptions by a
 * HierarchyTranslator attached at creation.
 */
using System;
using System.Data;
using System.Data.OleDb;
using DalteRia;
using DalteRia.UI;
using DalteRia.Toolkit;
using DalteRia.Toolkit.WindowForms;
using misavia;

namespace misavia
{
	/// <summary>
	/// IntegrityErrList Instance class
	/// </summary>

	[TypedInstanceClass("IntegrityErrList", 200)]
	public class RCIntegrityErrorList : misavia.Internal.BaseRCIntegrityErrorList
	{
		/// <summary>
		/// Stays null unless set by the translator-taking Create; while null, values pass through
		/// unchanged.
		/// </summary>
		private HierarchyTranslator m_translator;
		public RCIntegrityErrorList(IntPtr pobj): base(pobj)
		{
		}
	
		#region Creator
		public static RCIntegrityErrorList Create(DalteRia.Application app, HierarchyTranslator translator)
		{
			RCIntegrityErrorList rowset = RCIntegrityErrorList.Create(app);
			rowset.m_translator = translator;
			return rowset;
		}
		#endregion

		public override string GetFieldValue(FieldDef Field, int LineNb, bool ExtValue)
		{
			// Only external values are translated: with ExtValue false or no translator, the base
			// value is returned as is.
			string newValue = (m_translator != null && ExtValue == true) ? m_translator.ReplaceTagByDescription(base.GetFieldValue(Field, LineNb, true)) : base.GetFieldValue(Field, LineNb, ExtValue);
			return newValue;
		}
	}
}
