/*
 * Static helpers for the toolkit. They encode multi-part primary keys into one HTML-encoded string
 * and back, and build those keys across a rowset tree hierarchy. They map fields to HTML ids and
 * model property names, open a pooled Application from configuration, and move posted form data
 * and errors between forms, rowsets and ModelState. Key building runs from
 * GetChildRowsetDefHierarchy through BuildPrimaryKey into the flat and jagged hierarchy builders,
 * and GetNavigationKeys encodes the results with EncodeKey. Form reads and field error keys both
 * go through GetFldHtmlID, so they use the same ids, and sort choices persist in a cookie per
 * rowset.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Configuration;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace DalteRia.Toolkit.MVC2
{
	public static class Util
	{
		public const string TagDelimiter = "$$";
		/// <summary>
		/// Appended to a field's HTML id by the GetFldFacadeHtmlID overloads, so "m_Orders_Qty"
		/// becomes "m_Orders_Qty_".
		/// </summary>
		public const string FacadeFldSuffix = "_";

		#region Key Stuff

		/// <summary>
		/// Escapes ':' as "::", ',' as ":@" and ';' as ":;" in each part, joins the parts with ';',
		/// then HTML-encodes the result. For example, ["a;b", "c"] becomes "a:;b;c", and a null or
		/// empty array gives an empty string.
		/// </summary>
		public static string EncodeKey(this string[] arrKey)
		{

			StringBuilder sb = new StringBuilder(256);
			int iPart = 0;
			if (arrKey != null)
				foreach (string s in arrKey)
				{
					// Counted by part, not by length, so an empty first part keeps its ';'.
					if (iPart++ != 0)
						sb.Append(';');
					sb.Append(s.Replace(":", "::").Replace(",", ":@").Replace(";", ":;"));
				}

			return HttpUtility.HtmlEncode(sb.ToString());
		}
		/// <summary>
		/// Returns null for a null string. Otherwise it HTML-decodes, splits on unescaped ';' and
		/// unescapes each part, so for a non-empty array DecodeKey(EncodeKey(k)) gives back the
		/// parts of k. A string with no separator, including the empty string, yields one part.
		/// </summary>
		public static string[] DecodeKey(this string strKey)
		{
			string[] arrKey = null;
			if (strKey != null)
			{
				// Only a ';' after an even run of ':' separates, so "a:;b;c" splits as "a:;b" and
				// "c"; the escape pairs are then restored in one pass from the left, so "::@" gives
				// ":@" and not ":,".
				arrKey = System.Text.RegularExpressions.Regex.Split(HttpUtility.HtmlDecode(strKey), "(?<=(?:^|[^:])(?:::)*);");
				for (int i = 0, cnt = arrKey.Length; i < cnt; ++i)
					arrKey[i] = System.Text.RegularExpressions.Regex.Replace(arrKey[i], ":([:@;])", m => (m.Groups[1].Value == "@") ? "," : m.Groups[1].Value);
			}
			return arrKey;
		}

		/// <summary>
		/// Resolves each name in the comma-separated list from node.GetHierarchy() through the
		/// node's tree definition, keeping the list's order. A null node gives null.
		/// </summary>
		public static RowsetTreeDefNode[] GetChildRowsetDefHierarchy(RowsetTreeDefNode node)
		{
			RowsetTreeDefNode[] aRowsetDefNode = null;
			if (node != null)
			{
				string[] arrName = node.GetHierarchy().Split(new char[] { ',' });

				int nlen = arrName.Length;
				aRowsetDefNode = new RowsetTreeDefNode[nlen];

				for (int i = 0; i < nlen; ++i)
					aRowsetDefNode[i] = node.RowsetTreeDef.FindNode(arrName[i]);
			}
			return aRowsetDefNode;
		}

		/// <summary>
		/// Collects one value per primary-key field, in FieldDefs order, and bExtValue picks
		/// ExtValue over Value. With iLine -1 the values come from each FieldDef itself; otherwise
		/// they are read from line iLine of the active rowset, which must exist.
		/// </summary>
		public static string[] BuildPrimaryKey(RowsetDef rowsetDef, bool bExtValue, int iLine)
		{
			List<string> la = new List<string>();
			foreach (FieldDef x in rowsetDef.FieldDefs)
				if (x.IsPrimaryKey)
				{
					if (iLine == -1)
						la.Add(bExtValue ? x.ExtValue : x.Value);
					else if (rowsetDef.ActiveRowset != null)
						la.Add(rowsetDef.ActiveRowset.Fields[x.Name].GetValue(iLine, bExtValue));
					else
						throw new ArgumentException("iLine cannot work when there are no active Rowsets");
				}
			string[] arrKey = new string[la.Count];
			la.CopyTo(arrKey);
			return arrKey;
		}
		/// <summary>
		/// Concatenates the key values of every node in the hierarchy into one array. Only the
		/// starting node reads line iLine; every other node passes -1 and uses its FieldDefs'
		/// current values. With bIncludeSelf false the parent becomes the starting node, and a
		/// missing parent gives null. For example, nodes with two key fields and one key field give
		/// three values.
		/// </summary>
		public static string[] BuildFlatHierarchyPrimaryKey(RowsetTreeDefNode node, bool bIncludeSelf, bool bExtValue, int iLine)
		{
			string[] key = null;
			if (!bIncludeSelf)
				node = node.Parent as RowsetTreeDefNode;
			if (node != null)
			{
				RowsetTreeDefNode[] aRowsetDefNode = GetChildRowsetDefHierarchy(node);
				List<string> la = new List<string>();
				foreach (RowsetTreeDefNode x in aRowsetDefNode)
					la.AddRange(BuildPrimaryKey(x.RowsetDef, bExtValue, (x == node) ? iLine : -1));
				key = new string[la.Count];
				la.CopyTo(key);
			}
			return key;
		}

		/// <summary>
		/// Same as the overload above with iLine -1, so every node supplies its FieldDefs' current
		/// values.
		/// </summary>
		public static string[] BuildFlatHierarchyPrimaryKey(RowsetTreeDefNode node, bool bIncludeSelf, bool bExtValue)
		{
			return BuildFlatHierarchyPrimaryKey(node, bIncludeSelf, bExtValue, -1);
		}

		/// <summary>
		/// Lists the key field names, or their HTML ids when bHtmlId is set, with strPrefixSuffix
		/// on both sides. For example, the wrapper "#" and the name "Qty" give "#Qty#".
		/// </summary>
		public static string[] BuildPrimaryKeyFieldNames(RowsetDef rowsetDef, string strPrefixSuffix, bool bHtmlId)
		{
			List<string> la = new List<string>();
			foreach (FieldDef x in rowsetDef.FieldDefs)
				if (x.IsPrimaryKey)
				{
					la.Add(strPrefixSuffix + (bHtmlId ? Util.GetFldHtmlID(x) : x.Name) + strPrefixSuffix);
				}
			string[] arrKey = new string[la.Count];
			la.CopyTo(arrKey);
			return arrKey;
		}
		/// <summary>
		/// Uses the same node choice and null result as BuildFlatHierarchyPrimaryKey, but
		/// concatenates key field names instead of values.
		/// </summary>
		public static string[] BuildFlatHierarchyPrimaryKeyFieldNames(RowsetTreeDefNode node, bool bIncludeSelf, string strPrefixSuffix, bool bHtmlId)
		{
			string[] key = null;
			if (!bIncludeSelf)
				node = node.Parent as RowsetTreeDefNode;
			if (node != null)
			{
				RowsetTreeDefNode[] aRowsetDefNode = GetChildRowsetDefHierarchy(node);
				List<string> la = new List<string>();
				foreach (RowsetTreeDefNode x in aRowsetDefNode)
					la.AddRange(BuildPrimaryKeyFieldNames(x.RowsetDef, strPrefixSuffix, bHtmlId));
				key = new string[la.Count];
				la.CopyTo(key);
			}
			return key;
		}

		/// <summary>
		/// Like the flat builder, but keeps one inner array per hierarchy node. The shared list is
		/// cleared after each copy so one node's values do not carry into the next node's array.
		/// </summary>
		public static string[][] BuildHierarchyPrimaryKey(RowsetTreeDefNode node, bool bIncludeSelf, bool bExtValue, int iLine)
		{
			if (!bIncludeSelf)
				node = node.Parent as RowsetTreeDefNode;
			RowsetTreeDefNode[] aRowsetDefNode = GetChildRowsetDefHierarchy(node);
			string[][] key = new string[aRowsetDefNode.Length][];
			List<string> la = new List<string>();
			int i = 0;
			foreach (RowsetTreeDefNode x in aRowsetDefNode)
			{
				la.AddRange(BuildPrimaryKey(x.RowsetDef, bExtValue, (x == node) ? iLine : -1));
				key[i] = new string[la.Count];
				la.CopyTo(key[i]);
				la.Clear();
				++i;
			}
			return key;
		}
		/// <summary>
		/// Counts the primary-key fields of the rowset and of every father rowset, then keeps that
		/// many leading values. For example, one key field on the rowset and two on its father give
		/// 3, so a five-value key is cut to its first three and a two-value key throws. The rowset
		/// must be non-null because the loop reads it before any check.
		/// </summary>
		public static string[] ExtractRowsetKey(this string[] arrKeys, Rowset rowset)
		{
			int numPrimaryKeys = 0;
			do
			{
				numPrimaryKeys += rowset.Fields.Where(x => x.FieldDef.IsPrimaryKey).Count();
				rowset = rowset.FatherRowset;
			} while (rowset != null);
			string[] key = arrKeys;
			if (arrKeys.Length > numPrimaryKeys)
				key = arrKeys.Take(numPrimaryKeys).ToArray();
			else if (arrKeys.Length < numPrimaryKeys)
				throw new ArgumentException("arrKey does not contain all key values of rowset");
			return key;
		}

		/// <summary>
		/// A null rowset gives an empty name and leaves strPrimaryKey unchanged.
		/// </summary>
		public static string GetParentNode(Rowset rowset, ref string strPrimaryKey)
		{
			string strParentNode = string.Empty;
			if (rowset != null)
				strParentNode = Util.GetParentNode(rowset.RowsetTreeDefNode, ref strPrimaryKey);
			return strParentNode;
		}

		/// <summary>
		/// Returns the parent node's name and rewrites strPrimaryKey in place, keeping only the
		/// leading values that the parent's active rowset and its fathers need, encoded again.
		/// Without a parent it returns an empty string and leaves the key as it was.
		/// </summary>
		public static string GetParentNode(RowsetTreeDefNode node, ref string strPrimaryKey)
		{
			string strParentNode = string.Empty;
			if (node != null && node.Parent != null)
			{
				node = (RowsetTreeDefNode)node.Parent;
				strParentNode = node.Name;
				string[] keys = Util.DecodeKey(strPrimaryKey);
				keys = ExtractRowsetKey(keys, node.RowsetDef.ActiveRowset);
				strPrimaryKey = Util.EncodeKey(keys);
			}
			return strParentNode;
		}
		#endregion

		#region Helpers

		public static bool IsNullOrWhiteSpace(this string strValue)
		{
			// Null and empty count as blank, and Trim makes "   " count as blank too.
			return string.IsNullOrEmpty(strValue) || strValue.Trim().Length == 0;
		}

		#endregion

		#region App Stuff

		public static Application GetApplication(ref LanguageCode eLanguage)
		{
			return Util.GetApplication(ref eLanguage, null);
		}

		/// <summary>
		/// Reads ConnectionName, SystemName, ProgramName and UserName from appSettings and throws
		/// if any is missing or blank. Password and DataConnectionName fall back to empty strings,
		/// and the reuse flag from OpenFromPool is not returned.
		/// </summary>
		public static Application GetApplication(ref LanguageCode eLanguage, ProgInitEventHandler progInit)
		{
			Application app;
			NameValueCollection appSettings = ConfigurationManager.AppSettings;

			string strConnectionName = appSettings["ConnectionName"];
			if (Util.IsNullOrWhiteSpace(strConnectionName))
				throw new Exception("The configuration parameter \"ConnectionName\" in web.config is missing or empty.");
			string strSystemName = appSettings["SystemName"];
			if (Util.IsNullOrWhiteSpace(strSystemName))
				throw new Exception("The configuration parameter \"SystemName\" in web.config is missing or empty.");
			string strProgramName = appSettings["ProgramName"];
			if (Util.IsNullOrWhiteSpace(strProgramName))
				throw new Exception("The configuration parameter \"ProgramName\" in web.config is missing or empty.");

			string strUserName = appSettings["UserName"];
			if (Util.IsNullOrWhiteSpace(strUserName))
				throw new Exception("The configuration parameter \"UserName\" in web.config is missing or empty.");
			string strUserPassword = appSettings["Password"];
			if (strUserPassword == null)
				strUserPassword = string.Empty;

			// Only a zero language is replaced. The LanguageCode setting is parsed into the enum
			// and written back through the ref parameter, and a parse failure becomes a
			// configuration error.
			if (eLanguage == 0)
			{
				string strLanguageCode = appSettings["LanguageCode"];
				if (Util.IsNullOrWhiteSpace(strLanguageCode))
					throw new Exception("The configuration parameter \"LanguageCode\" in web.config is missing or empty.");
				try
				{
					eLanguage = (LanguageCode)Enum.Parse(typeof(LanguageCode), strLanguageCode);
				}
				catch
				{
					throw new Exception("The configuration parameter \"LanguageCode\" in web.config has an invalid value.");
				}
			}

			string strDataConnectionName = appSettings["DataConnectionName"];
			if (strDataConnectionName == null)
				strDataConnectionName = string.Empty;

			bool bReuse;
			app = Application.OpenFromPool(strSystemName, strProgramName, strConnectionName, strUserName, strUserPassword,
				eLanguage, 0, 0, 1, 5000, out bReuse, progInit, strDataConnectionName);

			return app;
		}

		#endregion

		#region Field stuff

		/// <summary>
		/// Needs exactly two dot-separated parts, passed in order to app.FieldDef; any other shape,
		/// null or empty gives null.
		/// </summary>
		public static FieldDef GetFldDef(Application app, string strFieldFullName)
		{
			FieldDef fldDef = null;
			if (!string.IsNullOrEmpty(strFieldFullName))
			{
				string[] arrFldFullName = strFieldFullName.Split(new char[] { '.' });
				if (arrFldFullName.Length == 2)
					fldDef = app.FieldDef(arrFldFullName[0], arrFldFullName[1]);
			}
			return fldDef;
		}

		public static string GetFldPrefix()
		{
			return ConfigurationManager.AppSettings["FieldPropertyPrefix"];
		}

		/// <summary>
		/// Builds prefix, then rowset name and "_", then field name, leaving out the rowset part
		/// when the rowset name starts with "$". With prefix "m_", rowset "Orders" and field "Qty"
		/// this gives "m_Orders_Qty", while rowset "$Tmp" gives "m_Qty". A missing
		/// FieldPropertyPrefix setting is null, which concatenation treats as empty.
		/// </summary>
		public static string GetFldHtmlID(FieldDef fldDef)
		{
			string strRowsetPrefix = fldDef.RowsetDef.Name;
			if (strRowsetPrefix.StartsWith("$"))	// emulate FRED's logic
				strRowsetPrefix = string.Empty;
			else
				strRowsetPrefix += "_";

			return GetFldPrefix() + strRowsetPrefix + fldDef.Name;
		}
		public static string GetFldHtmlID(Field fld)
		{
			return GetFldHtmlID(fld.FieldDef);
		}

		/// <summary>
		/// A non-empty "name" entry in htmlAttributes takes precedence; otherwise the computed id
		/// is used.
		/// </summary>
		public static string GetFldHtmlID(FieldDef fldDef, IDictionary<string, object> htmlAttributes)
		{
			string strFldHtmlId = null;

			if (htmlAttributes != null && htmlAttributes.ContainsKey("name"))
				strFldHtmlId = htmlAttributes["name"].ToString();

			if (string.IsNullOrEmpty(strFldHtmlId))
				strFldHtmlId = GetFldHtmlID(fldDef);

			return strFldHtmlId;
		}

		public static string GetFldHtmlID(Field fld, IDictionary<string, object> htmlAttributes)
		{
			return GetFldHtmlID(fld.FieldDef, htmlAttributes);
		}

		/// <summary>
		/// Strips the prefix and rowset part from the id and looks up what remains in rs.Fields;
		/// for example, "m_Orders_Qty" on rowset "Orders" yields field "Qty".
		/// </summary>
		public static Field GetFldFromHtmlID(Rowset rs, string strFldHtmlId)
		{
			// this is a mirror of GetFldHtmlID
			string strRowsetPrefix = rs.RowsetDef.Name;
			if (strRowsetPrefix.StartsWith("$"))	// emulate FRED's logic
				strRowsetPrefix = string.Empty;
			else
				strRowsetPrefix += "_";

			string strFldName = strFldHtmlId.Replace(GetFldPrefix() + strRowsetPrefix, "");

			return rs.Fields[strFldName];
		}

		public static string GetFldFacadeHtmlID(FieldDef fldDef, IDictionary<string, object> htmlAttributes)
		{
			return GetFldHtmlID(fldDef, htmlAttributes) + FacadeFldSuffix;
		}

		public static string GetFldFacadeHtmlID(Field fld, IDictionary<string, object> htmlAttributes)
		{
			return GetFldFacadeHtmlID(fld.FieldDef, htmlAttributes);
		}

		public static string GetFldFacadeHtmlID(Field fld)
		{
			return GetFldFacadeHtmlID(fld.FieldDef, null);
		}

		public static string GetFldFacadeHtmlID(FieldDef fldDef)
		{
			return GetFldFacadeHtmlID(fldDef, null);
		}

		public static string GetFldModelPropertyName(Field fld)
		{
			return GetFldModelPropertyName(fld.FieldDef);
		}

		/// <summary>
		/// Unlike the HTML id this has no rowset part: prefix "m_" and field "Qty" give "m_Qty".
		/// </summary>
		public static string GetFldModelPropertyName(FieldDef fldDef)
		{
			return GetFldPrefix() + fldDef.Name;
		}
		#endregion

		#region Navigation stuff

		/// <summary>
		/// Works out the count of undeleted lines, the current position, and encoded keys for the
		/// first, previous, next and last undeleted lines. Navigation runs over rowsetSB when
		/// rowsetTrans is its tree's root and rowsetSB is given; otherwise it runs over
		/// rowsetTrans. Any key that is not found stays an empty string.
		/// </summary>
		public static void GetNavigationKeys(Rowset rowsetSB, Rowset rowsetTrans, out int iTotalCount, out int iCurrentLine, out string strFirstPK, out string strPrevPK, out string strNextPK, out string strLastPK, bool bAllowCurrent)
		{
			int iNextLine = -1;
			int iPrevLine = -1;
			int iFirstLine = -1;
			int iLastLine = -1;
			iTotalCount = 0;
			iCurrentLine = 0;
			strFirstPK = string.Empty;
			strPrevPK = string.Empty;
			strNextPK = string.Empty;
			strLastPK = string.Empty;

			// we need to determine whether rowset or the SB should be used
			Rowset r;
			if (rowsetTrans == rowsetTrans.RowsetTree.RootRowset && rowsetSB != null)
			{
				// user is in the top level service business
				iTotalCount = rowsetSB.UndelLineCount;
				// we may have deleted top level transaction so find line using the PK of root rowset
				if (rowsetSB.FindUsingPrimaryKey(0, false, false, false,
					Util.BuildPrimaryKey(rowsetTrans.RowsetTree.RootRowset.RowsetDef, false,
					rowsetTrans.RowsetTree.RootRowset.CurrentLine)) == 0)
				{
					iCurrentLine = rowsetSB.CurrentLine;
				}
				else // rowset was deleted so position is at the and (i.e. LineCount)
				{
					// LineCount lies past every line, so below no next line is found and the
					// previous-line search starts from the last line.
					iCurrentLine = rowsetSB.LineCount;
				}

				r = rowsetSB;
			}
			else
			{
				// user is in a child transaction
				iTotalCount = rowsetTrans.UndelLineCount;
				iCurrentLine = rowsetTrans.CurrentLine;
				r = rowsetTrans;
			}

			// With no undeleted lines every position stays -1 and all four keys stay empty.
			if (r.UndelLineCount > 0)
			{
				iLastLine = r.LineFromUndelLine(r.UndelLineCount - 1);
				iFirstLine = r.LineFromUndelLine(0);

				if (iCurrentLine >= iLastLine)
					iNextLine = -1;
				else
				{
					iNextLine = iCurrentLine + 1;
					while (iNextLine < r.LineCount && r.ThisLineState(iNextLine) == DalteRia.LineState.LineStateDeleted)
						++iNextLine;
					// The loop stops either on an undeleted line or at LineCount.
					if (iNextLine == r.LineCount) // out of bounds
						iNextLine = -1;
				}

				if (iCurrentLine == iFirstLine)
					iPrevLine = -1;
				else
				{
					iPrevLine = iCurrentLine - 1;
					// If every earlier line is deleted, the walk ends at -1 and no previous key is
					// built.
					while (iPrevLine >= 0 && r.ThisLineState(iPrevLine) == DalteRia.LineState.LineStateDeleted)
						--iPrevLine;
				}


				// currency is not allowed so remove first/last if current
				if (!bAllowCurrent)
				{
					// With bAllowCurrent false, a first or last line equal to the current line is
					// dropped so it is not offered as a target.
					if (iLastLine == iCurrentLine)
						iLastLine = -1;
					if (iFirstLine == iCurrentLine)
						iFirstLine = -1;
				}

			}

			// Each key spans the whole hierarchy: parent levels use their current values and this
			// level reads the chosen line.
			if (iLastLine != -1)
				strLastPK = Util.EncodeKey(BuildFlatHierarchyPrimaryKey(r.RowsetTreeDefNode, true, false, iLastLine));
			if (iNextLine != -1)
				strNextPK = Util.EncodeKey(BuildFlatHierarchyPrimaryKey(r.RowsetTreeDefNode, true, false, iNextLine));
			if (iPrevLine != -1)
				strPrevPK = Util.EncodeKey(BuildFlatHierarchyPrimaryKey(r.RowsetTreeDefNode, true, false, iPrevLine));
			if (iFirstLine != -1)
				strFirstPK = Util.EncodeKey(BuildFlatHierarchyPrimaryKey(r.RowsetTreeDefNode, true, false, iFirstLine));

			// The returned position counts only undeleted lines, unlike the raw line numbers used
			// above.
			iCurrentLine = r.UndelLineFromLine(iCurrentLine);
		}

		/// <summary>
		/// Chooses the key to show after a delete: next, then last, then previous, then first, or
		/// empty when none exists. First and last are excluded when they are the current line.
		/// After the root line is deleted the position is LineCount, so next is empty and last
		/// gives the final remaining line. Both int results go to iTmp and are discarded.
		/// </summary>
		public static string GetPostDeleteKey(Rowset rowsetSB, Rowset rowsetTrans)
		{
			string strPK;
			string strFirstPK;
			string strPrevPK;
			string strNextPK;
			string strLastPK;
			int iTmp;
			GetNavigationKeys(rowsetSB, rowsetTrans, out iTmp, out iTmp, out strFirstPK, out strPrevPK, out strNextPK, out strLastPK, false);

			if (!string.IsNullOrEmpty(strNextPK))
				strPK = strNextPK;
			else if (!string.IsNullOrEmpty(strLastPK))
				strPK = strLastPK;
			else if (!string.IsNullOrEmpty(strPrevPK))
				strPK = strPrevPK;
			else if (!string.IsNullOrEmpty(strFirstPK))
				strPK = strFirstPK;
			else
				strPK = string.Empty;

			return strPK;
		}

		#endregion

		#region Sorting

		/// <summary>
		/// Stores "field:direction" for one year in a cookie named from the upper-cased tree and
		/// rowset names plus "_Sort", such as "ORDERS_LINES_Sort". Nothing is written without a
		/// context and response.
		/// </summary>
		public static void SaveSortParameters(HttpContextBase context, Rowset rowset, string strSortField, string strSortDirection)
		{
			if (context != null && context.Response != null)
			{
				string strCookieName = rowset.RowsetTree.RowsetTreeDef.Name.ToUpper() + "_" + rowset.RowsetDef.Name.ToUpper() + "_Sort";
				HttpCookie cookie = context.Response.Cookies[strCookieName];
				cookie.Value = strSortField + ":" + strSortDirection;
				cookie.Expires = DateTime.Now.AddYears(1);
				context.Response.Cookies.Add(cookie);
			}
		}

		/// <summary>
		/// A cookie saved earlier in the same request wins over the one the browser sent. Reading
		/// Response.Cookies by name creates an empty response cookie when none exists; its Expires
		/// is then DateTime.MinValue, so it is removed and the request cookie is used instead.
		/// Returns true only when both parts are non-empty.
		/// </summary>
		public static bool GetSortParameters(HttpContextBase context, Rowset rowset, out string strSortField, out string strSortDirection)
		{
			strSortField = string.Empty;
			strSortDirection = string.Empty;

			if (context != null && context.Request != null)
			{
				string strCookieName = rowset.RowsetTree.RowsetTreeDef.Name.ToUpper() + "_" + rowset.RowsetDef.Name.ToUpper() + "_Sort";
				HttpCookie cookieRequest = context.Request.Cookies[strCookieName];
				HttpCookie cookieResponse = context.Response.Cookies[strCookieName];

				HttpCookie cookie;
				if (cookieResponse.Expires == DateTime.MinValue)
				{
					context.Response.Cookies.Remove(strCookieName);
					cookie = cookieRequest;
				}
				else
					cookie = cookieResponse;

				if (cookie != null)
				{
					string strCookieValue = cookie.Value;
					if (!string.IsNullOrEmpty(strCookieValue))
					{
						cookie.Expires = DateTime.Now.AddYears(1);

						string[] arr = strCookieValue.Split(':');
						// "Qty:Asc" gives "Qty" and "Asc"; a value without exactly one ':' leaves
						// both outputs empty.
						if (arr.Length == 2)
						{
							strSortField = arr[0];
							strSortDirection = arr[1];
						}
					}
				}
			}

			return (!string.IsNullOrEmpty(strSortField) && !string.IsNullOrEmpty(strSortDirection));
		}
		#endregion

		#region Process Edit

		/// <summary>
		/// Looks for the field's HTML id, plus any suffix, among the posted keys. Null means the
		/// field was not posted. For modifiable fields there is a fallback: a boolean, date or time
		/// field with exactly two choices takes the first choice's code, and multiple-checkbox and
		/// bounds fields take an empty string.
		/// </summary>
		public static string GetFieldData(FormCollection formCollection, FieldDef fldDef, string strFldHtmlIDSuffix)
		{
			string strData = null;

			string strHtmlId = GetFldHtmlID(fldDef);
			if (!string.IsNullOrEmpty(strFldHtmlIDSuffix))
				strHtmlId += strFldHtmlIDSuffix;
			if (formCollection.AllKeys.Contains(strHtmlId))
				strData = formCollection[strHtmlId];
			if (strData == null)
				if (fldDef.IsModifiable)
				{
					// some special fields do not show up if their value is not different
					// or if only a single value options is available
					if ((fldDef.Type == FieldType.ptBooleanCompType || fldDef.Type == FieldType.FieldType_Date || fldDef.Type == FieldType.FieldType_Time) && fldDef.ChoiceList.Count == 2)
						strData = fldDef.ChoiceList.GetCode(0);
					else if (fldDef.Type == FieldType.MultipleCheckboxes)
						strData = string.Empty;
					else if (fldDef.Type == FieldType.UpperLowerBounds)
						strData = string.Empty;
				}

			return strData;
		}

		public static string GetFieldData(this FormCollection formCollection, FieldDef fldDef)
		{
			return GetFieldData(formCollection, fldDef, null);
		}
		#endregion

		#region Process Field Get

		/// <summary>
		/// Copies posted values into modifiable fields only. A null value, or one equal to the
		/// field's ExtValue, is skipped, so SetCulturedValue runs only when the posted text
		/// differs.
		/// </summary>
		public static void GetFieldsData(FormCollection formCollection, Fields flds, string strFldHtmlIDSuffix)
		{
			string strData;
			foreach (Field fld in flds)
			{
				// get field from form
				if (fld.FieldDef.IsModifiable)
				{
					strData = GetFieldData(formCollection, fld.FieldDef, strFldHtmlIDSuffix);
					if (strData != null && strData != fld.ExtValue)
						fld.SetCulturedValue(strData);
				}
			}
		}

		public static List<string> GetFieldsData(FormCollection formCollection, FieldDefs fldDefs)
		{
			return GetFieldsData(formCollection, fldDefs, null);
		}

		/// <summary>
		/// Returns each field's Value in Fields order. The values are read from the temporary
		/// rowset's blank line after the form values are applied and before ValidActiveLine runs.
		/// The finally block also runs when parsing or validation throws.
		/// </summary>
		public static List<string> GetFieldsData(FormCollection formCollection, FieldDefs fldDefs, string strFldHtmlIDSuffix)
		{
			List<string> lReturnValues = new List<string>();
			/*
			 * Strategy: Using a saved default rowset to parse the values using existing FRED code.
			 * This rowset can then provide the stored values.
			 * This temp rowset is linked to the actual rowset, and thus  inherits data to the parent.
			 * Must be sure to restore the active rowset upon exit.
			 */
			RowsetDef rowsetDef;
			Rowset rowset = null;

			rowsetDef = fldDefs.RowsetDef;
			rowsetDef.SaveActiveRowset();
			try
			{
				rowset = rowsetDef.Rowsets.Create(RowsetType.Default);
				rowset.AddBlankLine();

				Util.GetFieldsData(formCollection, rowset.Fields, strFldHtmlIDSuffix);

				foreach (Field fld in rowset.Fields)
				{
					lReturnValues.Add(fld.Value);
				}

				rowset.ValidActiveLine(ValidateOption.AllErrors);
			}
			finally
			{
				if (rowset != null)
				{
					rowset.Dispose();
				}
				rowsetDef.RestoreActiveRowset(false);
			}

			return lReturnValues;
		}

		#endregion

		#region Error Processing

		/// <summary>
		/// With dicErrors null, messages go to modelState. Otherwise they go to the dictionary,
		/// which keeps only the first error of a field, and the first non-field error (key "").
		/// </summary>
		public static void GetModelErrors(ModelStateDictionary modelState, Errors errors, Dictionary<string, string> dicErrors)
		{
			FieldDef fldDef;
			string strErrPrefix;
			string strInfoPrefix = DalteRiaInputExtensions.GetInformationMessagePrefix();
			string strWarnPrefix = DalteRiaInputExtensions.GetWarningMessagePrefix();
			string strErrorPrefix = DalteRiaInputExtensions.GetErrorMessagePrefix();

			// Each error's level picks the informational, warning or error prefix; other levels
			// get no prefix.
			foreach (Error err in errors)
			{
				switch (err.Level)
				{
					case ErrorLevel.errLevelNormal:
						strErrPrefix = strInfoPrefix;
						break;
					case ErrorLevel.ERROR_LEVEL_WARNING:
						strErrPrefix = strWarnPrefix;
						break;
					case ErrorLevel.EL_VALIDATION_ERROR:
					case ErrorLevel.FATAL_ERROR:
						strErrPrefix = strErrorPrefix;
						break;
					default:
						strErrPrefix = string.Empty;
						break;
				}

				if (err.ObjType == ObjType.OBJTYPE_FIELD_DEF)
				{
					if (err.ObjType == ObjType.OBJTYPE_FIELD_DEF)
					{
						// Field errors are keyed by the field's HTML id and read as prefix,
						// prompt, ": " and the message, using the translated InvalidValue text
						// when Msg is null. For example, prompt "Qty" gives "Qty: " followed by
						// the message.
						fldDef = err.Obj() as FieldDef;
						if (dicErrors == null)
							modelState.AddModelError(Util.GetFldHtmlID(fldDef),
								strErrPrefix + fldDef.Prompt + ": " + (err.Msg ?? DalteRiaTranslator.DalteRiaText("InvalidValue")));
						else if (!dicErrors.ContainsKey(Util.GetFldHtmlID(fldDef)))
							dicErrors.Add(Util.GetFldHtmlID(fldDef),
								strErrPrefix + fldDef.Prompt + ": " + (err.Msg ?? DalteRiaTranslator.DalteRiaText("InvalidValue")));
					}
				}
				else
				{
					// Errors not tied to a field definition go under the empty key, which
					// ModelState treats as model-level.
					if (dicErrors == null)
						modelState.AddModelError("", strErrPrefix + err.Msg);
					else if (!dicErrors.ContainsKey(""))
						dicErrors.Add("", strErrPrefix + err.Msg);
				}
			}
		}
		#endregion

		#region Serialize

		/// <summary>
		/// Writes obj into a memory buffer with BinaryFormatter and returns the bytes; obj's type
		/// must be serializable or BinaryFormatter throws.
		/// </summary>
		public static byte[] Serialize(object obj)
		{
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			byte[] arrData;
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				bf.Serialize(ms, obj);
				ms.Seek(0, System.IO.SeekOrigin.Begin);
				arrData = ms.ToArray();
			}
			return arrData;
		}

		/// <summary>
		/// Reads back one object written by Serialize; the caller casts the result.
		/// </summary>
		public static object DeSerialize(byte[] arrData)
		{
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			object obj;
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream(arrData))
			{
				obj = bf.Deserialize(ms);
			}
			return obj;
		}
		#endregion

		/// <summary>
		/// A dictionary argument is returned as the same instance. Any other object, such as an
		/// anonymous type, becomes a RouteValueDictionary built from its public properties.
		/// </summary>
		public static IDictionary<string, object> GetHtmlAttributes(object htmlAttributes)
		{
			IDictionary<string, object> dicHtmlAttributes;
			if (htmlAttributes is IDictionary<string, object>)
				dicHtmlAttributes = (IDictionary<string, object>)htmlAttributes;
			else
				dicHtmlAttributes = new RouteValueDictionary(htmlAttributes);

			return dicHtmlAttributes;
		}

	}
}
