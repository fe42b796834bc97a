/*
 * Shows a database table as a box. FillColumns asks the data access object for column names by
 * index until a call fails, then fetches each column's type, size, decimals and physical name.
 * When the item type has the Physical flag the physical name comes first and the logical name goes
 * in a second subitem; otherwise the physical name goes there. Tooltips are built with
 * BuildColType and the format strings that Init loads. The overload with a join type stores it for
 * GetJoinType to turn into a label.
 */
using System;
using System.Windows.Forms;
using DalteRia.Toolkit;

namespace sollazo.ShowRowsetTree
{
	/// <summary>
	/// Summary description for PanelItemTable.
	/// </summary>
	public class PanelItemTable : PanelItem
	{		
		/// <summary>
		/// FillColumns reads this, so the constructor sets it before filling.
		/// </summary>
		private DalteRia.DDAccess m_oDDAccess;
		/// <summary>
		/// Set only by the second constructor, after the chained constructor has already filled the
		/// rows; otherwise it keeps its default value.
		/// </summary>
		private DalteRia.SCStudioHelper.JoinTypeE m_eJoinType;

		#region private data members
		internal static string m_strTooltip1;
		internal static string m_strTooltip2;
		internal static string m_strUnknown;
		
		#endregion

		public PanelItemTable(PanelItemTable itemFather, DalteRia.DDAccess oDDAccess, string strTblName, DalteRia.RowsetTreeDefNode nodeAssociated, DisplayPanel.ItemTypeE itemType) : base(itemFather, nodeAssociated, strTblName, itemType, string.Empty)
		{
			m_oDDAccess = oDDAccess;			
			this.FillColumns();
			this.Height = this.ComputeHeight();
		}

		public PanelItemTable(PanelItemTable itemFather, DalteRia.DDAccess oDDAccess, string strTblName, DalteRia.RowsetTreeDefNode nodeAssociated, DisplayPanel.ItemTypeE itemType, Enum eJoinType) : this(itemFather, oDDAccess, strTblName, nodeAssociated, itemType)
		{
			m_eJoinType = (DalteRia.SCStudioHelper.JoinTypeE) eJoinType;
		}

		internal static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
		{
			PanelItemTable.m_strTooltip1 = translator.GetItemText("Tooltip1", "Text");
			PanelItemTable.m_strTooltip2 = translator.GetItemText("Tooltip2", "Text");
            PanelItemTable.m_strUnknown = translator.GetItemText("UNKNOWN", "Text");			
		}

        private void FillColumns()
		{
			int i, iFldCnt, iColType, iColMaxSize, iColNumDec;
			string valStr, strPhysName;
			bool bNull;
			System.Windows.Forms.ListViewItem listViewItem;
			
			i= 0;
			valStr = "";
			// Index i counts up from 0, so a table whose first lookup fails gets no rows.
			while (m_oDDAccess.DbDrvGetNTblColNameF (this.Name, i, ref valStr) == DalteRia.DDAccess.DD_ACC_SUCCESS)
			{
				listViewItem = this.Items.Add(valStr);
				listViewItem.Name = valStr;

				// Reset every pass so the previous column's values are not passed in again.
				iColType = 0; bNull = false; strPhysName = string.Empty; iColMaxSize = 0; iColNumDec = 0;
				iFldCnt = 0;
				// If the info lookup fails, the row keeps only its logical name, with no subitem
				// and no tooltip.
				if (m_oDDAccess.DbDrvGetTblColInfoF (this.Name, valStr, ref iColType, ref bNull, ref strPhysName, ref iColMaxSize, ref iColNumDec, ref iFldCnt, true) == DalteRia.DDAccess.DD_ACC_SUCCESS)
				{
					if ((this.Type & DisplayPanel.ItemTypeE.Physical) != 0)
					{
						// Name changes as well as Text, so code that reads row Names sees the
						// physical name.
						listViewItem.Name = strPhysName;
						listViewItem.Text = strPhysName;
						listViewItem.SubItems.Add(valStr).Name = valStr;
						listViewItem.ToolTipText = string.Format(PanelItemTable.m_strTooltip1, valStr, BuildColType(iColType, iColMaxSize, iColNumDec));
					}
					else
					{
						listViewItem.SubItems.Add(strPhysName).Name = strPhysName;
						listViewItem.ToolTipText = string.Format(PanelItemTable.m_strTooltip2, valStr, BuildColType(iColType, iColMaxSize, iColNumDec), strPhysName);
					}
				}
				i++;
			}	
		}

		/// <summary>
		/// Turns a type code and size into a type label: a string of 30 gives VARCHAR(30), and a
		/// decimal of size 10 with 2 decimals gives DECIMAL(8 , 2). A decimal of size 0, or with no
		/// more digits than decimals, is just DECIMAL.
		/// </summary>
		public static string BuildColType(int iColType, int iColMaxSize, int iColNumDec)
		{
			string strType;			
			
			switch (iColType)
			{					
				case (int) DalteRia.FieldDef.TypeE.FldString   :
					strType = "VARCHAR(" + iColMaxSize.ToString() + ")";
					break;
				case (int) DalteRia.FieldDef.TypeE.FldDate     :
					strType = "DATETIME";
					break;										
				case (int) DalteRia.FieldDef.TypeE.FldDecimal  :
					strType = "DECIMAL";
					if ((iColMaxSize != 0) && (iColMaxSize > iColNumDec))
					{
						strType = strType + "(" + (iColMaxSize - iColNumDec).ToString() + " , " + iColNumDec.ToString() + ")";
					}
					break;										
				case (int) DalteRia.FieldDef.TypeE.FldBinary   :
					strType = "RAW(" + iColMaxSize.ToString() + ")";
					break;										
				case (int) DalteRia.FieldDef.TypeE.FldInt16    :
					strType = "INT16";
					break;										
				case (int) DalteRia.FieldDef.TypeE.FldInt32    :
					strType = "INT32";
					break;										
				case (int) DalteRia.FieldDef.TypeE.FldFloat    :
					strType = "FLOAT";
					break;										
				case (int) DalteRia.FieldDef.TypeE.FldChar     :
					strType = "CHAR(" + iColMaxSize.ToString() + ")";
					break;										
				case (int) DalteRia.FieldDef.TypeE.FldBigDate  :
					strType = "DATE";
					break;										
				case (int) DalteRia.FieldDef.TypeE.FldBigTime  :
					strType = "TIME";
					break;										
				case (int) DalteRia.FieldDef.TypeE.FldBoolean  :
					strType = "BOOLEAN";
					break;										
				case (int) DalteRia.FieldDef.TypeE.FldUnknown  :
				default :
					// Appends the same digit pair as DECIMAL after the translated text; size 10
					// with 2 decimals gives that text followed by "8 , 2)".
					strType = PanelItemTable.m_strUnknown + (iColMaxSize - iColNumDec).ToString() + " , " + iColNumDec.ToString() + ")";
					break;										
			}	
			
			return strType;
		}

		/// <summary>
		/// A null table gives the generic "Join". A join type not listed here throws.
		/// </summary>
		internal static string GetJoinType(PanelItemTable piTable)
		{
			string strName;
			if (piTable == null)
			{
				strName = "Join";
			}
			else
			{
				switch (piTable.m_eJoinType)
				{
					case DalteRia.SCStudioHelper.JoinTypeE.CrossJoin:
						strName = "Cross Join";
						break;
					case DalteRia.SCStudioHelper.JoinTypeE.FullJoin:
						strName = "Full Outer Join";
						break;
					case DalteRia.SCStudioHelper.JoinTypeE.InnerJoin:
						strName = "Inner Join";
						break;
					case DalteRia.SCStudioHelper.JoinTypeE.LeftJoin:
						strName = "Left Outer Join";
						break;
					case DalteRia.SCStudioHelper.JoinTypeE.RightJoin:
						strName = "Right Outer Join";							
						break;
					default :
						throw new Exception("Unknown join type");
				}
			}

			return strName;
		}
	}
}
