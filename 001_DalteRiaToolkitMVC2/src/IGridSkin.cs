/*
 * Declares a grid skin made only of read-write string properties, so a skin is set up by assigning
 * values. By name, the properties fall into grid, header row, line row, pager and footer groups.
 * There are also suffixes for selected and alternate lines, a sort indicator, and image URLs for
 * ascending and descending sort.
 */
using System.Web.UI;			// for HtmlTextWriterTag

namespace DalteRia.Toolkit.MVC2
{
	public interface IGridSkin
	{
		string SelectedLineSuffix { get; set; }
		string AlternateLineSuffix { get; set; }
		string SortIndicator { get; set; }
		string AscSortImageUrl { get; set; }
		string DescSortImageUrl { get; set; }

		string GridStart { get; set; }
		string GridEnd { get; set; }
		string HeaderRowStart { get; set; }
		string HeaderRowEnd { get; set; }
		string HeaderCreate { get; set; }
		string HeaderField { get; set; }

		string LineRowStart { get; set; }
		string LineRowEnd { get; set; }
		string LineDelete { get; set; }
		string LineField { get; set; }

		string PagerSelectedPage { get; set; }
		string PagerSelectedPageStyle { get; set; }
		string PagerSelectablePageStyle { get; set; }
		string PagerStart { get; set; }
		string PagerRowStart { get; set; }
		string PagerRowEnd { get; set; }
		string PagerEnd { get; set; }
		string PagerDropDownCell { get; set; }
		string PagerLinkCell { get; set; }

		string FooterRowStart { get; set; }
		string FooterRowEnd { get; set; }
		string FooterOption { get; set; }
		string FooterField { get; set; }
	}

}
