/*
 * Lists a rowset definition's fields, one row each, and flags them in the row Tag. Database-linked
 * fields are checked against the database column by CheckFld and marked InError when the column is
 * missing or its nullability disagrees. Other fields are matched against the computed fields and
 * joins parsed from the rowset name. Tooltips join a type description with the format strings set
 * by Init. Until Init runs those strings are null, so string.Format throws inside the silent catch
 * and no tooltip is set.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace sollazo.ShowRowsetTree
{
	public class PanelItemRowsetTreeDefNode : PanelItem	
	{
		#region private data members
		internal static string m_strTooltip;
		internal static string m_strExpression;
		internal static string m_strReqError;
		internal static string m_strPhysError;
		
		#endregion

		// Constructeur
		public PanelItemRowsetTreeDefNode(PanelItemRowsetTreeDefNode itemFather, DalteRia.RowsetTreeDefNode node, DalteRia.DDAccess oDDAccessRep, DalteRia.DDAccess oDDAccessDB, string strWarnings) : base(itemFather, node, RepRowset.GetRealRowsetName(node.RowsetDef), DisplayPanel.ItemTypeE.RowsetTreeDefNode, strWarnings)		
		{						
			// The rows are added before the height is computed so that ComputeHeight counts them.
			this.FillField(oDDAccessRep, oDDAccessDB);
			this.Height = this.ComputeHeight();			
		}

		internal static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
		{
			PanelItemRowsetTreeDefNode.m_strTooltip = translator.GetItemText("Tooltip", "Text");
			PanelItemRowsetTreeDefNode.m_strExpression = translator.GetItemText("Expression", "Text");
            PanelItemRowsetTreeDefNode.m_strReqError = translator.GetItemText("ReqError", "Text");
			PanelItemRowsetTreeDefNode.m_strPhysError = translator.GetItemText("PhysError", "Text");			
		}

		private void FillField(DalteRia.DDAccess oDDAccessRep, DalteRia.DDAccess oDDAccessDB)
		{
			System.Windows.Forms.ListViewItem item;
			string strQuTypeDescr = "";
			try 
			{
				// If this fails the text stays empty, no type pattern matches, and no row gets a
				// tooltip.
				strQuTypeDescr = DalteRia.Application.GetApplication().GetAtomText("QUTYPE", DalteRia.AtomType.Message);
			}
			catch
			{
			}

			foreach (DalteRia.FieldDef fld in m_node.RowsetDef.FieldDefs)
			{
				string strFldExpr = string.Empty;
				bool bColExists = true;
				bool bRequiredInco = false;
				item = this.Items.Add(fld.Name);				
				item.Name = fld.Name;
                // Tag starts as 0 so the later casts and | work even for a field with no flag.
                item.Tag = 0;
				if (fld.IsPrimaryKey)
				{
                    item.Tag = AttributeE.PrimaryKey;					
				}
				if (fld.IsDatabaseLinked) 
				{
                    item.Tag = ((AttributeE)item.Tag) | AttributeE.DatabaseLinked;
					CheckFld(fld, oDDAccessRep, oDDAccessDB, out bColExists, out bRequiredInco);
					if (!bColExists || bRequiredInco)
					{
						item.Tag = ((AttributeE) item.Tag) | AttributeE.InError;
					}
				}							
				else
				{
					// Computed and join flags are looked for only on fields that are not database
					// linked.
					DalteRia.SCStudioHelper.GrpSqlSpicingInfo grpSqlSpicingInfo = DalteRia.SCStudioHelper.ParseGetGrpInfoPt(m_node.RowsetDef.Name);					
					if (grpSqlSpicingInfo != null)
					{
						if (grpSqlSpicingInfo.arrComputedFld.Length > 0)
						{							
							foreach (DalteRia.SCStudioHelper.ComputedFld cFld in grpSqlSpicingInfo.arrComputedFld)
							{								
								if (cFld.strFldName == fld.Name)
								{
                                    item.Tag = ((AttributeE)item.Tag) | AttributeE.Computed;
									strFldExpr = cFld.strSqlExpr;
									break;
								}
							}
						}

						foreach (DalteRia.SCStudioHelper.Join join in grpSqlSpicingInfo.arrJoin)
						{
							// break leaves only this inner loop; a later join naming the same
							// field just sets Join again.
							foreach (string strDestFldName in join.arrDestFld)
							{							
								if (strDestFldName == fld.Name)
								{
                                    item.Tag = ((AttributeE)item.Tag) | AttributeE.Join;
									
									break;
								}
							}
						}
					}
				}

				try
				{
					// Looks for "N=word:description" with N the numeric field type and captures
					// the description up to the line end; for type 3, a line "3=abc:some text"
					// yields "some text".
					Regex reg = new Regex(string.Format(@"{0}=\w+:(.+)(\r\n|$)", (int) fld.Type));
					Match match = reg.Match(strQuTypeDescr);
					if (match.Success)
					{
						// {0} is the field name, {1} the type description, {2} the column name and
						// {3} the physical column name.
						string strTooltip = string.Format(m_strTooltip, fld.Name, match.Groups[1].Value, fld.ColName, fld.ColPhysName);
						if(!string.IsNullOrEmpty(strFldExpr)) strTooltip = strTooltip + m_strExpression + " " + strFldExpr;
						if (bRequiredInco) strTooltip = strTooltip + m_strReqError;
						if (!bColExists) strTooltip = strTooltip + m_strPhysError;

						item.ToolTipText = strTooltip;
					}
				}
				catch
				{					
				}
			}
		}

		/// <summary>
		/// The column counts as existing only when the lookup succeeds and the returned physical
		/// name matches the field's, ignoring case. The null rule is incompatible when the column's
		/// nullability equals IsRequired, unless a not-null option is set on the field.
		/// </summary>
		private void CheckFld(DalteRia.FieldDef fld, DalteRia.DDAccess oDDAccessRep, DalteRia.DDAccess oDDAccessDB, out bool bColExists, out bool bRequiredIncompatible)
		{
			bool bColNull = false;
			string strColPhysName = null; // IMPORTANT !!!!! The function mother set value null before get value
			// One variable takes every output that is not used.
			int iColDummy = 0;

			bColExists = oDDAccessDB.DbDrvGetTblColInfoF(fld.RowsetDef.TableName, fld.ColName, ref iColDummy, ref bColNull, ref strColPhysName, ref iColDummy, ref iColDummy, ref iColDummy, true) == DalteRia.DDAccess.DD_ACC_SUCCESS;							

			if (bColExists)
			{
				bColExists = string.Compare(fld.ColPhysName, strColPhysName, true) == 0;

				bRequiredIncompatible = (bColNull == fld.IsRequired) && (((DalteRia.FieldDef.OptionE)fld.Options & (DalteRia.FieldDef.OptionE.FldOptNotNull | DalteRia.FieldDef.OptionE.FldOptUpdNotNull)) == 0);				
			}
			else
			{
				bRequiredIncompatible = false;
			}			
		}
	}
}
