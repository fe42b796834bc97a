using System.Web;
using System.Web.Mvc;

namespace DalteRia.Toolkit.MVC2
{
	/// <summary>
	/// Represents the options for the grid.
	/// </summary>
	public class GridOptions : ActionState
	{
		string m_strPartialViewName;
		string m_strPanelToUpdate;
		int m_iPageSize;
		PagerTypeE m_ePagerType;
		bool m_bIsSortAllowed;
		bool m_bIsPagingAllowed;
		HeaderTextSourceE m_eHeaderTextSource;
				
		/// <summary>
		/// Defaults: sorting and paging on, 10 rows per page, drop-down pager, prompt as header
		/// text. The two strings start empty rather than null.
		/// </summary>
		public GridOptions()
		{
			IsSortAllowed = true;
			IsPagingAllowed = true;
			PartialViewName = string.Empty;
			PanelToUpdate = string.Empty;
			PageSize = 10;
			PagerType = PagerTypeE.eDropDownList;
			HeaderTextSource = HeaderTextSourceE.Fld_Prompt;
		}

		/// <summary>
		/// The name of the partial view file.
		/// </summary>
		public string PartialViewName
		{
			get { return m_strPartialViewName; }
            set { m_strPartialViewName = value; }
		}

		/// <summary>
		/// The id of the HTML object that must be updated after a successfull partial postback.
		/// </summary>
		public string PanelToUpdate
		{
			get { return m_strPanelToUpdate; }
            set { m_strPanelToUpdate = value; }
		}

		
		/// <summary>
		/// The number of rows to be displayed on each grid page.
		/// </summary>
		public int PageSize
		{
			get { return m_iPageSize; }
            set { m_iPageSize = value; }
		}

		/// <summary>
		/// The type of the control implementing navigation across the pages.
		/// The capacity of a page is specified by the property PageSize.
		/// </summary>
		public PagerTypeE PagerType
		{
			get { return m_ePagerType; }
            set { m_ePagerType = value; }
		}

		/// <summary>
		/// Whether the rowset associated with the gird can be sorted by a specified column.
		/// </summary>
		public bool IsSortAllowed
		{
			get { return m_bIsSortAllowed; }
            set { m_bIsSortAllowed = value; }
		}

		/// <summary>
		/// Whether the rowset associated with the gird can be spread across <see cref="PageSize">pages</see>.
		/// </summary>
		public bool IsPagingAllowed
		{
			get { return m_bIsPagingAllowed; }
            set { m_bIsPagingAllowed = value; }
		}

		/// <summary>
		/// The source for the text of the header (prompt or name).
		/// </summary>
		public HeaderTextSourceE HeaderTextSource
		{
			get { return m_eHeaderTextSource; }
            set { m_eHeaderTextSource = value; }
		}
	}	// Class GridOptions
}	// Namespace DalteRia.Toolkit.MVC2
