/*
 * Holds the field names of one rowset in a sorted list keyed by name with null values. The names
 * come from the GET_FLD_LIST query for a system, module and rowset fixed at construction. The
 * constructor loads at once, Refresh reloads in place, and GetChoiceList joins the names with
 * commas.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DalteRia;
namespace sollazo
{
	/// <summary>
	/// Summary description for SCFldList.
	/// </summary>
	internal class SCFldList : SortedList
	{
		private Connection m_conn;
		private string m_strSysName;
		private string m_strModName;
		private string m_strRowsetName;
		public SCFldList(Connection conn, string strSysName, string strModName, string strRowsetName)
		{
			m_conn = conn;
			m_strSysName = strSysName;
			m_strModName = strModName;
			m_strRowsetName = strRowsetName;
			ReadFldList(false);
		}
		/// <summary>
		/// Refresh mode merges instead of clearing. With keys {A,B} and a query returning B and C,
		/// B leaves the snapshot, C is added, and the leftover A is removed, giving {B,C}.
		/// </summary>
		private void ReadFldList(bool bRefresh)
		{
			SqlCommand cmdGetItemList;
			SqlCursor curGetItemList;
			ArrayList aryExistingKeys;
			string strSql;
			string strName;
			if (bRefresh)
			{
				aryExistingKeys = new ArrayList(GetKeyList().Count);
				foreach (object item in GetKeyList())
					aryExistingKeys.Add(item);
			}
			else
			{
				aryExistingKeys = null;
				Clear();
			}
			strSql = m_conn.Application.GetAtomText("GET_FLD_LIST", AtomType.SQLCOMMAND);
			cmdGetItemList = m_conn.SqlCommands.Open(strSql, SqlOptimization.LongRequest);
			using (cmdGetItemList)
			{
				cmdGetItemList.SetParameterValue("APPSYSTNAME", m_strSysName, DalteRia.FieldType.FIELDTYPE_VARCHAR);
				cmdGetItemList.SetParameterValue("MODNAME", m_strModName, DalteRia.FieldType.FIELDTYPE_VARCHAR);
				cmdGetItemList.SetParameterValue("GRPNAME", m_strRowsetName, DalteRia.FieldType.FIELDTYPE_VARCHAR);
				// The cursor is read only when Execute returns 0. Otherwise, in refresh mode,
				// every snapshot key stays in the snapshot and is removed below.
				if(cmdGetItemList.Execute(out curGetItemList) == 0)
					using(curGetItemList)
					{
						while (curGetItemList.Fetch() == 0)
						{
							strName = curGetItemList.GetColumnValue(0);
							// ContainsKey guards Add, which would throw on a name already present.
							if (ContainsKey(strName))
							{
								if (aryExistingKeys != null)
									aryExistingKeys.Remove(strName);
							}
							else
							{
								Add(strName, null);
							}
						}
					}
				if (aryExistingKeys != null)
				{
					foreach (object item in aryExistingKeys)
						Remove(item);
				}
			}
		}
		public void Refresh()
		{
			ReadFldList(true);
		}
		public string SystemName
		{
			get { return m_strSysName; }
		}
		public string RowsetName
		{
			get { return m_strRowsetName; }
		}
		public string GetChoiceList()
		{
			string[] strList = new string[Keys.Count];
			Keys.CopyTo(strList, 0);
			// Names come out in the list's sorted key order.
			return string.Join(",", strList);
		}
	}
}
