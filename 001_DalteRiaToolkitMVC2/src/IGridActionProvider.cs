/*
 * Declares the methods that produce grid markup as strings: one for tag values, one for the pager
 * drop-down list, one for pager links and one for sortable field headers. Each method takes the
 * HtmlHelper and the rowset being shown. The pager and sort methods also take the id of a control
 * to update and a partial view name. HeaderTextSourceE chooses which field text a header uses.
 */
using System.Web.Mvc;

namespace DalteRia.Toolkit.MVC2
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object", Justification = "It is a string")]
	public enum HeaderTextSourceE { Fld_Prompt, Fld_Header1, Fld_Header2 };

	public interface IGridActionProvider
	{
		string GetTagValue(HtmlHelper htmlHelper, string strTag, Rowset rowset, ActionState actionState, string strPK, int iCurrentLine, int iSelectedLine, string strTargetRowsetName);
		string GetPagerDropDownList(HtmlHelper htmlHelper, string strId, Rowset rowset, int iPageSize, int iNumOfPages, int iCurrentPageIndex, string strControlToUpdate, string strPartialViewName);
		string GetPagerActionLink(HtmlHelper htmlHelper, Rowset rowset, int iPageSize, int iPageIndex, string strControlToUpdate, string strPartialViewName);
		string GetFldSortActionLink(HtmlHelper htmlHelper, Rowset rowset, FieldDef fldDef, Order eOrder, HeaderTextSourceE eHeaderTextSource, string strControlToUpdate, string strPartialViewName);
	}
}
