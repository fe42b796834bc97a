/*
 * Static helpers for the studio's forms. They set native ListView styles and column widths, fill
 * and move choice lists, add menu lines to a CHAINING rowset tree, check field values and SQL
 * commands, and map error codes to text. Dotted section paths drive several queries:
 * BuildAncestorSectionListv expands a SECTFULLPATH into each ancestor prefix, and
 * BuildSectWherePartStr turns those prefixes into an OR condition. BuildColNameListV,
 * BuildListOfAccessibleTables and FindComponent splice that condition into SQL text read from the
 * Application's atoms. Helpers that walk rowset lines save the current line first and restore it
 * afterwards, and database helpers release commands and cursors in finally or using blocks. The
 * class has no fields, so every call works only on its arguments and the Application they reach.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.About;
using Application = DalteRia.Application;
using Attribute = DalteRia.Attribute;

namespace misavia
{
    /// <summary>
    /// Summary description for SCUtil.
    /// </summary>
    public class SCUtil
    {
        #region Enums

        /// <summary>
        /// Kinds of component accepted by MoveTo, which passes the numeric value as an int to
        /// SCStudioHelper.ProMoveComponentF, so the explicit values 1 to 7 must stay as they are.
        /// </summary>
        public enum ComponentTypeE
        {
            CT_Column = 1,
            CT_Table = 2,
            CT_Field = 3,
            CT_Rowset = 4,
            CT_PUBMOD = 5,
            CT_GLBMOD = 6,
            CT_PRG = 7
        } ;

        /// <summary>
        /// Native list-view message ids sent through SendMessage; the get and set messages are
        /// offsets 55 and 54 from LVM_FIRST.
        /// </summary>
        public enum ListViewMessageE
        {
            LVM_FIRST = 0x1000, // ListView messages
            LVM_SETEXTENDEDLISTVIEWSTYLE = LVM_FIRST + 54,
            LVM_GETEXTENDEDLISTVIEWSTYLE = LVM_FIRST + 55
        }

        /// <summary>
        /// Special column widths assigned directly to ColumnHeader.Width by AutoAdjustListview: in
        /// WinForms, -1 sizes a column to its longest item and -2 sizes it to fit the header text.
        /// </summary>
        public enum AutoAdjustTypeE
        {
            AA_Header = -2,
            AA_Column = -1
        }
        /// <summary>
        /// Bit flags for the list view's extended style word; they are meant to be OR'ed together,
        /// and this class sets only DOUBLEBUFFER and BORDERSELECT itself.
        /// </summary>
        public enum LVStyleExtendedE
        {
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
            LVS_EX_SIMPLESELECT = 0x00100000  // Also changes overlay rendering to top right for icon mode.
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raw Win32 SendMessage with both message parameters typed as int, used here only for the
        /// extended-style get and set messages.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr handle, int messg, int wparam, int lparam);

        /// <summary>
        /// Turns on double buffering and border selection for a native list view without dropping
        /// any extended style already set on it.
        /// </summary>
        public static void SetListviewDoubleBuffer(ListView lv)
        {
            // Reads the current extended style word first, because the set message replaces the
            // whole word; writing only the two new flags would clear gridlines, checkboxes or
            // full-row select that were already on.
            LVStyleExtendedE oldStyle = (LVStyleExtendedE)SCUtil.SendMessage(lv.Handle,
                                                (int)ListViewMessageE.LVM_GETEXTENDEDLISTVIEWSTYLE, //0x1037
                                                0,
                                                0);
            // Example: if the control had gridlines and full-row select (0x21), the word becomes
            // 0x21 | 0x10000 | 0x8000 = 0x18021.
            oldStyle |= LVStyleExtendedE.LVS_EX_DOUBLEBUFFER | LVStyleExtendedE.LVS_EX_BORDERSELECT;
            // The value returned by the set message is stored but not used, so a failure leaves
            // the list view unchanged with no error raised.
            int messageResult = SCUtil.SendMessage(lv.Handle,
                                               (int)ListViewMessageE.LVM_SETEXTENDEDLISTVIEWSTYLE, //0x1036
                                               0,
                                               (int)oldStyle);
        }


        /// <summary>
        /// transfère le texte dans le control ayant le même nom que la constant. 
        /// </summary>
        public static void SetControlText(Application app, object[] arrObj)
        {
            // Each Control in the array gets its Text from the constant atom named "txt" plus the
            // control's Name, for example a control named lblSystem reads constant txtlblSystem.
            // Items that are not Controls are skipped.
            foreach (object item in arrObj)
            {
                if (item is Control)
                {
                    Control ctrl = (Control)item;
                    string strItemName = "txt" + ctrl.Name;

                    // When no constant of that name exists, the control keeps its current text, so
                    // a form can mix translated and fixed captions.
                    if (app.IsAtomExist(strItemName, AtomType.Constant))
                    {
                        // Hierarchy tags inside the constant are replaced with their descriptions,
                        // in old or new style as chosen by the shared frmMain.UseOldHierarchy
                        // flag.
                        ctrl.Text = HierarchyTranslator.ReplaceTagByDescription(app.GetAtomText(strItemName, AtomType.Constant), frmMain.UseOldHierarchy);
                    }
                }
            }
        }

        /// <summary>
        /// change l'état de plusieurs controls/items d'un coup.
        /// </summary>
        public static void EnableControl(bool bEnabled, object[] arrObj)
        {
            // Controls and toolbar buttons are handled separately because ToolBarButton is not a
            // Control; any other kind of object in the array is silently ignored.
            foreach (object item in arrObj)
            {
                
                // le contrôle
                if (item is Control)
                {
                    Control ctrl = (Control)item;

                    ctrl.Enabled = bEnabled;
                }
                else if (item is ToolBarButton)
                {
                    ToolBarButton ctrl = (ToolBarButton)item;

                    ctrl.Enabled = bEnabled;
                }
            }
        }


        /// <summary>
        /// retourne une valeur int d'un string. Simule un "Val" vb. 
        /// </summary>
        public static int ConvertToInt(string strValue)
        {
            // Works like a lenient integer parse: surrounding blanks are trimmed and an empty
            // string gives 0, for example " 42 " gives 42 and "   " gives 0.
            int iReturnValue;

            // The argument must not be null, since Trim is called on it directly.
            strValue = strValue.Trim();

            // Only the empty case gets special handling; text such as "12a" or a value beyond the
            // Int32 range still makes Convert.ToInt32 throw.
            if (strValue == string.Empty)
            {
                iReturnValue = 0;
            }
            else
            {
                // fait un conversion au besoin.
                iReturnValue = Convert.ToInt32(strValue);
            }

            return iReturnValue;
        }

        /// <summary>
        /// retourne la liste des langues cibles du système.
        /// </summary>
        public static bool GetSystemLang(string strSystemName, ChoiceList lstLanguage)
        {
            // Fills lstLanguage with the target languages of a system. The system row stores one
            // integer whose bits select entries of the LANGUAGES constant list. The method returns
            // true only when the system row was found.
            bool bReturnValue = false;
            string strSql;
            SqlCommand sqlcmd = null;
            SqlCursor sqlcur = null;
            int iBitValue = 0;
            int i = 0;
            ChoiceList lstP;

            try
            {
                // The Application is taken from the destination list, so the atoms and the data
                // connection used here are always those of that list's application.
                Application app = lstLanguage.Application;

                // get the SQL strSql & open the cursor
                strSql = app.GetAtomText("GET_SYS_LANG", AtomType.Sql);

                // The LANGUAGES constant is turned into a choice list after its CRLF line breaks
                // are collapsed to lone carriage returns; the position of each entry in this list
                // is the bit number tested below.
                lstP = app.CreateChoiceList(ChoiceType.Files,
                            app.GetAtomText("LANGUAGES", AtomType.Constant).Replace("\r\n", "\r"));

                // The command takes its system name as the APPSYSTNAME parameter instead of having
                // it pasted into the SQL text.
                sqlcmd = app.DataConnection.SqlCommands.Open(strSql, SqlOptimization.Deferred);
                sqlcmd.SetParameterValue("APPSYSTNAME", strSystemName);

                // A failed execution throws with the connection's error message; the finally block
                // still closes whatever command or cursor was opened.
                if (sqlcmd.Execute(out sqlcur) != (int)Error.None)
                        throw new Exception(app.DataConnection.ErrorMessage);


                // Only the first row is read. When there is none, the bit value stays 0, the list
                // is emptied below and false is returned.
                if (sqlcur.Next() == (int)Error.None)
                {
                    iBitValue = ConvertToInt(sqlcur.GetColumnValue(0));
                    bReturnValue = true;
                }

            }
            finally
            {
                // The cursor is closed before the command that produced it.
                if (sqlcur != null)
                    sqlcur.Close();

                if (sqlcmd != null)
                    sqlcmd.Close();
            }


            // The target list is always cleared, even when no row was found, so stale languages
            // never survive a call.
            lstLanguage.List = string.Empty;
            for (i = 0; i < lstP.Count; i++)
            {
                // Bit i selects entry i. For example, a stored value of 5 (binary 101) adds the
                // first and third languages and skips the second.
                if ((iBitValue & (int)System.Math.Pow(2, i)) > 0)
                {
                    // Each selected language is appended at the end of the list with its value,
                    // code and description copied from the constants list.
                    lstLanguage.AddChoice(lstP.GetValue(i), lstP.GetCode(i), lstP.GetDesc(i),
                                                lstLanguage.Count);
                }
            }

            return bReturnValue;
        }


        /// <summary>
        /// construit la liste des sections ancêtres (le path virtuel) dans le champ strFldName
        /// </summary>
        public static void BuildAncestorSectionListv(string strSectFullPath, ChoiceList lstAncestors)
        {
            // Builds a comma-separated list of every ancestor prefix of a dotted section path,
            // each prefix ending with a dot. Example: "A.B.C" gives "A.,A.B.,A.B.C.".
            string strDelimiter = ".";
            char[] arrDelimiters = strDelimiter.ToCharArray();
            string[] arrRootPath = null;
            string strAllSections = "";
            string strParentSections = "";

            // An empty path leaves lstAncestors untouched rather than clearing it, so callers
            // should pass a fresh list, as BuildSectWherePartStr does.
            if (strSectFullPath != string.Empty)
            {
                // le SECTFULLPATH est un path complet de sections.
                arrRootPath = strSectFullPath.Split(arrDelimiters);

                //boucle dans le sections
                foreach (string item in arrRootPath)
                {
                    // Empty segments are skipped, so "A..B." gives "A.,A.B." and a trailing dot
                    // adds no extra prefix.
                    if (item != string.Empty)
                    {
                        // strParentSections grows by one segment on each pass, which is what makes
                        // every entry the full path from the root down to that level.
                        strParentSections = strParentSections + item + '.';

                        // A comma is added only between entries, never before the first one.
                        if (strAllSections != string.Empty)
                            strAllSections = strAllSections + ",";

                        strAllSections += strParentSections;
                    }
                }

                // la liste est mise en place ici. C'est l'item list du champ.
                lstAncestors.List = strAllSections;
            }
        }


        /// <summary>
        /// Build un ChoiceList à partir du contenu d'un rowset
        /// </summary>
        public static void BuildItemListFromRowsetV(Rowset rs, string strFldName, out ChoiceList lst)
        {
            // Builds a new choice list from the lines of a rowset that are not marked for
            // deletion. The code comes from the named field, the description from COLFULLNAME, and
            // the value is left empty.
            FieldDef fldcodeName;
            FieldDef flddescName;

            // Selects the whole rowset and saves the current line so the walk below can move the
            // cursor and hand it back unchanged.
            rs.Select();	// select tous
            rs.SaveLinePos();	

            // get les champs
            fldcodeName = rs.RowsetDef.FieldDefs[strFldName];
            // The description field name is fixed, so this only works on rowsets that define
            // COLFULLNAME.
            flddescName = rs.RowsetDef.FieldDefs["COLFULLNAME"];

            // ajoute des lignes
            lst = rs.Application.CreateChoiceList(ChoiceType.Files);
            
            // Each SelectLine call changes the values that fldcodeName and flddescName return, so
            // they are read after each selection.
            for (int iLine = 0; iLine < rs.LineCount  ; iLine++)
            {
                rs.SelectLine(iLine, false, false);

                // Lines in the Delete state are left out, so pending deletions never show up as
                // choices.
                if (rs.LineState != LineState.Delete) lst.AddChoice("", fldcodeName.Value, flddescName.Value, lst.Count);
            }

            // Restores the line saved above so the caller's current line is unchanged.
            rs.RestoreLinePos(false);
        }

        /// <summary>
        /// déplace les éments selectionés d'une liste à l'autre.
        /// </summary>
        public static void MoveSelectedChoiceV(FieldDef fldSrc, FieldDef fldDest, bool bAll)
        {
            // all ou juste l'item ?
            if (bAll)
            {
                // Moving everything appends the whole source list to the destination, then empties
                // the source list and its value so no value points at a choice that has been
                // removed.
                fldDest.ChoiceList.MergeFrom(MergeType.Append, fldSrc.ChoiceList);
                fldSrc.ChoiceList.List = string.Empty;
                fldSrc.Value = string.Empty;
            }
            else if (!fldSrc.IsNull)
            {
                // Moving one item looks up the selected value's index, copies its code and
                // description to the end of the destination, and makes it the destination's
                // selected value.
                int iIndex = fldSrc.ChoiceList.FindValue(fldSrc.Value);

                fldDest.ChoiceList.AddChoice(fldSrc.Value, fldSrc.ChoiceList.GetCode(iIndex), fldSrc.ChoiceList.GetDesc(iIndex), fldDest.ChoiceList.Count);

                fldDest.Value = fldSrc.Value;
                // The source value is cleared before the choice is removed, so the field never
                // points at a missing entry.
                fldSrc.Value = string.Empty;

                fldSrc.ChoiceList.RemoveChoice(iIndex);
            }
        }

        /// <summary>
        /// build la coodition de sélection des columns pour les columns utilisés dans les sections/tables ancêtres. 
        /// </summary>
        public static string BuildSectWherePartStr(Application app, string strSystName, string strSectFullPath)
        {
            // Returns a parenthesised OR condition on SECTFULLPATH covering the section and each
            // of its ancestors, or an empty string when the path is empty. Example: "A.B" gives "(
            // SECTFULLPATH = 'A.' OR SECTFULLPATH = 'A.B.')".
            string strWherePart = string.Empty;

            // build la liste des paths ancêtres
            ChoiceList lstAncestors = app.CreateChoiceList(ChoiceType.Files);

            // The ancestor prefixes are read back from the list by position with GetCode, in order
            // from root to leaf.
            BuildAncestorSectionListv(strSectFullPath, lstAncestors);

            // construit la requête.
            if (lstAncestors.Count > 0)
            {
                int i;
                int iCount = lstAncestors.Count;

                strWherePart = "(";

                for (i = 0; i < iCount; i++)
                {
                    // " OR" goes before every term except the first, and every term starts with a
                    // space, which gives the spacing shown in the example.
                    if (i != 0)
                        strWherePart += " OR";

                    // Single quotes inside a prefix are doubled so the value stays a valid SQL
                    // string literal.
                    strWherePart += " SECTFULLPATH = '" + lstAncestors.GetCode(i).Trim().Replace("'", "''") + "'";
                }

                strWherePart += ")";

            }


            return strWherePart;
        }

        /// <summary>
        /// Construit la liste des Columns disponibles dans les tables d'une section virtuelle. 
        /// </summary>
        public static void BuildColNameListV(Application app, string strSystName, string strSectFullPath, ChoiceList lstCol, bool bOnlyCode)
        {
            // Fills lstCol from the database with the columns visible from a section, meaning
            // those defined in the section or any of its ancestors.
            string strSql = string.Empty;
            string strSqlWhere = string.Empty;

            // construit la condition de sélection des colonnes.
            strSqlWhere = BuildSectWherePartStr(app, strSystName, strSectFullPath);

            // build la lsite.
            if (bOnlyCode)
                strSql = app.GetAtomText("READ_UPSTREAM_COL_LST_ONLYCODE", AtomType.Sql);
            else
                strSql = app.GetAtomText("READ_UPSTREAM_COL_LST", AtomType.Sql);

            // The SQL atom is expected to hold two placeholders: the system name first and the
            // ancestor-section condition second.
            strSql = app.Tool.FormatMessage(strSql, strSystName, strSqlWhere);

            // BuildFromDb runs the finished SQL on the application's data connection and loads its
            // rows into the list.
            lstCol.BuildFromDb(app.DataConnection, strSql, SqlOptimization.VeryDeferred);

        }

        /// <summary>
        /// Retourne la plus haute valeur d'un champ numérique. (Par exemple, MENUPOS)
        /// </summary>
        public static int GetMaxNumFieldValueI(Rowset rs, string strFldName)
        {
            // Starts at 0, so an empty rowset, blank values or only negative values all give 0.
            // Example: values "3", "", "7" give 7.
            int iMaxValue = 0;
            int iTempValue;
            FieldDef of;

            // Both the active rowset of the definition and the line position are saved, because
            // selecting this rowset and its lines changes both; they are restored in reverse order
            // at the end.
            rs.RowsetDef.SaveActiveRowset();
            rs.Select(false, false);
            rs.SaveLinePos();

            of = rs.RowsetDef.FieldDefs[strFldName];

            for (int i = 0; i < rs.LineCount; i++)
            {
                rs.SelectLine(i, false, false);
                // Blank values count as 0 through ConvertToInt, while non-numeric text throws from
                // there.
                iTempValue = ConvertToInt(of.Value);

                if (iTempValue > iMaxValue)
                    iMaxValue = iTempValue;
            }

            rs.RestoreLinePos(false);
            rs.RowsetDef.RestoreActiveRowset(false);

            return iMaxValue;
        }

        /// <summary>
        /// Retourne la plus haute position de lignes du menu.
        /// </summary>
        public static int GetLastMenuPosI(Connection con, string strSystemName, string strMenuName)
        {
            // Reads the highest menu position stored for a system and menu, or 0 when the query
            // gives an empty value.
            int iMenuPos = 0;
            string strSql;
            SqlCommand sqlcmd = null;
            SqlCursor sqlcur;

            strSql = con.Application.GetAtomText("GET_LAST_MENU_POS", AtomType.Sql);
            // The SQL comes from the GET_LAST_MENU_POS atom, and the system and menu names are
            // bound as parameters.
            sqlcmd = con.SqlCommands.Open(strSql);

            try
            {
                sqlcmd.SetParameterValue("SYSTNAME", strSystemName);
                sqlcmd.SetParameterValue("MENUNAME", strMenuName);

                // The execution status is not checked; a null cursor is the only sign of failure,
                // and in that case the method returns 0.
                sqlcmd.Execute(out sqlcur);

                if (sqlcur != null)
                {
                    // The using block disposes the cursor, and the finally block below disposes
                    // the command, so both are released on every path.
                    using(sqlcur)
                    {
                        // Only the first row is read, and its first column is converted with
                        // ConvertToInt.
                        sqlcur.Next();

                        iMenuPos = ConvertToInt(sqlcur.GetColumnValue(0));
                    }
                }
            }
            finally
            {
                if (sqlcmd != null)
                    sqlcmd.Dispose();
            }

            return iMenuPos;
        }

        /// <summary>
        /// Ajoute un enregistrement de menu.
        /// </summary>
        public static int AddChainMenuItemI(RowsetTree rst, string strMenuSystName, string strMenuName, string strOwnerSystName, string strSectFullPath, int iMenuPos, string strProgName)
        {
            // Appends a blank line to the root rowset of a CHAINING tree, fills in the menu fields
            // and returns the new line index. For any other tree nothing is added and 0 is
            // returned.
            int iReturn = 0;
            FieldDefs fds;

            if (rst.RowsetTreeDef.Name == "CHAINING")
            {
                fds = rst.RootRowset.RowsetDef.FieldDefs;

                // The new line becomes the current line, so the FieldDefs values set below are
                // written to that line.
                rst.RootRowset.AddBlankLine();

                // The index returned here is what AddChainMenuItemTxtI expects as iLineNo when it
                // adds descriptions for this menu line.
                iReturn = rst.RootRowset.CurrentLine;

                fds["APPOWNSYSTNAME"].Value = strOwnerSystName;		// nom de la section propriètaire.
                fds["SECTFULLPATH"].Value = strSectFullPath;		// chemin de la section propriètaire.
                fds["APPSYSTNAME"].Value = strMenuSystName;		// le menu
                fds["APPSUBSYSTNAME"].Value = strMenuName;		// le sous-menu
                // The position is stored as text, for example 5 becomes "5".
                fds["MENUPOS"].Value = iMenuPos.ToString();			// la position du menu
                fds["MENUPROG"].Value = strProgName;				// le programme.	
                fds["ACCESSCAT"].Value = "0";						// Normal
            }


            return iReturn;
        }

        /// <summary>
        /// Ajoute un enregistrement de menu.
        /// </summary>
        public static int AddChainMenuItemTxtI(RowsetTree rst, int iLineNo, int iLang, string strDesc)
        {
            // Adds a description line for one language under a given menu line of a CHAINING tree
            // and returns its index in the first child rowset. For any other tree nothing is added
            // and 0 is returned.
            int iReturn = 0;
            FieldDefs fds;
            FieldDef of;

            if (rst.RowsetTreeDef.Name == "CHAINING")
            {
                // The parent menu line is selected first so the child rowset holds the children of
                // that line, and the new description is attached to it.
                rst.RootRowset.SelectLine(iLineNo, true, false);

                Rowset rs = rst.RootRowset.ChildRowsets[0]; ;
                fds = rs.RowsetDef.FieldDefs;
                of = fds["MENUDESC"];

                rs.AddBlankLine();

                iReturn = rs.CurrentLine;
                // The description is cut to the field's maximum size with an ellipsis. Example:
                // MaxSize 30 and a 35-character text keep the first 27 characters plus "...",
                // exactly 30.
                int iLength = of.MaxSize;

                if (strDesc.Length > iLength)
                    strDesc = strDesc.Substring(0, iLength - 3) + "...";

                // The language number is stored as text in LANGUE; the description itself goes
                // into MENUDESC.
                fds["LANGUE"].Value = iLang.ToString();
                of.Value = strDesc;
            }

            return iReturn;
        }



        /// <summary> 
        /// Redimensionne les colonnes en fonction du texte inscrit
        /// </summary>
        public static void AutoAdjustListview(ListView lv, AutoAdjustTypeE eAutoAjustType)
        {
            // Each column is sized by the chosen WinForms rule (-1 for the longest item, -2 for
            // the header), then given 20 more pixels of padding.
            foreach (ColumnHeader header in lv.Columns)
            {
                header.Width = (int)eAutoAjustType;

                // plus un peu de place.
                header.Width += 20;

                // pour les listview rowsets, il y a un width minimum.
                if (lv is ListViewRowset && header.Width < ((ListViewRowset)lv).MinColumnSize)
                {
                    header.Width = ((ListViewRowset)lv).MinColumnSize;
                }
            }
        }

        /// <summary> 
        ///// Déplace la section ou fichier selon le contenu du champ temporaire.
        ///// effectue la procédure pour la section ou tous les objets contenus dans celle-ci.
        /// </summary>
        public static bool MoveTo(Application app, ComponentTypeE eComponentType, string strSystem,
                                string strComponentName, string strNewSectionPath, out string strError)
        {
            // Moves a component to another section through SCStudioHelper.ProMoveComponentF. The
            // move counts as a success only when the call returns 0 and reports no error text.
            bool bSuccess = false;

            strError = "";

            // The component kind is passed as its enum number, and the false argument is passed
            // through unchanged.
            if (SCStudioHelper.ProMoveComponentF((int)eComponentType, strSystem,
                strComponentName, strNewSectionPath, false, ref strError) == 0)
            {
                // A return of 0 with error text is recorded in app.Errors at Severe level. A
                // non-zero return only leaves whatever text the call put in strError, and nothing
                // is added to app.Errors.
                if (string.IsNullOrEmpty(strError))
                    bSuccess = true;
                else
                    app.Errors.Add(0, ErrorLevel.Severe, strError);
            }

            return bSuccess;
        }

        /// <summary>
        /// For each line where the case-sensitive name field is null, copies the upper-case field's
        /// value for that line into it, using the CheckChange option. Lines that already hold a
        /// case-sensitive value are left alone.
        /// </summary>
        public static void EnsureCaseSensitiveName(Rowset rs, string strCaseSensitveFieldName, string strUpperFieldName)
        {
            if (rs != null)
            {
                Field fldCaseSensitive;
                Field fldUpper;
                // The line count is read once before the loop, and setting field values does not
                // add lines.
                int iLinesCount = rs.LineCount;

                fldUpper = rs.Fields[strUpperFieldName];
                fldCaseSensitive = rs.Fields[strCaseSensitveFieldName];

                // If either field name is missing from the rowset, nothing is changed.
                if (fldUpper != null && fldCaseSensitive != null)
                {
                    for (int i = 0; i < iLinesCount; i++)
                    {
                        if (fldCaseSensitive.IsNull(i))
                        {
                            fldCaseSensitive.SetValue(i, false, (int)SetFieldOpt.CheckChange, fldUpper.GetValue(i, false));
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Same rule as the other overloads, applied only to the rowset's current line and only
        /// when the rowset has at least one line.
        /// </summary>
        public static void EnsureCaseSensitiveName(Field fldCaseSensitive, Field fldUpper)
        {
            Rowset rs = fldCaseSensitive.Rowset;

            if (rs != null && rs.LineCount != 0)
            {
                if (fldUpper != null && fldCaseSensitive != null)
                {
                    if (fldCaseSensitive.IsNull())
                    {
                        // Writes to CurrentLine explicitly and copies the upper field's value for
                        // the current line.
                        fldCaseSensitive.SetValue(rs.CurrentLine, false, (int)SetFieldOpt.CheckChange, fldUpper.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as the other overloads, applied to the single line iLineIndex; the caller must
        /// pass a valid line index.
        /// </summary>
        public static void EnsureCaseSensitiveName(int iLineIndex, Rowset rs, string strCaseSensitveFieldName, string strUpperFieldName)
        {
            if (rs != null)
            {
                Field fldCaseSensitive;
                Field fldUpper;

                fldUpper = rs.Fields[strUpperFieldName];
                fldCaseSensitive = rs.Fields[strCaseSensitveFieldName];

                if (fldUpper != null && fldCaseSensitive != null && fldCaseSensitive.IsNull(iLineIndex))
                {
                    fldCaseSensitive.SetValue(iLineIndex, false, (int)SetFieldOpt.CheckChange, fldUpper.GetValue(iLineIndex, false));
                }
            }
        }
      

        public static bool CheckOldSizeCompatibility(sdProtec.Security security, string strSystemName, string strSectFullPath, FieldDef fld)
        {
            // Returns false only when the value is longer than the field's OLDSIZE attribute and
            // the section's compatibility level allows no override. Example: OLDSIZE 10 and a
            // 12-character value.
            bool bValidate = true;
            bool bOverridePossible = true;
            bool bOverride = false;

            if (fld != null)
            {
                Application app = fld.Application;
                int iOldSize;
                decimal dOldSize;
                Attribute attrOldSize = fld.Attributes["OLDSIZE"];
                string strMsg;

                // The check is skipped when OLDSIZE is missing, not an integer, or 0 or less, so
                // such fields always pass.
                if (attrOldSize != null && 
                    int.TryParse(attrOldSize.Value, out iOldSize) &&
                    iOldSize >0 &&
                    fld.Value.Length > iOldSize)
                {

                    // MinimumCL accepts the longer value silently. StandardCL shows the warning
                    // but still accepts it. Any other level shows the warning and rejects it.
                    switch (security.GetSectionCompatbility(strSystemName, strSectFullPath))
                    {
                        case sdProtec.CompatibilityLevelE.MinimumCL:
                            bOverride = true;
                            break;
                        case sdProtec.CompatibilityLevelE.StandardCL:
                            bOverridePossible = false;
                            break;
                    }

                    if (!bOverride)
                    {
                        strMsg = app.GetAtomText("txtOldSizeWarning", AtomType.Constant);
                        // The warning atom gets the field's prompt as {0} and the old size as {1}.
                        strMsg = string.Format(strMsg, fld.Prompt, iOldSize);


                        // The icon follows the same flag: Stop when the value will be rejected,
                        // Exclamation when it is only a warning.
                        MessageBox.Show(strMsg, "Rep++ Studio", MessageBoxButtons.OK, bOverridePossible? MessageBoxIcon.Stop : MessageBoxIcon.Exclamation);

                        if (bOverridePossible)
                        {
                            bValidate = false;
                        }
                    }
                }
            }

            return bValidate;
        }

        /// <summary>
        /// Retourne la liste des tables virtuelles accessibles à la présente section.
        /// </summary>
        /// <param name="app"></param>
        /// <param name="strAppSystName"></param>
        /// <param name="strSectFullPath"></param>
        /// <returns></returns>
        public static List<string> BuildListOfAccessibleTables(Application app, 
                                string strAppSystName, string strSectFullPath)
        {
            // Returns the names of the tables that the section and its ancestors can reach, read
            // from the TABLENAME column of the GetAccessibleTables query.
            List<string> l = new List<string>();

            string strSectionPart = SCUtil.BuildSectWherePartStr(app, strAppSystName, strSectFullPath);
            string strSql;
            SqlCursor sqlcur;

            strSql = app.GetAtomText("GetAccessibleTables", AtomType.Sql);

            // The query text takes the system name as {0}, with single quotes doubled, and the
            // ancestor-section condition as {1}; a null name is formatted as an empty string.
            strSql = string.Format(strSql, strAppSystName != null ? strAppSystName.Replace("'", "''") : strAppSystName, strSectionPart);


            // Any execution failure throws an ApplicationException instead of returning a partial
            // or empty list.
            if (app.DataConnection.Execute(strSql, out sqlcur) == (int)Error.None)
            {
                using(sqlcur)
                {
                    // Rows are read until Next stops returning Error.None, and the using block
                    // disposes the cursor afterwards.
                    while (sqlcur.Next() == (int)Error.None)
                    {
                        l.Add(sqlcur.GetColumnValue("TABLENAME"));
                    }
                }
            }
            else
                throw new ApplicationException("Cannot Load the List of Non-DB FieldDefs!!!");


            return l;
        }

        /// <summary>
        /// Permet de Sélectionner une Data Source autre que celle actuellement chargée dans le Connection.
        /// La Connection est automatiquement ouverte avec la Data Source.
        /// Band Aide
        /// </summary>
        /// <param name="app"></param>
        /// <param name="bCreated"></param>
        /// <returns></returns>
        public static Connection GetDataConnection(Application app, out bool bCreated)
        {
            // Finds the connection named in the studio settings. It reuses the application's data
            // connection when the names match, otherwise opens the named one, and falls back to
            // the repository connection when no name is set. A null app gives null.
            frmSettings.Settings frmStudioSettings;
            Connection objConnection = null;
            string strSettingConnection;

            bCreated = false;
            
            if (app != null)
            {
                app.Tool.SetWaitCursor(true);

                frmStudioSettings = new frmSettings.Settings(app);
                // A settings object is built on each call to read the configured connection name.
                strSettingConnection = frmStudioSettings.DataConnection;
                
                // Reuse depends only on the names matching; bCreated stays false, so the caller
                // knows it does not own this connection.
                if ((app.DataConnection != null) && (app.DataConnection.Name == strSettingConnection))
                {
                    objConnection = app.DataConnection;
                }
                else
                {
                    if ((strSettingConnection != null) && (strSettingConnection != string.Empty))
                    {
                        try
                        {
                            // bCreated is set to true only after this Open succeeds, which tells
                            // the caller that this connection was opened here.
                            objConnection = app.Connections.Open(strSettingConnection);
                            bCreated = true;
                        }
                        catch
                        {
                            // Any exception from Open is swallowed and turns into a null result,
                            // with bCreated still false.
                            objConnection = null;
                        }
                    }
                    else
                    {
                        objConnection = app.RepositoryConnection;
                    }
                }

                // The wait cursor is turned off again after whichever branch ran.
                app.Tool.SetWaitCursor(false);
            }
            
            return objConnection;
        }

        /// <summary>
        /// Valide si la commande SQL donnée est valide
        /// </summary>
        public static bool ValidateSqlCmd(Connection dataConnection, string strSqlCmd)
        {
            Application app;
            SqlCommand objSqlCommand = null;
            Connection objRepConnection = null;
            bool bOldDelayedPrepareValue;
            // An empty command counts as valid. A null connection or a null command gives false.
            // Otherwise the command is valid only if opening it on that connection throws nothing.
            bool bReturn = false;

            if (strSqlCmd == string.Empty)
            {
                bReturn = true;
            }
            else if ((dataConnection != null) && (strSqlCmd != null))
            {
                app = dataConnection.Application;

                try
                {
                    // The application's current data connection is swapped for the one being
                    // tested, because SqlCommands.Open is called through app.DataConnection. The
                    // outer finally always puts the old connection back.
                    objRepConnection = app.DataConnection;
                    app.DataConnection = dataConnection;
                    bOldDelayedPrepareValue = dataConnection.DelayedPrepare;
                    // Delayed prepare is turned off so the SQL is prepared immediately on Open,
                    // and syntax or object errors show up here as exceptions; the inner finally
                    // restores the previous setting.
                    dataConnection.DelayedPrepare = false;

                    try
                    {
                        // The command is closed right away, because this only checks that it can
                        // be opened.
                        objSqlCommand = app.DataConnection.SqlCommands.Open(strSqlCmd);
                        objSqlCommand.Close();
                        bReturn = true;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        dataConnection.DelayedPrepare = bOldDelayedPrepareValue;
                    }
                }
                finally
                {
                    app.DataConnection = objRepConnection;
                }
            }
            
            return bReturn;
        }


        /// <summary>
        /// Montre la boîte "About" de Rep++.
        /// </summary>
        /// <param name="app"></param>
        public static void ShowAboutBox(Form frmParent, Application app)
        {
            // The using block disposes the modal About form once ShowDialog returns.
            using (frmAbout objAbout = new frmAbout(app))
            {
                objAbout.ShowDialog(frmParent);
            }
        }

        /// <summary>
        /// On refresh le tree au complet avec le Where Clause actuel (Recherche)
        /// </summary>
        internal static void RefreshSBTreeView(frmMultiRepEditor repEditor)
        {
            // Reloads the editor's whole rowset tree with the current search filter and re-selects
            // the node that was selected before.
            SCRepTreeView treeRepExplorer = repEditor.RepTreeView;
            RowsetTree rt = repEditor.RowsetTree;
            ISBFilter bindingFilter = repEditor.MainFilter;
            string where;

            if (rt != null)
            {
                // The full key of the selected node is taken before the reload, because the data
                // is read again and the tree view is then refreshed to that path.
                string path = treeRepExplorer.GetCurrentlySelectedNodeFullKey();

                if (bindingFilter != null)
                {
                    where = bindingFilter.WhereClause;

                    // The keyword is added only when there is a condition, so an empty filter
                    // clears the root node's WHERE instead of leaving a bare "WHERE".
                    if (where != string.Empty)
                    {
                        where = "WHERE " + where;
                    }


                    // set le WHERE
                    rt.RowsetTreeDef.Nodes[0].SetSelectSqlWhere(where);

                    // Lire Rowsets (En passant aucun Where Clause - prend du WHERE du Rowset Def)
                    rt.ReadFromDb();
                }
                else  // signifie qu'on reset les critères de recherche et on les enlèves du rowset tree.
                {
                    // Without a filter, the tree is read again using whatever WHERE the root node
                    // definition already holds.
                    rt.ReadFromDb();
                }

                // rafraichi le treeview.
                treeRepExplorer.Refresh(path);
            }
        }

        /// <summary>
        /// Confirmer avec un message à l'aide d'un atom qui
        /// sera transformer si le programme utilise l'hiérarchie
        /// tagger ou non.
        /// </summary>
        public static bool Confirm(Application app, string strAtomQuestion)
        {
            // Shows a Yes/No box whose text comes from the given constant atom, with hierarchy
            // tags replaced, and whose title comes from txtPrgTitle; only Yes returns true.
            string strPromptTable;
            string strProgramName;
            bool bReturn = false;

            strPromptTable = HierarchyTranslator.ReplaceTagByDescription(app.GetAtomText(strAtomQuestion, AtomType.Constant), frmMain.UseOldHierarchy);
            strProgramName = app.GetAtomText("txtPrgTitle", AtomType.Constant);

            bReturn = MessageBox.Show(strPromptTable, strProgramName, MessageBoxButtons.YesNo) == DialogResult.Yes;

            return bReturn;
        }

        /// <summary>
        /// Permet de ressortir le System et le Section selon la surcharge.
        /// </summary>
        public static void GetSystemAndSectionUsingEditor(frmBaseSBEditor frmRepEditor, out string strSystem, out string strSection)
        {
            // Any editor that is not a frmMultiRepEditor is cast to frmSingleRepEditor, so another
            // subclass of frmBaseSBEditor makes that cast throw an InvalidCastException.
            if (frmRepEditor is frmMultiRepEditor)
            {
                strSystem = ((frmMultiRepEditor)frmRepEditor).CurrentSystemName;
                strSection = ((frmMultiRepEditor)frmRepEditor).CurrentSectFullPath;
            }
            else
            {
                strSystem = ((frmSingleRepEditor)frmRepEditor).CurrentSystemName;
                strSection = ((frmSingleRepEditor)frmRepEditor).CurrentSectFullPath;
            }
        }

        public static string GetErrorDescription(int iErrCode)
        {
            // Returns a fixed English message for a numeric error code. The code is matched as a
            // plain int, so the mapping does not change if the Error enum is renumbered.
            string strMsg;

            // Numbers that have no case, such as 4, 6 and 15, fall through to the default branch.
            switch (iErrCode)
            {
                case 0: //Error.None
                    strMsg = "No error";
                    break;
                case 1: //Error.OutOfMemory
                    strMsg = "Out of memory";
                    break;
                case 2: //Error.FileNotFound
                    strMsg = "File not found";
                    break;
                case 3: //Error.NameNotFound
                    strMsg = "Name not found";
                    break;
                case 5: //Error.MessageNotFound
                    strMsg = "Message not found";
                    break;
                case 7: //Error.NoMoreFreeHandle
                    strMsg = "No more free handle";
                    break;
                case 8: //Error.InvalidMode
                    strMsg = "Invalid mode";
                    break;
                case 9: //Error.InvalidPosition
                    strMsg = "Invalid position";
                    break;
                case 10: //Error.InvalidRecord
                    strMsg = "Invalid record";
                    break;
                case 11: //Error.FieldNotSelected
                    strMsg = "Field not selected";
                    break;
                case 12: //Error.InvalidParameter
                    strMsg = "Invalid parameter";
                    break;
                case 13: //Error.InvalidDate
                    strMsg = "Invalid date";
                    break;
                case 14: //Error.InvalidAnswer
                    strMsg = "Invalid answer";
                    break;
                case 16: //Error.IncorrectRectangle
                    strMsg = "Incorrect rectangle";
                    break;
                case 17: //Error.RefusedByApplication
                    strMsg = "Refused by application's programmer";
                    break;
                case 18: //Error.InvalidStackFunction
                    strMsg = "Invalid  stack function";
                    break;
                case 19: //Error.PortIsBusy
                    strMsg = "I/O port busy";
                    break;
                case 22: //Error.InvalidLogin
                    strMsg = "Invalid LOGIN";
                    break;
                case 23: //Error.ErrorDuringParsing
                    strMsg = "SQL error during Parsing";
                    break;
                case 24: //Error.ErrorDuringBufferDefinition
                    strMsg = "SQL error during Buffer Definition";
                    break;
                case 25: //Error.ErrorDuringVariableBinding
                    strMsg = "SQL error during Variable Binding";
                    break;
                case 26: //Error.ErrorDuringExecution
                    strMsg = "SQL error during Execution";
                    break;
                case 27: //Error.ErrorDuringFetching
                    strMsg = "SQL error during Fetching";
                    break;
                case 29: //Error.UnableToCloseCursor
                    strMsg = "Unable to close cursor";
                    break;
                case 30: //Error.ObjectNotFound
                    strMsg = "Object not found";
                    break;
                case 31: //Error.ObjectAlreadyDefined
                    strMsg = "Object already defined";
                    break;
                case 32: //Error.SQLCommandNotFound
                    strMsg = "SQL command not found";
                    break;
                case 33: //Error.IllegalCharacter
                    strMsg = "Illegal character";
                    break;
                case 34: //Error.NumberOutOfRange
                    strMsg = "Number out of range";
                    break;
                case 35: //Error.InvalidDate
                    strMsg = "Invalid date";
                    break;
                case 36: //Error.InvalidTime
                    strMsg = "Invalid time";
                    break;
                case 38: //Error.AnswerTruncated
                    strMsg = "Answer truncated";
                    break;
                case 39: //Error.ChoiceNotFoundInList
                    strMsg = "Choice not found in list";
                    break;
                case 40: //Error.AnswerTooShort
                    strMsg = "Answer too short";
                    break;
                case 41: //Error.AnswerRequired
                    strMsg = "Answer required";
                    break;
                case 42: //Error.DeviceNotReady
                    strMsg = "Device not ready";
                    break;
                case 43: //Error.InvisibleField
                    strMsg = "Invisible field";
                    break;
                case 44: //Error.InvalidHandle
                    strMsg = "Invalid handle";
                    break;
                case 45: //Error.UserRefused
                    strMsg = "User refused";
                    break;
                case 46: //Error.AlreadyOpened
                    strMsg = "Already opened";
                    break;
                case 47: //Error.ProtectionViolation
                    strMsg = "Protection violation";
                    break;
                case 48: //Error.ErrorInTempFile
                    strMsg = "Error in temporary file";
                    break;
                case 49: //Error.FileNotOpened
                    strMsg = "File not opened";
                    break;
                case 50: //Error.Busy
                    strMsg = "Busy";
                    break;
                case 51: //Error.PrimaryKeyModified
                    strMsg = "Primary key modified";
                    break;
                case 52: //Error.MustF8ThisField
                    strMsg = "User must press F8 key to edit field";
                    break;
                case 53: //Error.BufferTooShort
                    strMsg = "Buffer too short";
                    break;
                case 54: //Error.IllegalCheckDigit
                    strMsg = "Illegal check digit";
                    break;
                case 55: //Error.DestinationFull
                    strMsg = "Destination full";
                    break;
                case 56: //Error.ReferentialIntegrity
                    strMsg = "Referential integrity error";
                    break;
                case 57: //Error.InstanceNotSelected
                    strMsg = "Instance not selected";
                    break;
                case 58: //Error.MissingArguments
                    strMsg = "Missing argument(s)";
                    break;
                case 59: //Error.TooManyArguments
                    strMsg = "Too many arguments";
                    break;
                case 60: //Error.CDNMissingHeader
                    strMsg = "Parse CDN: Missing the '@' header character";
                    break;
                case 61: //Error.CDNInvalidNumber
                    strMsg = "Parse CDN: Invalid number";
                    break;
                case 62: //Error.CDNInvalidCharacter
                    strMsg = "Parse CDN: Invalid character";
                    break;
                case 63: //Error.CDNOutOfRange
                    strMsg = "Parse CDN: Out of range";
                    break;
                case 64: //Error.CDNStackOverflow
                    strMsg = "Parse CDN: Stack overflow";
                    break;
                case 65: //Error.CDNStackUnderflow
                    strMsg = "Parse CDN: Stack underflow";
                    break;
                case 66: //Error.StopFetching
                    strMsg = "Stop fetching";
                    break;
                case 67: //Error.NotSupported
                    strMsg = "Not supported";
                    break;
                case 68: //Error.ReqBracket_NotClosedQuote
                    strMsg = "Unclosed quotes";
                    break;
                case 69: //Error.ReqQuote_NotClosedBracket
                    strMsg = "Unclosed brackets";
                    break;
                case 70: //Error.InvalidCharacter
                    strMsg = "Invalid  character";
                    break;
                case 71: //Error.ActionCanceled
                    strMsg = "Operation canceled";
                    break;
                case 72: //Error.AlreadyFree
                    strMsg = "Already free";
                    break;
                case 73: //Error.BadVersionNo
                    strMsg = "Bad version no";
                    break;
                case 74: //Error.UnexpectedEOF
                    strMsg = "Unexpected  End-Of-File";
                    break;
                case 75: //Error.DivisionByZero
                    strMsg = "Division by zero";
                    break;
                case 76: //Error.EndOfFile
                    strMsg = "End-Of-File reached";
                    break;
                case 77: //Error.IOError
                    strMsg = "I/O error";
                    break;
                case 78: //Error.OutOfBound
                    strMsg = "Out of bound";
                    break;
                case 79: //Error.Overflow
                    strMsg = "Overflow";
                    break;
                case 80: //Error.InvalidPassword
                    strMsg = "Invalid password";
                    break;
                case 81: //Error.IdenticalSourceDest
                    strMsg = "Identical source and destination";
                    break;
                case 82: //Error.NotSafeToFree
                    strMsg = "Unable to access allocated memory. Not returned to user";
                    break;
                case 83: //Error.IncompatibleData
                    strMsg = "Incompatible data format or corrupted data";
                    break;
                case 84: //Error.ClipboardIsOpenned
                    strMsg = "Unable to open clipboard";
                    break;
                case 85: //Error.DataTruncated
                    strMsg = "Data truncated, destination too small";
                    break;
                case 86: //Error.InvalidFileType
                    strMsg = "Invalid file type";
                    break;
                case 87: //Error.SkippedRecord
                    strMsg = "Skipped the record. Not returned to user";
                    break;
                case 88: //Error.AlreadyIncluded
                    strMsg = "Module already included";
                    break;
                case 89: //Error.User_Cancel
                    strMsg = "User-canceled operation";
                    break;
                case 90: //ccErrReserved1
                    strMsg = "Not used";
                    break;
                case 91: //ccErrReserved2
                    strMsg = "Not used";
                    break;
                case 92: //ccErrReserved3
                    strMsg = "Not used";
                    break;
                case 93: //ccErrReserved4
                    strMsg = "Not used";
                    break;
                case 94: //ccErrReserved5
                    strMsg = "Not used";
                    break;
                case 95: //Error.SystemNotFound
                    strMsg = "System not found.";
                    break;
                case 96: //Error.SectionNotFound
                    strMsg = "Section not found";
                    break;
                case 97: //Error.NoDefaultRun
                    strMsg = "No RUN/default RUN on station";
                    break;
                case 98: //Error.RunDoesNotExist
                    strMsg = "RUN does not exist";
                    break;
                case 99: //Error.UnknownProtocol
                    strMsg = "Unknown or not supported protocol";
                    break;
                case 100: //Error.InvalidInformation
                    strMsg = "Invalid informatio";
                    break;
                case 101: //Error.InvalidProgramId
                    strMsg = "Invalid ID of previous program";
                    break;
                case 102: //Error.InvalidRequest
                    strMsg = "Invalid request";
                    break;
                case 103: //Error.ItemNotEmpty
                    strMsg = "Item is not empty";
                    break;
                case 104: //Error.FlushError
                    strMsg = "Attempt to execute after a flush error";
                    break;
                case 105: //Error.OutOfScope
                    strMsg = "Object is out of scope";
                    break;
                case 106: //Error.TimeOutError
                    strMsg = "Time out error";
                    break;
                case 107: //Error.VersionTooLow
                    strMsg = "Version is lower than expected";
                    break;
                case 108: //Error.VersionTooHigh
                    strMsg = "Version is higher than expected";
                    break;
                case 109: //Error.UnableToDecodeChoice
                    strMsg = "Unable to decode choice";
                    break;
                case 111: //Error.SocketError_NoPortDefined
                    strMsg = "Socket – no port defined";
                    break;
                case 112: //Error.SocketError_Open
                    strMsg = "Socket – open error";
                    break;
                case 113: //Error.SocketError_Bind
                    strMsg = "Socket – bind error";
                    break;
                case 114: //Error.SocketError_Connect
                    strMsg = "Socket – connect error";
                    break;
                case 115: //Error.SocketError_Listen
                    strMsg = "Socket – listenning error";
                    break;
                case 116: //Error.SocketError_NoWSock32Dll
                    strMsg = "Socket – no library error";
                    break;
                case 117: //Error.SocketError_BadVersion
                    strMsg = "Socket – wrong library version error";
                    break;
                case 118: //Error.DisconnectedFromDb
                    strMsg = "Disconnected from the database";
                    break;
                case 119: //Error.TransactionError
                    strMsg = "Two phase commit error";
                    break;
                case 120: //Error.DBTransactionInUse
                    strMsg = "DB transaction in use";
                    break;
                case 121: //Error.DBRollForward
                    strMsg = "DB roll forward";
                    break;
                case 122: //Error.DBRollBackward
                    strMsg = "DB roll backward";
                    break;
                case 123: //Error.SocketMissingArguments
                    strMsg = "Socket – missing arguments";
                    break;
                case 124: //Error.BadInstallation
                    strMsg = "Bad installation";
                    break;
                case 125: //Error.CheckEventViewer
                    strMsg = "Check event viewer";
                    break;
                case 254: //Error.GenericMessage
                    strMsg = "An error occurred. The user was informed of the error";
                    break;
                case 256: //Error.TextTruncated
                    strMsg = "Text too long for this field, needs to be truncated";
                    break;
                // Example: code 4 gives "Unknown error: 4".
                default: //Error.DBErrorXX OU AUTRE
                    strMsg = "Unknown error: " + iErrCode.ToString();
                    break;
            }

            return strMsg;
        }

        /// <summary>
        /// Permet d'amener à l'avant d'écran une fenêtre.
        /// Spécialement utilité lorsque quelqu'ouvre deux fenêtres filles du même genre.
        /// </summary>
        public static bool BringToFrontWindow(Form frmParent, Type type)
        {
            // Looks only at forms owned by frmParent and stops at the first whose runtime type
            // equals the given type. A subclass of that type does not match.
            Form[] frms;
            bool bReturn = false;

            frms = frmParent.OwnedForms;

            foreach (Form frm in frms)
            {
                if (frm.GetType() == type)
                {
                    // The matching window is brought to the front and flashed so the user notices
                    // it. True tells the caller that an existing window was reused.
                    frm.BringToFront();

                    Delta.DeltaFormsManager.WindowsDll.FlashWindow(frm);

                    bReturn = true;
                    break;
                }
            }

            return bReturn;
        }

        /// <summary>
        /// Valide si une date est valide pour la writeblock.
        /// </summary>
        public static bool ValidSearchDate(Field fld)
        {
            // Accepts null fields and fields that are not DateTime or VariableDate without
            // checking them. A date outside the fixed bounds shows an error box and returns false.
            Application app;
            FieldDef fldDef;
            DateTime dtMin;
            DateTime dtMax;
            DateTime dtDate;
            bool bReturn = true;

            fldDef = fld.FieldDef;

            if (!fld.IsNull() && (fldDef.Type == FieldType.DateTime || fldDef.Type == FieldType.VariableDate))
            {
                dtDate = fld.ValueAsDateTime;

                // Both bounds are inclusive: 1900-01-01 00:00:00 passes, and any moment after
                // 2079-06-30 23:59:59 fails.
                dtMin = new DateTime(1900, 1, 1, 0, 0, 0);
                dtMax = new DateTime(2079, 6, 30, 23, 59, 59);

                if (dtDate < dtMin || dtDate > dtMax)
                {
                    app = fld.Application;

                    // The message text comes from the errSearchInvalidRangeForDate error atom and
                    // the title from txtPrgTitle.
                    MessageBox.Show(app.GetAtomText("errSearchInvalidRangeForDate", AtomType.Error), app.GetAtomText("txtPrgTitle", AtomType.Constant));

                    bReturn = false;
                }
            }

            return bReturn;
        }

        /// <summary>
        /// Permet de changer la section 'actuellement' ouverte à celle qu'elle
        /// devrait en fait être.
        /// </summary>
        public static bool FindComponent(Application app,
                                          string strCurrentAppSystName, string strCurrentSectFullPath, string strCurrentModName,
                                          string strSelectionWhereClause,
                                          string strComponentTable,
                                          out string strRealAppSystName, out string strRealSectFullPath, out string strRealModName)
        {
            SqlCommand objSqlCommand;
            SqlCursor objSqlCursor;
            string strSql;
            string strSsPart;
            bool bReturn = false;

            // Finds which system, section and module actually hold a component visible from the
            // current section, searching the current section and its ancestors. When nothing is
            // found, the outputs fall back to the current values and false is returned.
            strRealModName = strRealSectFullPath = strRealAppSystName = string.Empty;

            strSql = app.GetAtomText("GetCompInScope", AtomType.Sql);

            strSsPart = BuildSectWherePartStr(app, strCurrentAppSystName, strCurrentSectFullPath);
            // The SECTFULLPATH column is qualified with the component table name so the condition
            // cannot be ambiguous when the atom's query joins tables. Example: table T gives "(
            // T.SECTFULLPATH = 'A.')".
            strSsPart = strSsPart.Replace("SECTFULLPATH", strComponentTable + ".SECTFULLPATH");

            // The GetCompInScope atom takes the table name as {0}, the caller's selection
            // condition as {1} and the qualified ancestor condition as {2}; an empty section path
            // gives an empty {2}.
            strSql = string.Format(strSql, strComponentTable, strSelectionWhereClause, strSsPart);

            objSqlCommand = app.DataConnection.SqlCommands.Open(strSql, SqlOptimization.VeryDeferred);
            try
            {
                {
                    // The current system, section and module are also bound as named parameters
                    // for whatever the atom's SQL refers to.
                    objSqlCommand.SetParameterValue("APPSYSTNAME", strCurrentAppSystName);
                    objSqlCommand.SetParameterValue("SECTFULLPATH", strCurrentSectFullPath);
                    objSqlCommand.SetParameterValue("MODNAME", strCurrentModName);

                    if (objSqlCommand.Execute(out objSqlCursor) == (int)Error.None)
                    {
                        using (objSqlCursor)
                        {
                            // Only the first row is used, and its first three columns are read in
                            // order as system, section path and module name.
                            if (objSqlCursor.Next() == (int)Error.None)
                            {
                                strRealAppSystName = objSqlCursor.GetColumnValue(0);
                                strRealSectFullPath = objSqlCursor.GetColumnValue(1);
                                strRealModName = objSqlCursor.GetColumnValue(2);

                                bReturn = true;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (objSqlCommand != null)
                    objSqlCommand.Dispose();
            }

            // On any miss, including a failed execution, the outputs are reset to the current
            // values so callers can use them either way.
            if (!bReturn)
            {
                strRealAppSystName = strCurrentAppSystName;
                strRealSectFullPath = strCurrentSectFullPath;
                strRealModName = strCurrentModName;
            }

            return bReturn;
        }


        public static void ShowGroupInstanceData(Rowset rs)
        {
            // Writes every line of the rowset, with a header row, to the debug output.
            ShowGroupInstanceData(rs, true, -1);
        }
        /// <summary>
        /// Writes a text dump of a rowset to the debug output: an optional line of field names,
        /// then one line per row with values separated by four spaces. A null rowset prints a
        /// notice instead.
        /// </summary>
        public static void ShowGroupInstanceData(Rowset rs, bool bShowHeader, int iMaxRow)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (rs == null)
            {

                sb.Append("Rowset is Null !");
            }
            else
            {
                if (bShowHeader)
                {
                    for (int i = 0; i < rs.Fields.Count; i++)
                    {
                        sb.Append(string.Format("{0}    ", rs.Fields[i].FieldDef.Name));
                    }
                    sb.AppendLine();
                }

                for (int iLine = 0; iLine < rs.LineCount && iLine != iMaxRow; iLine++)
                {
                    for (int i = 0; i < rs.Fields.Count; i++)
                    {
                        sb.Append(string.Format("{0}    ", rs.Fields[i].GetValue(iLine, false)));
                    }

                    // Rows of a Group rowset also show their line state at the end of the row.
                    if (rs.Type == RowsetType.Group)
                    {
                        sb.AppendLine(rs.ThisLineState(iLine).ToString());
                    }
                    else
                    {
                        sb.AppendLine();
                    }
                }

            }
            // Debug.WriteLine is a conditional call, so nothing is written in builds without the
            // DEBUG symbol.
            Debug.WriteLine(sb);
        }

        #endregion

    }

}
