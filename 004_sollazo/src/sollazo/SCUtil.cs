using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Reflection;
using System.Runtime;
using System.Runtime.InteropServices;

using DalteRia;
using DalteRia.Toolkit.Window;
using DalteRia.IntegrityCheckEngine;
using DalteRia.Framework.Window.Ext;
namespace sollazo
{
   public class SCUtil
   {
      //SC620
      #region News Listview
      #region "Enum"
      public enum ListViewMessageE
      {
         LVM_FIRST = 0x1000,         // ListView messages
         LVM_SETEXTENDEDLISTVIEWSTYLE = (LVM_FIRST + 54),
         LVM_GETEXTENDEDLISTVIEWSTYLE = (LVM_FIRST + 55),
      }

      public enum LVStyleExtendedE
      {
         // Use it with LVM_GETEXTENDEDLISTVIEWSTYLE/LVM_SETEXTENDEDLISTVIEWSTYLE
         LVS_EX_GRIDLINES = 0x00000001,
         LVS_EX_SUBITEMIMAGES = 0x00000002,
         LVS_EX_CHECKBOXES = 0x00000004,
         LVS_EX_TRACKSELECT = 0x00000008,
         LVS_EX_HEADERDRAGDROP = 0x00000010,
         LVS_EX_FULLROWSELECT = 0x00000020, // applies to report mode only
         LVS_EX_ONECLICKACTIVATE = 0x00000040,
         LVS_EX_TWOCLICKACTIVATE = 0x00000080,
         LVS_EX_FLATSB = 0x00000100,
         LVS_EX_REGIONAL = 0x00000200,
         LVS_EX_INFOTIP = 0x00000400, // listview does InfoTips for you
         LVS_EX_UNDERLINEHOT = 0x00000800,
         LVS_EX_UNDERLINECOLD = 0x00001000,
         LVS_EX_MULTIWORKAREAS = 0x00002000,
         LVS_EX_LABELTIP = 0x00004000, // listview unfolds partly hidden labels if it does not have infotip text
         LVS_EX_BORDERSELECT = 0x00008000, // border selection style instead of highlight

         LVS_EX_DOUBLEBUFFER = 0x00010000,
         LVS_EX_HIDELABELS = 0x00020000,
         LVS_EX_SINGLEROW = 0x00040000,
         LVS_EX_SNAPTOGRID = 0x00080000,  // Icons automatically snap to grid.
         LVS_EX_SIMPLESELECT = 0x00100000,  // Also changes overlay rendering to top right for icon mode.
      }

      //SC620 (toutes les procédures de ce #region sont récupérés ci-dessous)
      [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
      public static extern int SendMessage(IntPtr handle, int messg, Int32 wparam, Int32 lparam);      
      //
      public enum AutoAdjustTypeE {
         AA_Header = -2,
         AA_Column = -1
      }

      public enum ComponentTypeE
      {
         CT_Column = 1,
         CT_Table = 2,
         CT_Field = 3,
         CT_Rowset = 4,
         SCPUBLICMODULE = 5,
         SCGLOBALMODULE = 6,
         CT_PRG = 7
      }

      // How an error atom is shown: the value is the atom type read for it (error messages).
      public enum ErrorVisibility
      {
         VisibilityMsgBox = 2
      }
      #endregion "Enum"
      #endregion News Listview

      //SC620
      #region Listviews Tools
      /// <summary>
      /// Modifies a ListView using a Int32 System Constant to allow for Double Buffering and turns it on. This corrected the load on demand performance problem.
      /// </summary>
      /// <param name="lv">The ListView needing Double Buffering</param>
      public static void SetListviewDoubleBuffer(ListView lv)
      {
         if (lv == null)
            return;
         // Double buffering is not set in a terminal server session.
         if (SystemInformation.TerminalServerSession)
            return;
         // Retrieve the current style flags.
         LVStyleExtendedE eStyleExt = (LVStyleExtendedE)SendMessage(lv.Handle, (int)ListViewMessageE.LVM_GETEXTENDEDLISTVIEWSTYLE, 0, 0);
         // Set the double-buffering extended style (for the 
         // 3rd (flat) list-view control).
         eStyleExt |= LVStyleExtendedE.LVS_EX_DOUBLEBUFFER | LVStyleExtendedE.LVS_EX_BORDERSELECT;
         SendMessage(lv.Handle, (int)ListViewMessageE.LVM_SETEXTENDEDLISTVIEWSTYLE, 0, (int)eStyleExt);
      }
      #endregion Listviews Tools

      #region Control Tools
      public static void SetDoubleBuffered(Control ctrl)
      {
         if (ctrl == null)
            return;
         if (SystemInformation.TerminalServerSession)
            return;

         // Taking advantage of the fact that properties are actually methods in .NET (they are 2 method actually)
         PropertyInfo aProp = ctrl.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
         if (aProp != null)
         {
            aProp.SetValue(ctrl, true, null);   
         }
      }
 
      public static void SetControlText(DalteRia.Application app, params object[] arrObj)
      {
         Control ctrl;
         string strAtom;

         foreach (object obj in arrObj)
         {
            if (obj is Control)
            {
               ctrl = (Control)obj;
               strAtom = "txt" + ctrl.Name;
               // Only controls with an EdtTxt atom named "txt" plus the control name get a new
               // text; other objects and controls keep theirs.
               if (app.IsAtomExist(strAtom, AtomType.Message))
               {
                  ctrl.Text = HierarchyTranslator.ReplaceTagByDescription(app.GetAtomText("txt" + ctrl.Name, AtomType.Message), frmMain.UseOldHierarchy);
               }
            }
         }
      }

      /// <summary>
      /// Enables or disables all Control
      /// </summary>
      /// <param name="bEnabled"></param>
      public static void EnableControl(bool bEnabled, params object[] arrObj)
      {
         Control ctrl;
         ToolBarButton toolBtn;

         foreach (object obj in arrObj)
         {
            if (obj is Control)
            {
               ctrl = (Control)obj;
               ctrl.Enabled = bEnabled;
            }
            else if(obj is ToolBarButton)
            {
               toolBtn = (ToolBarButton)obj;
               toolBtn.Enabled = bEnabled;
            }
         }
      }
      #endregion "Control Tools"

      #region "Conversion Tools"

      /// <summary>
      /// convert a string value in Int. Returns 0 is the string parameter is empty. use standard convert functions.
      /// </summary>
      /// <param name="strValue"></param>
      /// <returns></returns>
      public static int ConvertToInt(string strValue)
      {
         int iRetVal = 0;

         // A null string throws here; a non-numeric string makes Convert.ToInt32 throw a
         // FormatException.
         strValue = strValue.Trim();
         if (strValue == string.Empty)
         {
            iRetVal = 0;
         }
         else
         {
            iRetVal = Convert.ToInt32(strValue);
         }

         return iRetVal;
      }
      #endregion "Conversion Tools"

      #region "Others Tools"
      public static bool GetSystemLang(string strSystemName, ChoiceList lstLanguage)
      {
         bool bRetVal = false;
         string strSqlCmd = null;   
         SqlCommand cmd = null;
         SqlCursor cur = null;
         int iLanguageEnabled = 0;

         ChoiceList lstAllLanguages = null;

         try
         {
            DalteRia.Application app = lstLanguage.Application;

            strSqlCmd = app.GetAtomText("GET_SYS_LANG", AtomType.SQLCOMMAND);
            // The LANGUAGES text is stored with CRLF line breaks, and these are turned into single
            // CR before it is parsed as a choice list.
            lstAllLanguages = app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING, app.GetAtomText("LANGUAGES", AtomType.Message).Replace("\r\n", "\r"));
            cmd = app.DataConnection.SqlCommands.Open(strSqlCmd, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT);
            cmd.SetParameterValue("APPSYSTNAME", strSystemName);

            // A non-zero return from Execute means failure; the connection's message is thrown and
            // the finally block still closes the command.
            if (cmd.Execute(out cur) != 0)
            {
               throw new Exception(app.DataConnection.ErrorMessage);
            }

            if (cur.Fetch() == 0)
            {
               iLanguageEnabled = ConvertToInt(cur.GetColumnValue(0));
               bRetVal = true;
            }
         }
         finally
         {
            if (cur != null)
            {
               cur.Close();
            }
            if (cmd != null)
            {
               cmd.Close();
            }
         }

         // Initialize the list of language authorized for the system
         lstLanguage.List = string.Empty;

         for (int i = 0; i < lstAllLanguages.Count; i++)
         {
            // Bit i of the enabled mask selects the i-th entry of LANGUAGES, so a mask of 5
            // (binary 101) keeps languages 0 and 2. If the query returned no row the mask stays 0
            // and the output list ends up empty.
            if ((iLanguageEnabled & (int)Math.Pow(2, i)) > 0)
            {
               lstLanguage.AddChoice(lstAllLanguages.GetValue(i), lstAllLanguages.GetCode(i), lstAllLanguages.GetDesc(i), lstLanguage.Count);
            }
         }

         return bRetVal;
      }

      //SC620
      
      /// <summary>
      /// Build a choice list composed of all path part of the given path.
      /// </summary>
      /// <param name="strSectFullPath">A section full path ex GLBSECT.SAM.ABC</param>
      /// <param name="lstAncestors">Output the list, ex GLBSECT, GLBSECT.SAM, GLBSECT.SAM.ABC</param>
      public static void BuildAncestorSectionListv(string strSectFullPath, ChoiceList lstAncestors)
      {
         string strSeparator = ".";
         char[] caSeparator = strSeparator.ToCharArray();
         string[] msArray = null;
         string strCurAncestor = "";
         string strList = "";

         if (strSectFullPath != string.Empty)
         {
            msArray = strSectFullPath.Split(caSeparator);
            foreach (string str in msArray)
            {
               if (str != string.Empty)
               {
                  // Each piece is added to the running prefix with a trailing dot, so
                  // "GLBSECT.SAM" yields "GLBSECT." and then "GLBSECT.SAM.". Empty pieces from
                  // doubled or trailing dots are skipped.
                  strList = strList + str + "."; // Cumule des bouts de texte pour reconstituer le path incrémentallement

                  // On cumule les path partiel dans une seule chaine, tel que le valide la lstAncestors. 
                  if (strCurAncestor != string.Empty)
                  {
                     strCurAncestor += ","; //Le séparateur d'entrées dans la liste
                  }
                  strCurAncestor += strList;
               }
            }

            // The list is only assigned when the path is non-empty; with an empty path the output
            // list keeps whatever it held before.
            lstAncestors.List = strCurAncestor;
         }
      }

      //SC620
      /// <summary>
      /// Build a choice list composed of all record of a given rowset.
      /// </summary>
      /// <param name="rs">The rowset in input</param>
      /// <param name="strFldName">The name of the field that will be tranformed as choice value</param>
      /// <param name="lst">Output the list, using strFldName as value and the field COLFULLNAME as description.</param>
      public static void BuildItemListFromRowsetV(Rowset rs, string strFldName, out ChoiceList lst)
      {
         rs.Select();
         rs.SaveLinePos();

         FieldDef fldColName = rs.RowsetDef.FieldDefs[strFldName];
         FieldDef fldColFullName = rs.RowsetDef.FieldDefs["COLFULLNAME"];

         lst = rs.Application.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING);

         for (int iLine = 0; iLine < rs.LineCount; iLine++)
         {
            // Deleted lines are skipped; the choice code is the chosen field and the description
            // COLFULLNAME.
            rs.SelectLine(iLine, false, false);
            if (rs.LineState != LineState.LineStateDeleted )
            {
               lst.AddChoice("", fldColName.Value, fldColFullName.Value, lst.Count);
            }
         }

         // The line position saved after Select is restored, so the caller's current line is kept.
         rs.RestoreLinePos(false);
      }

      public static void MoveSelectedChoiceV(FieldDef fldSrc, FieldDef fldDest, bool bAll)
      {
         if (bAll)
         {
            // Moving everything merges the whole source list, sorted, into the destination and
            // then empties the source list and value.
            fldDest.ChoiceList.MergeFrom(MergeTypeWithSort.AddSorted, fldSrc.ChoiceList);
            fldSrc.ChoiceList.List = string.Empty;
            fldSrc.Value = string.Empty;
         }
         else
         {
            // A null source value moves nothing. The choice is looked up by value to get its
            // index, added to the end of the destination, selected there, and then removed from
            // the source.
            if (!fldSrc.IsNull)
            {
               //On rentre le source dans le destination
               int i = fldSrc.ChoiceList.FindValue(fldSrc.Value);
               fldDest.ChoiceList.AddChoice(fldSrc.Value, fldSrc.ChoiceList.GetCode(i), fldSrc.ChoiceList.GetDesc(i), fldDest.ChoiceList.Count);
               fldDest.Value = fldSrc.Value;
               //On enlève le choix de la liste source
               fldSrc.Value = string.Empty;
               fldSrc.ChoiceList.RemoveChoice(i);
            }
         }
      }

      public static string BuildSectWherePartStr(DalteRia.Application app, string strSystName, string strSectFullPath)
      { 
         return BuildSectWherePartStr(app, string.Empty, strSystName, strSectFullPath);
      }
      public static string BuildSectWherePartStr(DalteRia.Application app, string strSectColPrefix, string strSystName, string strSectFullPath)
      {
         string strVal = string.Empty;

         ChoiceList lstSect = app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING);

         SCUtil.BuildAncestorSectionListv(strSectFullPath, lstSect);
         // An empty section path gives no ancestors, and the method then returns an empty string
         // rather than "()", so callers must handle an empty restriction.
         if (lstSect.Count > 0)
         {
            strVal = "(";
            for (int i = 0; i < lstSect.Count; i++)
            {
               if (i != 0)
               {
                  strVal += " OR";
               }

               var str = strVal;
               // Single quotes in the path are doubled so the value stays inside its SQL literal.
               // With the path "A.B" this yields "( SECTFULLPATH = 'A.' OR SECTFULLPATH = 'B.')"
               // style entries built from each ancestor code, trimmed.
               strVal = str + " " + strSectColPrefix + "SECTFULLPATH = '" + lstSect.GetCode(i).Trim().Replace("'", "''") + "'";
            }
            strVal += ")";
         }

         return strVal;
      }

      /// <summary>
      /// Returns the list of all columns that are accessible from a particular module or program
      /// </summary>
      /// <param name="app"></param>
      /// <param name="strSystName"></param>
      /// <param name="strSectFullPath"></param>
      /// <returns></returns>
      public static void BuildColNameListV(DalteRia.Application app, string strSystName, string strSectFullPath, ChoiceList lstCol, bool bOnlyCode)
      {
         string strSqlWhere = string.Empty;
         string strSqlCmd = string.Empty;

         strSqlWhere = BuildSectWherePartStr(app, strSystName, strSectFullPath);

         if (bOnlyCode)
         {
            strSqlCmd = app.GetAtomText("READ_UPSTREAM_COL_LST_ONLYCODE", AtomType.SQLCOMMAND);
         }
         else
         {
            strSqlCmd = app.GetAtomText("READ_UPSTREAM_COL_LST", AtomType.SQLCOMMAND);
         }

         // Argument 1 receives the system name and 2 the section restriction built above.
         strSqlCmd = app.Tool.FormatMessage(strSqlCmd, strSystName, strSqlWhere);
         lstCol.BuildFromDb(app.DataConnection, strSqlCmd, SqlOptimization.SelectOnly);
      }

      //SC620
      public static int GetMaxNumFieldValueI(Rowset rs, string strFldName)
      {
         Field fldVal;
         int i;
         int? iVal;
         int iRetVal = 0;

         // The active rowset is saved before selecting rs and restored afterwards, so the caller's
         // selection survives the scan.
         rs.RowsetDef.SaveActiveRowset();

         rs.Select(false, false);
         fldVal = rs.Fields[strFldName];

         for (i = 0; i < rs.LineCount; i++)
         {
            iVal = fldVal.GetValueAsInt(i);
            // A null value never counts, and since the start value is 0, a rowset with only
            // negative or null values returns 0.
            if ((iVal > iRetVal) && (iVal != null))
            {
               iRetVal = iVal.Value;
            }
         }

         rs.RowsetDef.RestoreActiveRowset(false);

         return iRetVal;
      }

      //SC620
      public static int GetLastMenuPosI(Connection con, string strSystemName, string strMenuName)
      {
         int iRetVal = 0;

         SqlCommand sqlCmdGetMaxPos = null;

         sqlCmdGetMaxPos = con.SqlCommands.Open(con.Application.GetAtomText("GET_LAST_MENU_POS", AtomType.SQLCOMMAND));

         using (sqlCmdGetMaxPos)
         {
            sqlCmdGetMaxPos.SetParameterValue("SYSTNAME", strSystemName);
            sqlCmdGetMaxPos.SetParameterValue("MENUNAME", strMenuName);

            SqlCursor curMaxPos;
            // The execute result is not checked; only a null cursor skips the read, and the result
            // then stays 0.
            sqlCmdGetMaxPos.Execute(out curMaxPos);
            if (curMaxPos != null)
            {
               using (curMaxPos)
               {
                  curMaxPos.Fetch();
                  // ConvertToInt returns 0 for a blank value, so an empty MAX (no menu items yet)
                  // gives position 0.
                  iRetVal = ConvertToInt(curMaxPos.GetColumnValue(0));
               }
            }
         }

         return iRetVal;
      }
      //SC62P
      /// <summary>
      /// Add a program in the chaining rowstree :construct the line with the parameter and the MENU_DESC that
      /// contain the title of the new window or MDI child
      /// </summary>
      /// <param name="rst">The rowstree CHAINING</param>
      /// <param name="strMenuSystName">The new system name</param>
      /// <param name="strMenuName">The new section</param>
      /// <param name="strOwnerSystName">The section system owner</param>
      /// <param name="strSectFullPath">The full path of the section (cf. APPSYSTNAME)</param>
      /// <param name="iMenuPos"></param>
      /// <param name="strProgName">The name of the program</param>
      /// <returns>return the line number of the linegroup</returns>
      public static int AddChainMenuItemI(RowsetTree rst, string strMenuSystName, string strMenuName, 
         string strOwnerSystName, string strSectFullPath, int iMenuPos, string strProgName)
      {
         int iRetVal = 0;

         // Any rowset tree other than CHAINING is left untouched and 0 is returned.
         if (rst.RowsetTreeDef.Name == "CHAINING")
         {
            FieldDefs fldDefs = rst.RootRowset.RowsetDef.FieldDefs;

            // AddBlankLine makes the new line current, and the field defs below then write into
            // that line.
            rst.RootRowset.AddBlankLine();
            iRetVal = rst.RootRowset.CurrentLine;

            fldDefs["APPOWNSYSTNAME"].Value = strOwnerSystName;
            fldDefs["SECTFULLPATH"].Value = strSectFullPath;
            fldDefs["APPSYSTNAME"].Value = strMenuSystName;
            fldDefs["APPSUBSYSTNAME"].Value = strMenuName;
            fldDefs["MENUPOS"].Value = iMenuPos.ToString();
            fldDefs["MENUPROG"].Value = strProgName;
            fldDefs["ACCESSCAT"].Value = "0";
         }

         return iRetVal;
      }

      /// <summary>
      /// Add items in the MENU_USER/MENU_LANG rowsetstree and edit parameters (menupos, menu_prog,...)
      /// </summary>
      /// <param name="rst">The rowstree CHAINING</param>
      /// <param name="iLineNo">The line number of the group linegroup record of CHAINING</param>
      /// <param name="iLang">The langage (fr, en,...)</param>
      /// <param name="strDesc">The title's description</param>
      public static int AddChainMenuItemTxtI(RowsetTree rst, int iLineNo, int iLang, string strDesc)
      {
         int iRetVal = 0;

         if (rst.RowsetTreeDef.Name == "CHAINING")
         {
            //SC60 : on abandonne d'utiliser delta pour le moment
            rst.RootRowset.SelectLine(iLineNo, true, false);

            Rowset rs = rst.RootRowset.ChildRowsets[0];
            FieldDefs fldDefs = rs.RowsetDef.FieldDefs;
            FieldDef fldMenuDesc = fldDefs["MENUDESC"];

            rs.AddBlankLine();
            iRetVal = rs.CurrentLine;

            int iMaxSize = fldMenuDesc.MaxSize;

            // A description longer than the field is cut to MaxSize minus 3 and "..." is added;
            // with MaxSize 40, a 50-character text becomes 37 characters plus "...".
            if (strDesc.Length > iMaxSize)
            {
               strDesc = strDesc.Substring(0, iMaxSize - 3) + "...";
            }

            fldDefs["LANGUE"].Value = iLang.ToString();
            fldMenuDesc.Value = strDesc;
         }

         return iRetVal;
      }

      //SC620
      public static void AutoAdjustListview(ListView lv, AutoAdjustTypeE eAutoAjustType)
      {
         foreach (ColumnHeader col in lv.Columns)
         {
            // The -1 and -2 values of AutoAdjustTypeE ask the list view to size the column to its
            // content or its header; 20 pixels are then added as margin.
            col.Width = (int)eAutoAjustType;
            col.Width += 20;
            // A ListViewRowset column is never made narrower than that control's minimum column
            // size.
            if (lv is ListViewRowset &&
                col.Width < ((ListViewRowset)lv).MinColumnSize)
            {
               col.Width = ((ListViewRowset)lv).MinColumnSize;
            }
         }
      }

      //SC620.20080122 Transfert des composantes avec la lib Ext
      public static bool MoveTo(DalteRia.Application app, ComponentTypeE eComponentType, string strSystem, string strComponentName, string strNewSectionPath, out string strError)
      {
         bool bRetVal = false;
         strError = string.Empty;
         // Success needs both a zero return and an empty error text; a non-empty text on a zero
         // return is also logged in the application errors.
         if (DalteRia.SCStudioHelper.ProMoveComponentF((int)eComponentType, strSystem, strComponentName, strNewSectionPath, false, ref strError) == 0)
         {
            if (string.IsNullOrEmpty(strError))
            {
               bRetVal = true;
            }
            else
            {
               app.Errors.Add(0, ErrorLevel.EL_VALIDATION_ERROR, strError);
            }
         }

         return bRetVal;
      }
      

      /// <summary>
      /// Replace the value of the field strCaseSensitveFieldName by the values of the field strUpperFieldName
      /// </summary>
      /// <param name="rs"></param>
      /// <param name="strCaseSensitveFieldName"></param>
      /// <param name="strUpperFieldName"></param>
      public static void EnsureCaseSensitiveName(Rowset rs, string strCaseSensitveFieldName, string strUpperFieldName)
      {
         if (rs != null)
         {
            int lineCount = rs.LineCount;
            Field fldUpper = rs.Fields[strUpperFieldName];
            Field fldCaseSensitive = rs.Fields[strCaseSensitveFieldName];
            
            if (fldUpper != null && fldCaseSensitive != null)
            {
               for (int i = 0; i < lineCount; i++)
               {
                  // Only null case-sensitive values are filled, so existing mixed-case names are
                  // kept. NoCheck skips field validation on the copy.
                  if (fldCaseSensitive.IsNull(i))
                  {
                     fldCaseSensitive.SetValue(i, false, SetFieldOpt.NO_VALIDATECHANGE, fldUpper.GetValue(i, false));
                  }
               }
            }
         }
      }
      /// <summary>
      /// Replace the value of the field that is related to a Case Sensitive if it is Null by the upper form
      /// </summary>
      /// <param name="fldUpper"></param>
      public static void EnsureCaseSensitiveName(Field fldCaseSensitive, Field fldUpper)
      {
         Rowset rs = fldCaseSensitive.Rowset;
         if (rs != null && rs.LineCount > 0)
         {
            // Only the current line is filled, and only when the rowset holds at least one line.
            if (fldUpper != null && fldCaseSensitive != null && fldCaseSensitive.IsNull())
            {
               fldCaseSensitive.SetValue(rs.CurrentLine, false, SetFieldOpt.NO_VALIDATECHANGE, fldUpper.Value);
            }
         }
      }
      /// <summary>
      /// Replace the value of the field strCaseSensitveFieldName by the values of the field strUpperFieldName
      /// </summary>
      /// <param name="iLineIndex"></param>
      /// <param name="rs"></param>
      /// <param name="strCaseSensitveFieldName"></param>
      /// <param name="strUpperFieldName"></param>
      public static void EnsureCaseSensitiveName(int iLineIndex, Rowset rs, string strCaseSensitveFieldName, string strUpperFieldName)
      {
         if (rs != null)
         {
            Field fldUpper = rs.Fields[strUpperFieldName];
            Field fldCaseSensitive = rs.Fields[strCaseSensitveFieldName];

            if (fldUpper != null && fldCaseSensitive != null)
            {
               if (fldCaseSensitive.IsNull(iLineIndex))
               {
                  fldCaseSensitive.SetValue(iLineIndex, false, SetFieldOpt.NO_VALIDATECHANGE, fldUpper.GetValue(iLineIndex, false));
               }
            }
         }
      }

      //SC620
      public static bool CheckOldSizeCompatibility(sdProtec.Security security, string strSystemName, string strSectFullPath, FieldDef fld)
      {
         bool bRetVal = true;
         bool bWarning = true;
         bool bDisplayMessage = false;

         DalteRia.Application app = null;

         // Gestion de fichier de migration
         DalteRia.Attribute attOldSize = null;
         int iOldSize = 0;
         string strMessage = null;
         string strText = null;

         if (fld != null)
         {
            app = fld.Application;

            attOldSize = fld.Attributes["OLDSIZE"];
            // Checking only happens when OLDSIZE is a positive integer; a missing, non-numeric or
            // zero attribute accepts any length.
            if (attOldSize != null && Int32.TryParse(attOldSize.Value, out iOldSize) && iOldSize > 0)
            {
               // Old FieldDef detected
               if (fld.Value.Length > iOldSize)
               {
                  // Falls Here if value is too Large for OLDSIZE
                  switch (security.GetSectionCompatbility(strSystemName, strSectFullPath))
                  {
                     case sdProtec.CompatibilityLevelE.COMPATIBILITY_LEVEL_FULL:
                        bDisplayMessage = true;
                        break;
                     case sdProtec.CompatibilityLevelE.CL_Warning:
                        bWarning = false;
                        break;
                     case sdProtec.CompatibilityLevelE.COMPATIBILITY_LEVEL_HARD:
                        break;
                     default:
                        break;
                  }

                  if (!bDisplayMessage)
                  {
                     //Create Message
                     strText = app.GetAtomText("txtOldSizeWarning", AtomType.Message);

                     strMessage = string.Format(strText, fld.Prompt, iOldSize);

                     MessageBox.Show(strMessage,"Rep++ Studio", MessageBoxButtons.OK, bWarning ? MessageBoxIcon.Error : MessageBoxIcon.Warning);

                     if (bWarning)
                     {
                        bRetVal = false;
                     }
                  }
               }
            }
         }

         return bRetVal;
      }

      public static List<string> BuildListOfAccessibleTables(DalteRia.Application app, string strAppSystName, string strSectFullPath)
      {
         List<string> lstRetVal = new List<string>();
         SqlCursor sqlCur;

         string strSqlWhere = BuildSectWherePartStr(app, strAppSystName, strSectFullPath);

         // On a besoin de savoir s'il est nécessaire ou non de synchroniser SECT, Colonne, Tables
         // cf "Synchronisation des données avec la base de données du référentiel"
         // Cela fait l'objet d'une méthode du framework : LoadDefsFromDb, mais elle charge UN peu plus que l'information demandée

         string strSql = app.GetAtomText("GetAccessibleTables", AtomType.SQLCOMMAND);
         // Placeholder 0 receives the system name and 1 the section restriction.
         strSql = string.Format(strSql, strAppSystName, strSqlWhere);

         if (app.DataConnection.Execute(strSql, out sqlCur) == 0)
         {
            using (sqlCur)
            {
               while (sqlCur.Fetch() == 0)
               {
                  lstRetVal.Add(sqlCur.GetColumnValue("TABLENAME"));
               }
            }
         }
         else
         {
            // Any non-zero result from Execute aborts the lookup; no partial list is returned.
            throw new ApplicationException("Cannot Load the List of Non-DB FieldDefs!!!");
         }

         return lstRetVal;
      }

      public static Connection GetDataConnection(DalteRia.Application app, out bool bCreated)
      {
         frmSettings.Settings settings;

         Connection conn = null;
         bCreated = false;

         if (app != null)
         {
            app.Tool.SetWaitCursor(true);

            settings = new frmSettings.Settings(app);

            string strCxnStr = settings.DataConnection;

            // The current data connection is reused when its name matches the settings, and the
            // caller must not close it since bCreated stays false.
            if (app.DataConnection != null && app.DataConnection.Name == strCxnStr)
            {
               conn = app.DataConnection;
            }
            else if (strCxnStr != null && strCxnStr != string.Empty)
            {
               try
               {
                  // A connection opened here sets bCreated, so the caller owns it and has to close
                  // it. An open failure gives null instead of an exception.
                  conn = app.Connections.Open(strCxnStr);
                  bCreated = true;
               }
               catch
               {
                  conn = null;
               }
            }
            else
            {
               // With no connection in the settings the repository connection is returned;
               // bCreated stays false.
               conn = app.RepositoryConnection;
            }

            app.Tool.SetWaitCursor(false);
         }

         return conn;
      }

      /// <summary>
      /// Verify a SQL statement. Uses the same DelayedPrepare trick as in Expand.cs
      /// </summary>
      /// <param name="cxn"></param>
      /// <param name="strSqlCmd"></param>
      /// <returns></returns>
      public static bool ValidateSqlCmd(Connection dataConnection, string strSqlCmd)
      {
         bool bRetVal = false;

         DalteRia.Application app;

         SqlCommand curSqlCmd = null;

         Connection appDataConnection = null;

         bool bSaveDelayedPrepare = false;

         // An empty command is accepted without being opened; a null command or a null connection
         // returns false.
         if (strSqlCmd == string.Empty)
         {
            bRetVal = true;
         }
         else if (dataConnection != null && strSqlCmd != null)
         {
            app = dataConnection.Application;

            try
            {
               // Select this connection as the current one without calling AppConnection for optimization
               appDataConnection = app.DataConnection;
               // The connection is made current for the test, and the outer finally puts the
               // previous one back even if opening throws.
               app.DataConnection = dataConnection;
               bSaveDelayedPrepare = dataConnection.DelayedPrepare;
               // With delayed prepare off, opening the command prepares it on the server at once,
               // so a syntax error shows up here; the old setting is put back in the inner
               // finally.
               dataConnection.DelayedPrepare = false;

               try
               {
                  // Test the SQLCommand pointed by ddcValue.Text
                  curSqlCmd = app.DataConnection.SqlCommands.Open(strSqlCmd);
                  curSqlCmd.Close();
                  bRetVal = true;
               }
               catch
               {
                  // A pseudo-new variable may have been added while opening
                  // for nothing
               }
               finally
               {
                  dataConnection.DelayedPrepare = bSaveDelayedPrepare;
               }
            }
            finally
            {
               // Select the old connection as the current one without calling AppConnection for optimization
               app.DataConnection = appDataConnection;
            }
         }

         return bRetVal;
      }

      /// <summary>
      /// Displays the about box with additional information.
      /// </summary>
      /// <param name="frmParent">The owner of the window.</param>
      /// <param name="app">The script activator.</param>
      public static void ShowAboutBox(System.Windows.Forms.Form frmParent, DalteRia.Application app)
      {
         using (DalteRia.About.frmAbout frmAbout = new DalteRia.About.frmAbout(app))
         {
            frmAbout.ShowDialog(frmParent);
         }
      }
      
      #region "Rep Editor Tools"
      /// <summary>
      /// Update and refreh the treeview listview according to the main filter
      /// </summary>
      /// <param name="repEditor"></param>
      internal static void RefreshSBTreeView(frmMultiRepEditor repEditor)
      {
         SCRepTreeView frmRepTreeView = repEditor.RepTreeView;
         RowsetTree repTree = repEditor.RowsetTree;
         DalteRia.Toolkit.ISBFilter filter = repEditor.MainFilter;
         string strCurrSelectedNodeKey;

         if (repTree != null)
         {
            // The selected node key is read before reloading so the same node can be selected
            // again after Refresh.
            strCurrSelectedNodeKey = frmRepTreeView.GetCurrentlySelectedNodeFullKey();
            // Without a filter the tree is read with whatever select clause its root node already
            // has.
            if (filter != null)
            {
               string strWhereFilter = filter.WhereClause;
               // An empty filter clause is passed as is, which clears the root node's previous
               // condition.
               if (strWhereFilter != string.Empty)
               {
                  strWhereFilter = "WHERE " + strWhereFilter;
               }
               
               repTree.RowsetTreeDef.Nodes[0].SetSelectSqlWhere(strWhereFilter);
               
               repTree.ReadFromDb();
            }
            else
            {
               repTree.ReadFromDb();   
            }
            
            frmRepTreeView.Refresh(strCurrSelectedNodeKey);
         }
      }
      #endregion Rep Editor Tools

      //SC620
      #region "Confirm"
      public static bool Confirm(DalteRia.Application app, string strAtomQuestion)
      {
         string strText = HierarchyTranslator.ReplaceTagByDescription(app.GetAtomText(strAtomQuestion, AtomType.Message), frmMain.UseOldHierarchy);
         string strTitle = app.GetAtomText("txtPrgTitle", AtomType.Message);

         return MessageBox.Show(strText, strTitle, MessageBoxButtons.YesNo) == DialogResult.Yes;
      }
      #endregion "Confirm"

      /// <summary>
      /// Utilities to get the current system section and Rep++
      /// </summary>
      /// <param name="frmRepEditor"></param>
      /// <param name="strSystem"></param>
      /// <param name="strSection"></param>
      /// <remarks>
      /// Explicit cast is better than var strSystem = (frmRepEditor as frmMultiRepEditor).CurrentSystemName; 
      /// Add more code but maintain the compile verificationphase when the name change
      /// </remarks>
      public static void GetSystemAndSectionUsingEditor(frmBaseSBEditor frmRepEditor, out string strSystem, out string strSection)
      {
         // Any editor that is not a frmMultiRepEditor is cast to frmSingleRepEditor; another type
         // gives a null from "as" and a NullReferenceException.
         if (frmRepEditor is frmMultiRepEditor)
         {
            strSystem  = (frmRepEditor as frmMultiRepEditor).CurrentSystemName;
            strSection = (frmRepEditor as frmMultiRepEditor).CurrentSectFullPath;
         }
         else
         {
            strSystem  = (frmRepEditor as frmSingleRepEditor).CurrentSystemName;
            strSection = (frmRepEditor as frmSingleRepEditor).CurrentSectFullPath;
         }
      }

      /// <summary>
      /// Retrieve the error desription using the error code.
      /// </summary>
      /// <param name="iErrCode"></param>
      /// <returns></returns>
      public static  string GetErrorDescription(int iErrCode)
      {
         string strDesc;
         switch (iErrCode)
         {
            case 0:
               strDesc = "No error";
               break;
            case 1:
               strDesc = "Out of memory";
               break;
            case 2:
               strDesc = "File not found";
               break;
            case 3:
               strDesc = "Name not found";
               break;
            case 5:
               strDesc = "Message not found";
               break;
            case 7:
               strDesc = "No more free handle";
               break;
            case 8:
               strDesc = "Invalid mode";
               break;
            case 9:
               strDesc = "Invalid position";
               break;
            case 10:
               strDesc = "Invalid record";
               break;
            case 11:
               strDesc = "Field not selected";
               break;
            case 12:
               strDesc = "Invalid parameter";
               break;
            case 13:
               strDesc = "Invalid date";
               break;
            case 14:
               strDesc = "Invalid answer";
               break;
            case 16:
               strDesc = "Incorrect rectangle";
               break;
            case 17:
               strDesc = "Refused by application's programmer";
               break;
            case 18:
               strDesc = "Invalid  stack function";
               break;
            case 19:
               strDesc = "I/O port busy";
               break;
            case 22:
               strDesc = "Invalid LOGIN";
               break;
            case 23:
               strDesc = "SQL error during Parsing";
               break;
            case 24:
               strDesc = "SQL error during Buffer Definition";
               break;
            case 25:
               strDesc = "SQL error during Variable Binding";
               break;
            case 26:
               strDesc = "SQL error during Execution";
               break;
            case 27:
               strDesc = "SQL error during Fetching";
               break;
            case 29:
               strDesc = "Unable to close cursor";
               break;
            case 30:
               strDesc = "Object not found";
               break;
            case 31:
               strDesc = "Object already defined";
               break;
            case 32:
               strDesc = "SQL command not found";
               break;
            case 33:
               strDesc = "Illegal character";
               break;
            case 34:
               strDesc = "Number out of range";
               break;
            case 35:
               strDesc = "Invalid date";
               break;
            case 36:
               strDesc = "Invalid time";
               break;
            case 38:
               strDesc = "Answer truncated";
               break;
            case 39:
               strDesc = "Choice not found in list";
               break;
            case 40:
               strDesc = "Answer too short";
               break;
            case 41:
               strDesc = "Answer required";
               break;
            case 42:
               strDesc = "Device not ready";
               break;
            case 43:
               strDesc = "Invisible field";
               break;
            case 44:
               strDesc = "Invalid handle";
               break;
            case 45:
               strDesc = "User refused";
               break;
            case 46:
               strDesc = "Already opened";
               break;
            case 47:
               strDesc = "Protection violation";
               break;
            case 48:
               strDesc = "Error in temporary file";
               break;
            case 49:
               strDesc = "File not opened";
               break;
            case 50:
               strDesc = "Busy";
               break;
            case 51:
               strDesc = "Primary key modified";
               break;
            case 52:
               strDesc = "User must press F8 key to edit field";
               break;
            case 53:
               strDesc = "Buffer too short";
               break;
            case 54:
               strDesc = "Illegal check digit";
               break;
            case 55:
               strDesc = "Destination full";
               break;
            case 56:
               strDesc = "Referential integrity error";
               break;
            case 57:
               strDesc = "Instance not selected";
               break;
            case 58:
               strDesc = "Missing argument(s)";
               break;
            case 59:
               strDesc = "Too many arguments";
               break;
            case 60:
               strDesc = "Parse CDN: Missing the '@' header character";
               break;
            case 61:
               strDesc = "Parse CDN: Invalid number";
               break;
            case 62:
               strDesc = "Parse CDN: Invalid character";
               break;
            case 63:
               strDesc = "Parse CDN: Out of range";
               break;
            case 64:
               strDesc = "Parse CDN: Stack overflow";
               break;
            case 65:
               strDesc = "Parse CDN: Stack underflow";
               break;
            case 66:
               strDesc = "Stop fetching";
               break;
            case 67:
               strDesc = "Not supported";
               break;
            case 68:
               strDesc = "Unclosed quotes";
               break;
            case 69:
               strDesc = "Unclosed brackets";
               break;
            case 70:
               strDesc = "Invalid  character";
               break;
            case 71:
               strDesc = "Operation canceled";
               break;
            case 72:
               strDesc = "Already free";
               break;
            case 73:
               strDesc = "Bad version no";
               break;
            case 74:
               strDesc = "Unexpected  End-Of-File";
               break;
            case 75:
               strDesc = "Division by zero";
               break;
            case 76:
               strDesc = "End-Of-File reached";
               break;
            case 77:
               strDesc = "I/O error";
               break;
            case 78:
               strDesc = "Out of bound";
               break;
            case 79:
               strDesc = "Overflow";
               break;
            case 80:
               strDesc = "Invalid password";
               break;
            case 81:
               strDesc = "Identical source and destination";
               break;
            case 82:
               strDesc = "Unable to access allocated memory. Not returned to user";
               break;
            case 83:
               strDesc = "Incompatible data format or corrupted data";
               break;
            case 84:
               strDesc = "Unable to open clipboard";
               break;
            case 85:
               strDesc = "Data truncated, destination too small";
               break;
            case 86:
               strDesc = "Invalid file type";
               break;
            case 87:
               strDesc = "Skipped the record. Not returned to user";
               break;
            case 88:
               strDesc = "Module already included";
               break;
            case 89:
               strDesc = "User-canceled operation";
               break;
            case 90:
            case 91:
            case 92:
            case 93:
            case 94:
               strDesc = "Not used";
               break;
            case 95:
               strDesc = "System not found.";
               break;
            case 96:
               strDesc = "Section not found";
               break;
            case 97:
               strDesc = "No RUN/default RUN on station";
               break;
            case 98:
               strDesc = "RUN does not exist";
               break;
            case 99:
               strDesc = "Unknown or not supported protocol";
               break;
            case 100:
               strDesc = "Invalid informatio";
               break;
            case 101:
               strDesc = "Invalid ID of previous program";
               break;
            case 102:
               strDesc = "Invalid request";
               break;
            case 103:
               strDesc = "Item is not empty";
               break;
            case 104:
               strDesc = "Attempt to execute after a flush error";
               break;
            case 105:
               strDesc = "Object is out of scope";
               break;
            case 106:
               strDesc = "Time out error";
               break;
            case 107:
               strDesc = "Version is lower than expected";
               break;
            case 108:
               strDesc = "Version is higher than expected";
               break;
            case 109:
               strDesc = "Unable to decode choice";
               break;
            case 111:
               strDesc = "Socket – no port defined";
               break;
            case 112:
               strDesc = "Socket – open error";
               break;
            case 113:
               strDesc = "Socket – bind error";
               break;
            case 114:
               strDesc = "Socket – connect error";
               break;
            case 115:
               strDesc = "Socket – listenning error";
               break;
            case 116:
               strDesc = "Socket – no library error";
               break;
            case 117:
               strDesc = "Socket – wrong library version error";
               break;
            case 118:
               strDesc = "Disconnected from the database";
               break;
            case 119:
               strDesc = "Two phase commit error";
               break;
            case 120:
               strDesc = "DB transaction in use";
               break;
            case 121:
               strDesc = "DB roll forward";
               break;
            case 122:
               strDesc = "DB roll backward";
               break;
            case 123:
               strDesc = "Socket – missing arguments";
               break;
            case 124:
               strDesc = "Bad installation";
               break;
            case 125:
               strDesc = "Check event viewer";
               break;
            case 254:
               strDesc = "An error occurred. The user was informed of the error";
               break;
            case 256:
               strDesc = "Text too long for this field, needs to be truncated";
               break;
            // Codes without a case, such as 4 or 255, fall through to "Unknown error" followed by
            // the number.
            default:
               strDesc = "Unknown error: " + iErrCode.ToString();
               break;
         }
         return strDesc;
      }

      /// <summary>
      /// Bring to front the window if it exits in the owned form of  frmParent
      /// </summary>
      /// <param name="frmParent">The parent form that use to verify if there is a window that have the concrete type Type</param>
      /// <param name="type">The concrete type that we are looking for</param>
      /// <returns></returns>
      public static bool BringToFrontWindow(Form frmParent, Type type)
      {
         Form[] frms;
         bool bRetVal = false;
         // Only forms owned by frmParent are searched, and the type must match exactly, not a
         // derived type.
         frms = frmParent.OwnedForms;
         foreach (Form frm in frms)
         {
            if (frm.GetType() == type)
            {
               frm.BringToFront();
               sollazo.Delta.DeltaFormsManager.WindowsDll.FlashWindow(frm);
               bRetVal = true;
               break;
            }
         }
         return bRetVal;
      }


      public static bool ValidSearchDate(Field fld)
      {
         DalteRia.Application app;
         FieldDef fldDef;
         DateTime dtMax, dtMin, dtVal;
         bool bRetVal = true;

         fldDef = fld.FieldDef;

         if (!fld.IsNull())
         {
            if (fldDef.Type == FieldType.FieldType_Date || fldDef.Type == FieldType.MonthYear)
            {
               dtVal = fld.ValueAsDateTime.Value;
               // Only Date and MonthYear fields are checked; values before 1900-01-01 or after
               // 2079-06-30 23:59:59 are rejected with a message.
               dtMin = new DateTime(1900 /*Year*/, 1 /*month*/, 1/*day*/, 00/*hour*/, 00/*min*/, 00/*s*/);
               dtMax = new DateTime(2079 /*Year*/, 06 /*month*/, 30/*day*/, 23/*hour*/, 59/*min*/, 59/*s*/);

               // a base date is a date between 1900/01/01 and 2079/06/30.
               if (dtVal < dtMin || dtVal > dtMax)
               {
                  app = fld.Application;
                  MessageBox.Show(app.GetAtomText("errSearchInvalidRangeForDate", AtomType.ErrorMessage),
                                           app.GetAtomText("txtPrgTitle", AtomType.Message));
                  bRetVal = false;
               }
            }
         }
         return bRetVal;
      }

      /// <summary>
      /// This function try to find a component that correspond to the selection in another system or module that is accessible from the current module. If it doesn't manage to find a match it returns the current systyem, section and module.
      /// </summary>
      /// <param name="app"></param>
      /// <param name="strCurrentAppSystName"></param>
      /// <param name="strCurrentSectFullPath"></param>
      /// <param name="strCurrentModName"></param>
      /// <param name="strSelectionWhereClause"></param>
      /// <param name="strComponentTable"></param>
      /// <param name="strRealAppSystName"></param>
      /// <param name="strRealSectFullPath"></param>
      /// <param name="strRealModName"></param>
      /// <returns></returns>
      public static bool FindComponent(DalteRia.Application app, string strCurrentAppSystName, string strCurrentSectFullPath, string strCurrentModName, string strSelectionWhereClause, string strComponentTable, out string strRealAppSystName, out string strRealSectFullPath, out string strRealModName)
      {
         SqlCommand sqlCmd;
         SqlCursor sqlCur;
         string strSql;
         string strSectRestriction;
         bool bRet = false;

         strRealAppSystName = strRealSectFullPath = strRealModName = string.Empty;

         // Determine first if a component with the same name exists in
         // a) another system, in a section accessible from the current one and
         //    in the same module:
         //

         strSql = app.GetAtomText("GetCompInScope", AtomType.SQLCOMMAND);

         strSectRestriction = BuildSectWherePartStr(app, strCurrentAppSystName, strCurrentSectFullPath);

         // Le préfixe doit être appliqué aux SECTFULLPATH de cette requête
         // donc on remplace toutes les occurrences de SECTFULLPATH par 
         // strComponentTable & ".SECTFULLPATH" la variable strComponentTable vient de la 
         // requête en métasql GetCompInScope et désigne les alias de 
         // assignés aux tables des composans
         strSectRestriction = strSectRestriction.Replace("SECTFULLPATH", strComponentTable + ".SECTFULLPATH");

         // Placeholder 0 is the table alias, 1 the caller's selection clause and 2 the section
         // restriction; the order must match the GetCompInScope query text.
         strSql = string.Format(strSql, strComponentTable, strSelectionWhereClause, strSectRestriction);

         sqlCmd = app.DataConnection.SqlCommands.Open(strSql, SqlOptimization.SelectOnly);

         using (sqlCmd)
         {
            sqlCmd.SetParameterValue("APPSYSTNAME", strCurrentAppSystName);
            sqlCmd.SetParameterValue("SECTFULLPATH", strCurrentSectFullPath);
            sqlCmd.SetParameterValue("MODNAME", strCurrentModName);

            if (sqlCmd.Execute(out sqlCur) == 0)
            {
               using (sqlCur)
               {
                  if (sqlCur.Fetch() == 0) // found something!
                  {
                     strRealAppSystName = sqlCur.GetColumnValue(0);
                     strRealSectFullPath = sqlCur.GetColumnValue(1);
                     strRealModName = sqlCur.GetColumnValue(2);

                     bRet = true;
                  }
               }
            }
         }

         // When nothing is found the current system, section and module are returned, so the out
         // values are always usable.
         if (!bRet)
         {
            strRealAppSystName = strCurrentAppSystName;
            strRealSectFullPath = strCurrentSectFullPath;
            strRealModName = strCurrentModName;
         }

         return bRet;
      }

      /// <summary>
      /// This function try to find a component that correspond to the selection in another system or module that is accessible from the current module. 
      /// If it doesn't manage to find a match it returns the current systyem, section and module.
      /// </summary>
      /// <param name="app"></param>
      /// <param name="strCurrentAppSystName"></param>
      /// <param name="strCurrentSectFullPath"></param>
      /// <param name="strSelectionWhereClause"></param>
      /// <param name="strComponentTable"></param>
      /// <param name="strRealAppSystName"></param>
      /// <param name="strRealSectFullPath"></param>
      /// <param name="strRealModName"></param>
      /// <returns></returns>
      public static bool FindComponent(DalteRia.Application app, string strCurrentAppSystName, string strCurrentSectFullPath, string strSelectionWhereClause, string strComponentTable, out string strRealAppSystName, out string strRealSectFullPath, out string strRealModName)
      {
         SqlCommand sqlCmd;
         SqlCursor sqlCur;
         string strSql;
         string strSectRestriction;
         bool bRet = false;

         strRealAppSystName = strRealSectFullPath = strRealModName = string.Empty;

         // Determine first if a component with the same name exists in
         // a) another system, in a section accessible from the current one:
         //

         strSql = app.GetAtomText("GetCompInScopeNoModule", AtomType.SQLCOMMAND);

         strSectRestriction = BuildSectWherePartStr(app, strCurrentAppSystName, strCurrentSectFullPath);

         // Le préfixe doit être appliqué aux SECTFULLPATH de cette requête
         // donc on remplace toutes les occurrences de SECTFULLPATH par 
         // strComponentTable & ".SECTFULLPATH" la variable strComponentTable vient de la 
         // requête en métasql GetCompInScope et désigne les alias de 
         // assignés aux tables des composans
         strSectRestriction = strSectRestriction.Replace("SECTFULLPATH", strComponentTable + ".SECTFULLPATH");

         strSql = string.Format(strSql, strComponentTable, strSelectionWhereClause, strSectRestriction);

         sqlCmd = app.DataConnection.SqlCommands.Open(strSql, SqlOptimization.SelectOnly);

         using (sqlCmd)
         {
            sqlCmd.SetParameterValue("APPSYSTNAME", strCurrentAppSystName);
            sqlCmd.SetParameterValue("SECTFULLPATH", strCurrentSectFullPath);

            if (sqlCmd.Execute(out sqlCur) == 0)
            {
               using (sqlCur)
               {
                  if (sqlCur.Fetch() == 0) // found something!
                  {
                     strRealAppSystName = sqlCur.GetColumnValue(0);
                     strRealSectFullPath = sqlCur.GetColumnValue(1);
                     strRealModName = sqlCur.GetColumnValue(2);

                     bRet = true;
                  }
               }
            }
         }

         // Unlike the overload with a module, the module name falls back to an empty string here.
         if (!bRet)
         {
            strRealAppSystName = strCurrentAppSystName;
            strRealSectFullPath = strCurrentSectFullPath;
            strRealModName = "";
         }

         return bRet;
      }

      /// <summary>
      /// Create a grayed, masked version of the images in ImageListToApplyMask. The masked images are appended to the end of the ImageListToApplyMask
      /// </summary>
      /// <param name="imageListMask"></param>
      /// <param name="imageListToApplyMask"></param>
      public static void BuildMaskedPictures(ImageList imageListMask, ImageList imageListToApplyMask, string strImgMaskKey)
      {
         ImageList.ImageCollection lImage = null;
         Image imgMask;

         imgMask = imageListMask.Images[strImgMaskKey];

         lImage = imageListToApplyMask.Images;

         Image img;
         Bitmap imgMasked;
         Graphics g;

         int iCnt = lImage.Count;

         // The count is taken before the loop because each pass appends a masked copy; using the
         // live count would also mask the copies and never end.
         for (int i = 0; i < iCnt; i++)
         {
            img = lImage[i];  // back up images
            // The image is copied before drawing so the original in the list is not changed.
            imgMasked = new Bitmap(img);
            using (g = Graphics.FromImage(imgMasked))
            {
               g.DrawImage(imgMask, 0, 0);

               // The new key is the original key with the mask key appended, so "save" with mask
               // "dis" becomes "savedis".
               lImage.Add(lImage.Keys[i] + strImgMaskKey, imgMasked);
            }
         }
      }

      /// <summary>
      /// Return of the list to the change and change the counter .
      /// </summary>
      /// <param name="strText1"></param>
      /// <param name="strText2"></param>
      /// <param name="iChgCount"></param>
      /// <param name="iDelCount"></param>
      /// <param name="iInsCount"></param>
      /// <returns></returns>
      public static List<DalteRiaDiff.SCDiffChange> GetTextDifferences(ref string strText1, ref string strText2, out int iChgCount, out int iDelCount, out int iInsCount)
      {
         List<DalteRiaDiff.SCDiffChange> arrAll;
         DalteRiaDiff.SCDiffText diffText;

         diffText = new DalteRiaDiff.SCDiffText();

         // Both texts are normalised to LF line breaks; they are passed by ref, so the caller gets
         // the normalised text back.
         strText1 = strText1.Replace("\r\n", "\n").Replace('\r', '\n');
         strText2 = strText2.Replace("\r\n", "\n").Replace('\r', '\n');

         arrAll = diffText.GetDiffText(strText1, strText2, false);
         iChgCount = 0;
         iDelCount = 0;
         iInsCount = 0;

         foreach (DalteRiaDiff.SCDiffChange chg in arrAll)
         {
            switch (chg.Operation)
            {
               case DalteRiaDiff.BlockOperation.Changed:
                  iChgCount++;
                  break;
               case DalteRiaDiff.BlockOperation.Deleted:
                  iDelCount++;
                  break;
               case DalteRiaDiff.BlockOperation.Inserted:
                  iInsCount++;
                  break;
               default:
                  break;
            }
         }

         return arrAll;
      }

      public static bool IsNullOrWhiteSpace(string str)
      {
         bool bRetVal = true;
         
         bRetVal = string.IsNullOrWhiteSpace(str);
         
         return bRetVal;
      }

      /// <summary>
      /// This function try to find a point in the Rowset where the 
      /// string correspond to .
      /// </summary>
      /// <param name="strOccurence"></param>
      /// <param name="field"></param>
      /// <param name="iLnIndex"></param>
      /// <returns></returns>
      public static int RowsetFindFirstOccurence(Field field, int iLineIndex, string strOccurence)
      {
         // Determine first if something similar to strOccurence exist in actual row and the next
         //
         string strValue;
         int iRetVal = -1;

         if (field == null)
            throw new Exception("The field cannot be null!");

         if(string.IsNullOrEmpty(strOccurence))
            throw new Exception("The occurent cannot be null or empty!");

         int iLnCnt = field.Rowset.LineCount;

         // iLineIndex must name an existing line, since the loop body reads that line once
         // before the loop condition is tested.
         if (iLineIndex < 0 || iLineIndex >= iLnCnt)
            throw new IndexOutOfRangeException("iLineIndex out of range!"); 

         do
         {
              strValue = field.GetValue(iLineIndex, true);

              // The compare is limited to the length of strOccurence, so this is a prefix match; a
              // shorter value compares as different.
              if (String.Compare(strValue, 0, strOccurence, 0, strOccurence.Length, true) == 0)
              {
                 iRetVal = iLineIndex;
              }

            // The search starts at iLineIndex itself and stops at the first line whose value
            // starts with strOccurence, ignoring case.
            iLineIndex++;
         } while (iRetVal == -1 && iLineIndex < iLnCnt);

         return iRetVal;
      }

      public static string GetConfigationPath()
      {
         string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

         // The folder is created on first use, so callers can always write to the returned path.
         string misaViaConfigDir = Path.Combine(appData, @"Elvirio\SollaZo\8.0");

         //Create directory that doesn't exist
         if (!Directory.Exists(misaViaConfigDir))
         {
            Directory.CreateDirectory(misaViaConfigDir);
         }

         return misaViaConfigDir;
      }
      #endregion "Others Tools"

      /// <summary>
      /// Return a Where clause that matches instance and section of the given entry as record in sections
      /// </summary>
      /// <returns></returns>
      public static string GetWhereClauseForSection(Connection conn, string strSectionName, string strSectionTableName, string strParamName)
      {
         // MisaVia 2.11
         // 
         string strRetVal = string.Empty;
         switch(conn.EngineId)
         {
            case ConnectionEngineId.EngineIdMSSQLServer:
            case ConnectionEngineId.EngineIdOracle:
            case ConnectionEngineId.EngineIdSybaseSQL:
            case ConnectionEngineId.Db2Cli:
            case ConnectionEngineId.Db2OleDb:
            case ConnectionEngineId.EngineIdOdbc:
               // These engines match with a LIKE on the parameter, so every stored path that is a
               // prefix of the parameter value qualifies.
               strRetVal = string.Format(":{0} LIKE SD_CONCAT({1}.SECTFULLPATH, '%')", strParamName, strSectionTableName);
               break;

            default:
            {
               string[] arrSectionList = strSectionName.Split('.');
               // Split always returns at least one element, so this branch is never taken.
               if (arrSectionList.Length == 0)
               {
                  throw new ArgumentException("Invalid section name.");
               }

               // Only ancestors strictly above the section are listed: "A.B.C" gives 'A.B' and
               // 'A', and the section itself is not included. A name with no dot gives an empty
               // "()" clause.
               for (int i = arrSectionList.Length; i > 1; i--)
               {
                  // The array has one slot more than the copied part, so Join adds a trailing dot:
                  // "A.B" becomes "A.B.", matching the stored path format.
                  string[] arr = new string[i];
                  Array.Copy(arrSectionList, 0, arr, 0, i - 1);
                  if (strRetVal.Length != 0)
                  {
                     strRetVal += " OR ";
                  }

                  strRetVal += string.Format("{0}.SECTFULLPATH = '{1}'", strSectionTableName, string.Join(".", arr).Replace("'", "''"));
               }

               strRetVal = '(' + strRetVal + ')';
               break;
            }
         }

         return strRetVal;
      }

      /// <summary>
      /// Derived class of standard treeview that has no bugs concerning the repainting while the
      /// label has not been refreshed : when we select a node from another process (between 2 calls
      /// of TreeNode.Focus)
      /// We dont't allow the change of state derectly between 2 calls of TreeNode.Focus
      /// </summary>
      public class TreeViewBugLess : TreeView
      {
         /// <summary>
         /// Message 0x203 is swallowed here without being passed to the base tree view.
         /// </summary>
         protected override void WndProc(ref Message m)
         {
            if (m.Msg == 0x203)
            {
               m.Result = IntPtr.Zero;
               return;
            }
            base.WndProc(ref m);
         }
      }
   }
}
