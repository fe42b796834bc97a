/*
 * Lists the two pager styles: a drop-down list or links.
 */
using System.Web.Mvc;

namespace DalteRia.Toolkit.MVC2
{
	public enum PagerTypeE { eDropDownList, eLinks };
}
