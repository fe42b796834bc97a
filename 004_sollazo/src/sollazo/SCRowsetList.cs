/*
 * Caches the rowset names of one module, read by the GET_GRP_LIST query, and maps each name lazily
 * to an SCFldList of its fields. Nothing loads until SetModule names a system and module; changing
 * either reloads from scratch and drops the cached field lists. GetFieldList builds and stores a
 * field list on first request, and Refresh updates the names in place while keeping and refreshing
 * lists already built.
 */
using DalteRia.Framework.Window;
using System;
using System.Collections;
using DalteRia;
namespace sollazo
{
	/// <summary>
	/// Summary description for SCRowsetList.
	/// </summary>
	internal class SCRowsetList : SortedList
	{
		private Connection m_conn;
		private string m_strSysName;
		private string m_strModName;
		public SCRowsetList(Connection conn)
		{
			m_conn = conn;
			m_strSysName = null;
			m_strModName = null;
		}
		/// <summary>
		/// Refresh keeps entries for names still returned, so their cached field lists survive. It
		/// adds new names with null values and removes names no longer returned.
		/// </summary>
		private void ReadRowsetList(bool bRefresh)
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
			strSql = m_conn.Application.GetAtomText("GET_GRP_LIST", AtomType.SQLCOMMAND);
			cmdGetItemList = m_conn.SqlCommands.Open(strSql, SqlOptimization.LongRequest);
			using (cmdGetItemList)
			{
				cmdGetItemList.SetParameterValue("APPSYSTNAME", m_strSysName, DalteRia.FieldType.FIELDTYPE_VARCHAR);
				cmdGetItemList.SetParameterValue("MODNAME", m_strModName, DalteRia.FieldType.FIELDTYPE_VARCHAR);
				if (cmdGetItemList.Execute(out curGetItemList) == 0)
					using (curGetItemList)
					{
						while (curGetItemList.Fetch() == 0)
						{
							strName = curGetItemList.GetColumnValue(0);
							if (aryExistingKeys != null)
							{
								if (ContainsKey(strName))
									aryExistingKeys.Remove(strName);
								else
									Add(strName, null);
							}else
								Add(strName, null);
						}
					}
				if (aryExistingKeys != null)
				{
					foreach (object item in aryExistingKeys)
						Remove(item);
				}
			}
		}
		public void SetModule(string strSysName, string strModName)
		{
			// Names compare case-insensitively, so switching from "Sys" to "SYS" with the same
			// module does not reload. Null fields mean nothing has been loaded yet.
			if (m_strSysName == null || m_strModName == null
				|| String.Compare(strSysName, m_strSysName, true) != 0
				|| String.Compare(strModName, m_strModName, true) != 0)
			{
				m_strSysName = strSysName;
				m_strModName = strModName;
				ReadRowsetList(false);
			}
		}
		public void Refresh()
		{
			if (m_strSysName != null && m_strModName != null)
			{
				// Rowset names are updated first, so field lists of removed rowsets are dropped
				// rather than refreshed. New rowsets hold null and are skipped.
				ReadRowsetList(true);
				foreach (object item in Values)
				{
					SCFldList listFld = item as SCFldList;
					if (listFld != null)
						listFld.Refresh();
				}
			}
		}
		public string SystemName
		{
			get { return m_strSysName; }
		}
		public string ModuleName
		{
			get { return m_strModName; }
		}
		public SCFldList GetFieldList(string strRowsetName)
		{
			SCFldList objRet;
			int nIndex = IndexOfKey(strRowsetName);
			if (nIndex != -1)
			{
				// A null slot means the field list has not been built yet. It is created with the
				// current system and module and stored in place for reuse.
				objRet = GetByIndex(nIndex) as SCFldList;
				if (objRet == null)
				{
					objRet = new SCFldList(m_conn, m_strSysName, m_strModName, strRowsetName);
					SetByIndex(nIndex, objRet);
				}
			}
			else
			{
				// Unknown rowset names give null, which IsFieldExist treats as not found.
				objRet = null;
			}
			return objRet;
		}
		public bool IsFieldExist(string strRowsetName, string strFldName)
		{
			bool bRet;
			SCFldList listFld = GetFieldList(strRowsetName);
			if (listFld == null)
				bRet = false;
			else
				bRet = listFld.ContainsKey(strFldName);
			return bRet;
		}
		public string GetChoiceList()
		{
			// Keys are joined in the list's sorted order.
			string[] strList = new string[Keys.Count];
			Keys.CopyTo(strList, 0);
			return string.Join(",", strList);
		}
	}
}
