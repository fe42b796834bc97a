/*
 * Shows one kind of repository component in a searchable list window, such as systems, sections,
 * columns, tables, fields, modules, programs, atoms or macros, chosen by a rowset tree definition
 * name. The static Show*Dialog helpers build flat name/value arrays, one passed as the where
 * clause and one as the search/selection arguments, then construct the form with them and show it
 * modally. The constructor picks a filter by list type and wires up the editor factory, the
 * per-user field configuration and the list-view events. CurrentSystemName and CurrentSectFullPath
 * resolve context from the current field values or from those arrays, and feed filters, macro
 * arguments and renames. A nested list editor adds a per-row access check, case restoration and
 * reselection when filling, while the label-edit handlers rename the selected component and then
 * commit or roll back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using DalteRia.Framework.Window;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window.Ext;
using DalteRia;
using DevComponents.DotNetBar;
using DalteRia.Toolkit;

using ControlTextTranslatorBase = DalteRia.Toolkit.ControlTextTranslatorBase;



namespace misavia
{
	public partial class frmSingleRepEditor : frmListViewSBEditor
	{
		/// <summary>
		/// Created in the full constructor, handed to the base through SetEditorFactoryV, and
		/// disposed and cleared in Dispose when the form is disposed.
		/// </summary>
		private SCRepEditorChildFactory m_editorFactory;
        /// <summary>
        /// Loaded from a per-user file in the repository bin directory; read by other code only
        /// through EditorFieldConfiguration.
        /// </summary>
        private FieldConfiguration m_fieldConfiguration;
        /// <summary>
        /// Taken from the main form passed to the constructor.
        /// </summary>
        private HierarchyTranslator m_hierarchyTranslator;

		/// <summary>
		/// Builds only the designer controls: no filter, factory, field configuration or list-view
		/// events are set up, so this instance has none of the editor behaviour.
		/// </summary>
		public frmSingleRepEditor()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// m_app and the list view come from the base constructor, so everything after it can use
		/// them; InitializeComponent runs first so imageListLV16x16 exists before it is assigned to
		/// the list view.
		/// </summary>
		public frmSingleRepEditor(frmBaseMain frmFather, string strRstdName, object[] arrWhereClause, object[] arrSearch) 
			: base(frmFather, strRstdName, arrWhereClause, arrSearch)
		{
			this.InitializeComponent();
			// CreateFilter is virtual and called from the constructor, so an override in a derived
			// form runs before that derived constructor's own body has run.
			base.MainFilter = (ISBFilterUI) CreateFilter(strRstdName);
			this.m_editorFactory = new SCRepEditorChildFactory(m_app, this, this);
            
            // For a user name ADMIN this gives "FieldConfiguration_ADMIN.cfg" inside the
            // RepositoryBin directory, so each user gets a separate configuration file.
            string strFieldConfigFile = System.IO.Path.Combine(m_app.Tool.GetDir(DalteRia.DirType.RepositoryBin),
                string.Format("FieldConfiguration_{0}.cfg", m_app.UserName));

            this.m_fieldConfiguration = new FieldConfiguration(m_app, strFieldConfigFile); 
            // The cast throws InvalidCastException unless frmFather is a frmMain; the Show*Dialog
            // helpers pass repEditor.MainForm here.
            this.m_hierarchyTranslator = ((frmMain)frmFather).HierarchyTranslator;
            
            base.SetEditorFactoryV(m_editorFactory);
			CreateControlTextTranslator("txtfrmRepEditor");

			// LabelEdit lets F2 or the Rename menu item start an in-place edit; BeforeLabelEdit
			// decides whether it may start and AfterLabelEdit performs the rename.
			base.ListView.LabelEdit = true;
			// The keys in imageListLV16x16 are rowset tree definition names such as LISTVIEWCOL,
			// which ListView_SetItemInfo uses as image keys.
			base.ListView.SmallImageList = this.imageListLV16x16;
			base.ListView.BeforeLabelEdit += new LabelEditEventHandler(ListView_BeforeLabelEdit);
			base.ListView.AfterLabelEdit += new LabelEditEventHandler(ListView_AfterLabelEdit);
			listView1.SetItemInfo += new ListViewBase.SetItemInfoHandler(this.ListView_SetItemInfo);
            // Replaces the icon set by the designer with the "studio.ico" resource embedded next
            // to this type; the Icon(Type, string) constructor throws if that resource is not
            // found.
            this.Icon = new Icon(this.GetType(), "studio.ico");
		}


        /// <exclude/>
		protected virtual SBFilter CreateFilter(string strRstdName)
        {
            SBFilter filterReturn;
            // Switches on the rowset definition of the tree definition's first node, so the tree
            // definition must have at least one node. Columns and fields get dedicated filter
            // classes that SetFilter later initialises with the current system and section; the
            // other listed names get a filter built on a fixed FILTER* rowset definition.
            switch (m_app.RowsetTreeDefs[strRstdName].Nodes[0].RowsetDef.Name) {
                case "LISTVIEWCOL":
                    filterReturn = new SBFilterColumn();
                    break;
                case "LISTVIEWFIELD":
                    filterReturn = new SBFilterField();
                    break;
                case "LISTVIEWCARD":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERCARD"]);
                    break;
                case "LISTVIEWTABLE":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERTABLE"]);
                    break;
                case "LISTVIEWGROUP":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERGROUP"]);
                    break;
                case "LISTVIEWFORM":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERFORM"]);
                    break;
                case "LISTVIEWHTMLFILES":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERHTMLFILE"]);
                    break;
                case "LISTVIEWERROR":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERERROR"]);
                    break;
                case "LISTVIEWMESSAGE":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERMESSAGE"]);
                    break;
                case "LISTVIEWSQL":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERSQL"]);
                    break;
                case "LISTVIEWSCRIPT":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERSCRIPT"]);
                    break;
                case "LISTVIEWMSCRIPT":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERMETASCRIPT"]);
                    break;
                case "LISTVIEWACTION":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERACTION"]);
                    break;
                case "LISTVIEWMENUITEM":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERMENUITEM"]);
                    break;
                case "LISTVIEWBLOB":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERBLOB"]);
                    break;
                case "LISTVIEWMACRO":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERMACRO"]);
                    break;
                case "LISTVIEWCHAINING":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERCHAINING"]);
                    break;
                case "LISTVIEWMOD":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERMOD"]);
                    break;
                case "LISTVIEWPRG":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERPRG"]);
                    break;
                case "LISTVIEWSECT":
                    filterReturn = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERSECT"]);
                    break;
                default:
                    // Any list type not named above, for example LISTVIEWSYST, gets a filter built
                    // on the list's own rowset definition.
                    filterReturn = new SBFilter(m_app.RowsetTreeDefs[strRstdName].Nodes[0].RowsetDef, false);
                    break;
            }
            return filterReturn;
        }


        /// <summary>
        /// Every row gets the same image, the one keyed by this editor's rowset tree definition
        /// name; for LISTVIEWCOL that is image 4 of imageListLV16x16. If no key matches, the row
        /// shows no image.
        /// </summary>
        private void ListView_SetItemInfo(object sender, ListViewBase.SetItemInfoEventArgs e)
        {
            e.Item.ImageKey = m_strSBRowsetTreeDefName;
        }


        public FieldConfiguration EditorFieldConfiguration
        {
            get { return m_fieldConfiguration; }
        }

        /// <summary>
        /// Column and field filters need the current system and section before the base applies
        /// them, so they are initialised first; every other filter reaches the base unchanged.
        /// </summary>
        protected override void SetFilter(DalteRia.Toolkit.ISBFilter filter)
        {
            if (filter is SBFilterColumn) {
                (filter as SBFilterColumn).InitializeFilter(CurrentSystemName, CurrentSectFullPath);
            } else if (filter is SBFilterField) {
                (filter as SBFilterField).InitializeFilter(CurrentSystemName, CurrentSectFullPath);
            }
            base.SetFilter(filter);
        }

        protected override void OnBeforeSearchMethodExecute(DalteRia.Toolkit.ISearchMethod method, DalteRia.Toolkit.BeforeExecuteEventArgs e)
        {
            // Lets frmMultiRepEditor rewrite the SQL where clause through the ref argument, based
            // on the tree definition name and the SQL design mode. The base override is not
            // called, so this replaces whatever the base does here.
            frmMultiRepEditor.SetEditorWhereClause(e.RowsetTree.RowsetTreeDef.Name, ref e.SqlWhereClause, frmMain.SQLDesignMode);
        }

        protected override bool GetSearchMethodArgsValues(DalteRia.Toolkit.ISearchMethod searchMethod)
        {
            // The cast throws InvalidCastException for any search method that is not a
            // SearchMacro.
            SearchMacro macroSM = (SearchMacro)searchMethod;
            string fieldName;
            bool bResult = true;
            // Every argument is visited, even after one that cannot be filled automatically, so
            // APPSYSTNAME is always set before the base is asked. For arguments [APPSYSTNAME,
            // MODNAME], APPSYSTNAME receives CurrentSystemName, bResult turns false, and the base
            // handles the call. A macro with no arguments returns true.
            foreach (MacroArg arg in macroSM.Macro.Arguments) {
                fieldName = arg.FieldDef.Name;
                // Compared case-insensitively, so "appsystname" also matches.
                if (string.Compare(fieldName, "APPSYSTNAME", true) == 0) {
                    arg.FieldDef.Value = this.CurrentSystemName;
                } else {
                    bResult = false;
                }
            }
            if (bResult) {
                return true;	//no dialog need to be open
            } else {
                return base.GetSearchMethodArgsValues(searchMethod);
            }
        }

        protected override void InitMenu()
        {
            // Any exception here, such as a missing bar or item or a failed cast, is swallowed,
            // and the remaining menu steps are skipped; base.InitMenu still runs afterwards.
            try {
                Bar barMnuMain = this.MainBar.Bars["mnuMain"];
                ButtonItem miTools = (ButtonItem)barMnuMain.Items["miTools"];
                ButtonItem miHelp = (ButtonItem)barMnuMain.Items["miHelp"];
                ButtonItem miHelpAbout = (ButtonItem)miHelp.SubItems["miHelpAbout"];
                ButtonItem miHelpContent = (ButtonItem)miHelp.SubItems["miHelpContent"];
                miHelpContent.Visible = false;
                // Binds the HelpAbout command to CmdHelpAboutClick and attaches the miHelpAbout
                // button as its trigger.
                m_cmdHolder.AddCmd("HelpAbout", this.CmdHelpAboutClick, CmdHolder.CmdStateE.NeverAvailable);
                ((SCBarCmdHolder)m_cmdHolder).AddTrigger(null, "HelpAbout", miHelpAbout);

                // The item is removed only when it is present, so forms whose Tools menu lacks it
                // are left alone.
                if (miTools.SubItems.IndexOf("miToolsSecEditor") != -1) {
                    miTools.SubItems.Remove("miToolsSecEditor");
                }

                this.dotNetBarManagerMain.Bars["barNavigate"].Visible = false;
            } catch {
            }
            base.InitMenu();
        }

        protected override void OnExecuteSearch(object sender, EventArgs e)
        {
            base.OnExecuteSearch(sender, e);
            // Runs after the base search so that the title reflects the search method that has
            // just become active.
            DisplayFilter();
        }

        protected override void DirectSearch(RowsetTreeDefNode node, FieldDef fldDef, string strSearchVal, ControlTextTranslator trans, UIConfigurationHelper configHelper)
        {
            // The date check is attached only for the length of this direct search, so other field
            // validations in the application are not affected.
            m_app.FldAfterValidAns += new FldAfterValidAnsEventHandler(m_app_FldAfterValidAns); 
            base.DirectSearch(node, fldDef, strSearchVal, trans, configHelper);
            // Removing with a new delegate instance works because delegates compare equal when
            // they have the same target and method.
            this.m_app.FldAfterValidAns -= new FldAfterValidAnsEventHandler(m_app_FldAfterValidAns); 
            DisplayFilter();
        }

        void m_app_FldAfterValidAns(object sender, FieldEventArgs e)
        {
			Field field = e.Field;
			// Only values that already passed validation are checked; a value that fails
			// SCUtil.ValidSearchDate is cancelled and the operation aborted.
			if (field.IsValid) {
				if (!SCUtil.ValidSearchDate(field)) {
					e.EventState = EventState.CancelValue | EventState.Abort;
				}
            }
        }

        /// <summary>
        /// Builds the list bar caption from the hard-coded title atom plus a description of the
        /// active search method.
        /// </summary>
        private void DisplayFilter()
        {
            string strDesc = string.Empty;
            string title = m_app.GetAtomText("txtListViewTitle", AtomType.HardCoded);
            // An index of -1 means no search method is active, and the title is shown on its own.
            if (ActiveSearchMethodIndex != -1) {
                // A direct search shows its raw where clause; any other method shows its
                // Description only when that is not empty.
                if (SearchMethods[ActiveSearchMethodIndex] is DirectSearchMethod) {
                    strDesc = ((DirectSearchMethod)SearchMethods[ActiveSearchMethodIndex]).WhereClause;
                } else if (!string.IsNullOrEmpty(SearchMethods[ActiveSearchMethodIndex].Description)) {
                    strDesc = SearchMethods[ActiveSearchMethodIndex].Description;
                }
            }
            // With a description the caption becomes "Title: description"; without one, the bare
            // title is used.
            if (strDesc != string.Empty) {
                title += ": ";
                title += strDesc;
            }
            // Hierarchy tags in the caption are replaced by their descriptions, using the old or
            // new hierarchy according to frmMain.UseOldHierarchy.
            dotNetBarManagerMain.Bars["barListView"].Text = HierarchyTranslator.ReplaceTagByDescription(title, frmMain.UseOldHierarchy);
        }

        /// <summary>
        /// Reads a value from a flat array of name/value pairs, name at even indexes and value at
        /// the following odd index. The array must have even length and non-null entries, and a
        /// null array yields an empty string.
        /// </summary>
        private string GetFieldValuestr(object[] arrValues, string strFieldName)
        {
            string strResult = string.Empty;
            int i = 0;
            if (arrValues != null) {
                // The scan stops at the first match whose value is non-empty. For
                // ["APPSYSTNAME","S1","SECTFULLPATH","A/B"] and "SECTFULLPATH", index 0 misses,
                // index 2 matches, and "A/B" is returned. A match whose value is empty lets the
                // scan continue.
                while (i < arrValues.Length && strResult == string.Empty) {
                    if (arrValues[i].ToString() == strFieldName) {
                        strResult = arrValues[i + 1].ToString();
                    }
                    i += 2;
                }
            }
            return strResult;
        }

        public virtual string CurrentSystemName
        {
            get {
                // A non-empty value already held by the APPSYSTNAME field of this tree definition
                // wins over the arrays.
                FieldDef fldSystName = m_app.FieldDef(m_strSBRowsetTreeDefName, "APPSYSTNAME");
                if (fldSystName == null || fldSystName.Value == string.Empty) {
                    // The where-clause array is preferred whenever it is non-null, even if it
                    // lacks APPSYSTNAME; in that case the result is empty and the search array is
                    // not consulted.
                    return GetFieldValuestr(m_arrWhereClause != null ? m_arrWhereClause : m_arrSearch, "APPSYSTNAME");
                } else {
                    return fldSystName.Value;
                }
            }
        }

        public virtual string CurrentSectFullPath
        {
            get {
                // Same resolution order as CurrentSystemName, using the SECTFULLPATH field and
                // key.
                FieldDef fldSectFullPath = m_app.FieldDef(m_strSBRowsetTreeDefName, "SECTFULLPATH");
                if (fldSectFullPath == null || fldSectFullPath.Value == string.Empty) {
                    return GetFieldValuestr(m_arrWhereClause != null ? m_arrWhereClause : m_arrSearch, "SECTFULLPATH");
                } else {
                    return fldSectFullPath.Value;
                }
            }
        }

        public virtual string CurrentModuleName
        {
            get {
                // Looks only in the search array, which must be non-null for Array.IndexOf. It
                // uses MODNAME when that string appears anywhere in the array and APPNAME
                // otherwise, matching the keys ShowModuleDialog chooses for modules and programs.
                return GetFieldValuestr(m_arrSearch, Array.IndexOf(m_arrSearch, "MODNAME") == -1 ? "APPNAME" : "MODNAME");
            }
        }

        public virtual RepModule.ModuleTypeE CurrentModuleType
        {
            get {
                // Without a module name the type stays System and no database query is made.
                RepModule.ModuleTypeE moduleType = RepModule.ModuleTypeE.System;
                string moduleName = CurrentModuleName;
                if (!string.IsNullOrEmpty(moduleName)) {
                    moduleType = RepModule.GetModuleType(m_app.DataConnection, CurrentSystemName, moduleName);
                }
                return moduleType;
            }
        }

        public override int GetEditorTypeFromRowsetDefNameI(string strRowsetName)
        {
            // Delegates to the factory so the type numbers agree with those it uses to create
            // child editors.
            return SCRepEditorChildFactory.GetRepEditorTypeFromRowsetName(strRowsetName);
        }

        #region private static
        /// <summary>
        /// Returns true only when SYSTAPP holds exactly one row for this system and application
        /// name; zero rows, several rows or a non-zero result from Execute or Next all give false.
        /// </summary>
        private static bool IsAProgram(Connection conn, string strSysName, string strModName)
        {
            bool bResult = false;
            SqlCommand sqlCmd = conn.SqlCommands.Open("SELECT COUNT(*) FROM SYSTAPP WHERE APPSYSTNAME=:APPSYSTNAME AND APPNAME=:APPNAME", SqlOptimization.Static);
			SqlCursor sqlCursor;
            try {
                sqlCmd.SetParameterValue("APPSYSTNAME", strSysName, FieldType.VarChar);
                sqlCmd.SetParameterValue("APPNAME", strModName, FieldType.VarChar);
				// The cursor is disposed by the using block and the command in the finally block,
				// whichever path is taken.
				if (sqlCmd.Execute(out sqlCursor) == 0) {
					using (sqlCursor) {
						if (sqlCursor.Next() == 0) {
							bResult = int.Parse(sqlCursor.GetColumnValue(0)) == 1;
						}
					}
				}
            } finally {
                sqlCmd.Dispose();
            }
            return bResult;
        }

        /// <summary>
        /// Looks up the section of a named item in a given table. It returns an empty string when
        /// the system or item name is empty or when no row is found.
        /// </summary>
        private static string GetItemSection(DalteRia.Application app, string strSysName, string strItemName, string strTableName, string strColName)
        {
            string sections;
            string strResult = string.Empty;
            if (strSysName != string.Empty && strItemName != string.Empty) {
                // The SQL text comes from the "Get_Item_Section" atom, with {0} replaced by the
                // table and {1} by the column; the callers shown pass fixed pairs such as
                // SYSTCOL/COLNAME.
                sections = app.GetAtomText("Get_Item_Section", AtomType.SQL);
                sections = string.Format(sections, strTableName, strColName);
                SqlCommand sqlCmd = app.DataConnection.SqlCommands.Open(sections);
				SqlCursor sqlCursor;
				try {
					sqlCmd.SetParameterValue("SYSNAME", strSysName, FieldType.VarChar);
					sqlCmd.SetParameterValue("ITEMNAME", strItemName, FieldType.VarChar);
					if (sqlCmd.Execute(out sqlCursor) == 0) {
						using (sqlCursor) {
							// Only the first column of the first row is used.
							if (sqlCursor.Next() == 0) {
								strResult = sqlCursor.GetColumnValue(0);
							}
						}
					}
				} finally {
                    sqlCmd.Dispose();
                }
            }
            return strResult;
        }
        #endregion

        #region public static
        /// <summary>
        /// Walks the rowset tree depth first and associates the form's window handle with the
        /// father and with every descendant rowset. Reading Handle creates the window handle if it
        /// does not exist yet, and a null father does nothing.
        /// </summary>
        public static void AssociateFormToRowset(Form frmFormToShow, Rowset rsFather)
        {
            if (rsFather != null) {
                rsFather.AssociateFormObj(frmFormToShow.Handle);
                if (rsFather.ChildRowsets.Count > 0) {
                    foreach (Rowset rsChild in rsFather.ChildRowsets) {
                        AssociateFormToRowset(frmFormToShow, rsChild);
                    }
                }
            }
        }

        public static void ShowSystemDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst)
		{
			// Shows the system list without preselecting a system as the where clause.
			ShowSystemDialog(frmFather, repEditor, strSelectSyst, false);
		}
		/// <summary>
		/// Every Show*Dialog follows this pattern: strSelectArgs becomes the search array and
		/// strParams the where clause, which holds the full selection when bSelectItem is true and
		/// only the parent context otherwise. The form is disposed by using once the modal dialog
		/// closes.
		/// </summary>
		public static void ShowSystemDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, bool bSelectItem)
		{
			frmSingleRepEditor frmEditor;
            string[] strSelectArgs = new string[]{"APPSYSTNAME", strSelectSyst};
			string[] strParams = null;
			// Without selection the where clause stays null, so CurrentSystemName falls back to
			// the search array.
			if (bSelectItem) strParams = strSelectArgs;

			frmEditor = new frmSingleRepEditor(repEditor.MainForm, "LISTVIEWSYST", strParams, strSelectArgs);
			using (frmEditor) {
                frmEditor.ShowDialog(frmFather);
            }
			frmEditor = null;
		}

		public static void ShowSectionDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect)
		{
			ShowSectionDialog(frmFather, repEditor, strSelectSyst, strSelectSect, false);
		}
		public static void ShowSectionDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, bool bSelectItem)
		{
			frmSingleRepEditor frmEditor;
            // Selection pairs the system with the section; without selection the where clause is
            // limited to the system.
            string[] strSelectArgs = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect};
            string[] strParams;
			if (bSelectItem) {
				strParams = strSelectArgs;
			} else {
				strParams = new string[]{"APPSYSTNAME", strSelectSyst};
			}

			frmEditor = new frmSingleRepEditor(repEditor.MainForm, "LISTVIEWSECT", strParams, strSelectArgs);
			using (frmEditor) {
				frmEditor.ShowDialog(frmFather);
            }
			frmEditor = null;
		}

		public static void ShowColumnDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectCol)
		{
			ShowColumnDialog(frmFather, repEditor, strSelectSyst, strSelectSect, strSelectCol, false, false);
		}
		public static void ShowColumnDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectCol, bool bSelectItem, bool bModal)
		{
			// When a column is named, the caller's section is replaced by the one stored for that
			// column in SYSTCOL, which becomes empty if no row is found. An empty or null column
			// keeps the caller's section.
			if (strSelectCol != string.Empty && strSelectCol != null) {
				strSelectSect = GetItemSection(repEditor.Application, strSelectSyst, strSelectCol, "SYSTCOL", "COLNAME");
			}
			
			frmSingleRepEditor frmEditor;
            // The where clause without selection stops at the section, while the search array also
            // names the column.
            string[] strSelectArgs = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "COLNAME", strSelectCol};
            string[] strParams;
			if (bSelectItem) {
				strParams = strSelectArgs;
			} else {
				strParams = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect};
			}

			frmEditor = new frmSingleRepEditor(repEditor.MainForm, "LISTVIEWCOL", strParams, strSelectArgs);
			using (frmEditor) {
                frmEditor.ShowDialog(frmFather);
            }
			frmEditor = null;
		}

		public static void ShowTableDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectTbl)
		{
			ShowTableDialog(frmFather, repEditor, strSelectSyst, strSelectSect, strSelectTbl, false);
		}
		public static void ShowTableDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectTbl, bool bSelectItem)
		{
			// Same section lookup as for columns, against SYSTTABLE and TABLENAME.
			if (strSelectTbl != string.Empty && strSelectTbl != null) {
				strSelectSect = GetItemSection(repEditor.Application, strSelectSyst, strSelectTbl, "SYSTTABLE", "TABLENAME");
			}

			frmSingleRepEditor frmEditor;
            string[] strSelectArgs = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "TABLENAME", strSelectTbl};
            string[] strParams;
			if (bSelectItem) {
				strParams = strSelectArgs;
			} else {
				strParams = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect};
			}

			frmEditor = new frmSingleRepEditor(repEditor.MainForm, "LISTVIEWTABLE", strParams, strSelectArgs);
			using (frmEditor) {
                frmEditor.ShowDialog(frmFather);
            }
			frmEditor = null;
		}

		public static void ShowFieldDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectFld)
		{
			ShowFieldDialog(frmFather, repEditor, strSelectSyst, strSelectSect, strSelectFld, false);
		}
		public static void ShowFieldDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectFld, bool bSelectItem)
		{
			// Same section lookup, against SYSTQUEST and QUNAME; the field is then selected under
			// the QUNAME key.
			if (strSelectFld != string.Empty && strSelectFld != null) {
                strSelectSect = GetItemSection(repEditor.Application, strSelectSyst, strSelectFld, "SYSTQUEST", "QUNAME");
            }

			frmSingleRepEditor frmEditor;
            string[] strSelectArgs = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "QUNAME", strSelectFld};
            string[] strParams;
			if (bSelectItem) {
				strParams = strSelectArgs;
			} else {
				strParams = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect};
			}

			frmEditor = new frmSingleRepEditor(repEditor.MainForm, "LISTVIEWFIELD", strParams, strSelectArgs);
			using (frmEditor) {
                frmEditor.ShowDialog(frmFather);
            }
			frmEditor = null;
		}
		
		public static void ShowModuleDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod)
		{
			ShowModuleDialog(frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, false);
		}
		public static void ShowModuleDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, bool bSelectItem)
		{
			frmSingleRepEditor frmEditor;
			// A program is stored under APPNAME in a LISTVIEWPRG list and a module under MODNAME
			// in a LISTVIEWMOD list, so this query decides both the key and the list type.
			bool bIsAProgram = IsAProgram(repEditor.Application.DataConnection, strSelectSyst, strSelectMod);
			string[] strSelectArgs;
			string[] strParams;
			if (!bIsAProgram) {
				strSelectArgs = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod};
			} else {
				strSelectArgs = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "APPNAME", strSelectMod};
			}
			if (bSelectItem) {
				strParams = strSelectArgs;
			} else {
				strParams = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect};
			}

			frmEditor = new frmSingleRepEditor(repEditor.MainForm, bIsAProgram ? "LISTVIEWPRG" : "LISTVIEWMOD", strParams, strSelectArgs);
			using (frmEditor) {
				frmEditor.ShowDialog(frmFather);
            }
			frmEditor = null;
		}

		public static void ShowMacroDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectPrg, string strMacro, string strLanguage, bool bSelectItem)
		{
			frmSingleRepEditor frmEditor;
            // Selection adds the macro's unique name and language; without selection the where
            // clause stops at the program.
            string[] strSelectArgs = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect,
										"APPNAME", strSelectPrg, "MACROUNIQUENAME", strMacro, "LANGUE", strLanguage};
            string[] strParams;
			if (bSelectItem) {
				strParams = strSelectArgs;
			} else {
				strParams = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "APPNAME", strSelectPrg};
			}

			frmEditor = new frmSingleRepEditor(repEditor.MainForm, "LISTVIEWMACRO", strParams, strSelectArgs);
			using (frmEditor) {
				frmEditor.ShowDialog(frmFather);
            }
			frmEditor = null;
		}

		public static void ShowHTMLFileDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strHTMLFile)
		{
			ShowHTMLFileDialog(frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strHTMLFile, false);
		}
        public static void ShowHTMLFileDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strHTMLFile, bool bSelectItem)
        {
            frmSingleRepEditor frmEditor;
            // Without selection the where clause stops at the module; the selection adds the
            // upper-case HTML file name key.
            string[] strSelectArgs = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod, "HTMLFILENAMEUC", strHTMLFile};
            string[] strParams;
            if (bSelectItem) {
                strParams = strSelectArgs;
            } else {
                strParams = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod};
            }

            frmEditor = new frmSingleRepEditor(repEditor.MainForm, "LISTVIEWHTMLFILE", strParams, strSelectArgs);
            using (frmEditor) {
                frmEditor.ShowDialog(frmFather);
            }
            frmEditor = null;
        }

		
		public static void ShowRowsetDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strSelectRowset)
		{
			ShowRowsetDialog(frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strSelectRowset, false);
		}
		public static void ShowRowsetDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strSelectRowset, bool bSelectItem)
		{
			// The out parameters may replace the system, section and module passed in, so the
			// arrays below are built from the values FindRowset returns.
			RepRowset.FindRowset(repEditor.Application, strSelectSyst, strSelectSect, strSelectMod, strSelectRowset, out strSelectSyst, out strSelectSect, out strSelectMod);
			frmSingleRepEditor frmEditor;
            string[] strSelectArgs = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod, "GRPNAME", strSelectRowset};
            string[] strParams;
			if (bSelectItem) {
				strParams = strSelectArgs;
			} else {
				strParams = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod};
			}

			frmEditor = new frmSingleRepEditor(repEditor.MainForm, "LISTVIEWGROUP", strParams, strSelectArgs);
			using (frmEditor) {
                frmEditor.ShowDialog(frmFather);
            }
			frmEditor = null;
		}
		
		public static void ShowRowsetTreeDefDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strSelectRstd)
		{
			ShowRowsetTreeDefDialog(frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strSelectRstd, false);
		}
		public static void ShowRowsetTreeDefDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strSelectRstd, bool bSelectItem)
		{
			// As in ShowRowsetDialog, the location is resolved before the arrays are built; the
			// tree definition is selected under CARDNAME.
			RepRowsetTree.FindRowsetTree(repEditor.Application, strSelectSyst, strSelectSect, strSelectMod, strSelectRstd, out strSelectSyst, out strSelectSect, out strSelectMod);
			frmSingleRepEditor frmEditor;
            string[] strSelectArgs = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod, "CARDNAME", strSelectRstd};
            string[] strParams;
			if (bSelectItem) {
				strParams = strSelectArgs;
			} else {
				strParams = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod};
			}

			frmEditor = new frmSingleRepEditor(repEditor.MainForm, "LISTVIEWCARD", strParams, strSelectArgs);
			using (frmEditor) {
                frmEditor.ShowDialog(frmFather);
            }
			frmEditor = null;
		}
	
		public static void ShowActionDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strSelectAct)
		{
			ShowActionDialog(frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strSelectAct, false);
		}
		public static void ShowActionDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strSelectAct, bool bSelectItem)
		{
			frmSingleRepEditor frmEditor;
            // ACTIONNAME comes first here, but GetFieldValuestr looks pairs up by name, so the
            // order of pairs does not matter.
            string[] strSelectArgs = new string[]{"ACTIONNAME", strSelectAct, "APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod};
            string[] strParams;
			if (bSelectItem) {
				strParams = strSelectArgs;
			} else {
				strParams = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod};
			}

			frmEditor = new frmSingleRepEditor(repEditor.MainForm, "LISTVIEWACTION", strParams, strSelectArgs);
			using (frmEditor) {
                frmEditor.ShowDialog(frmFather);
            }
			frmEditor = null;
		}

		public static void ShowMenuItemDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strSelectMenuItem)
		{
			ShowMenuItemDialog(frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strSelectMenuItem, false);
		}
		public static void ShowMenuItemDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strSelectMenuItem, bool bSelectItem)
		{
			frmSingleRepEditor frmEditor;
            // Without selection the where clause stops at the module; selection adds MITEMNAME.
            string[] strSelectArgs = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod, "MITEMNAME", strSelectMenuItem};
            string[] strParams;
			if (bSelectItem) {
				strParams = strSelectArgs;
			} else {
				strParams = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod};
			}

			frmEditor = new frmSingleRepEditor(repEditor.MainForm, "LISTVIEWMENUITEM", strParams, strSelectArgs);
			using (frmEditor) {
                frmEditor.ShowDialog(frmFather);
            }
			frmEditor = null;
		}

		public static void ShowChainingMenuDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectOwnSyst, string strSelectChainingMenu, string strSelectMenuPos)
		{
			ShowChainingMenuDialog(frmFather, repEditor, strSelectSyst, strSelectSect, strSelectOwnSyst, strSelectChainingMenu, strSelectMenuPos, false);
		}
		public static void ShowChainingMenuDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectOwnSyst, string strSelectChainingMenu, string strSelectMenuPos, bool bSelectItem)
		{
			frmSingleRepEditor frmEditor;
            // Here the where clause without selection is keyed by the owner system instead of a
            // module, and selection adds the chained subsystem and menu position.
            string[] strSelectArgs = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "APPOWNSYSTNAME", strSelectOwnSyst,
										"APPSUBSYSTNAME", strSelectChainingMenu, "MENUPOS", strSelectMenuPos};
            string[] strParams;
			if (bSelectItem) {
				strParams = strSelectArgs;
			} else {
				strParams = new string[]{"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "APPOWNSYSTNAME", strSelectOwnSyst};
			}

			frmEditor = new frmSingleRepEditor(repEditor.MainForm, "LISTVIEWCHAINING", strParams, strSelectArgs);
			using (frmEditor) {
                frmEditor.ShowDialog(frmFather);
            }
			frmEditor = null;
		}

		public static void ShowBlobDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strLang, string strSelectBlob)
		{
			// This overload takes the language before the blob name, while the full overload takes
			// them the other way round; the arguments are passed in the full overload's order, so
			// each value lands in its matching parameter.
			ShowBlobDialog(frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strSelectBlob, strLang, false);
		}
        public static void ShowBlobDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strSelectBlob, string strLang, bool bSelectItem)
        {
            frmSingleRepEditor frmEditor;
            string[] strSelectArgs = new string[] { "APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod, "BLOBNAME", strSelectBlob};
            string[] strParams;
            if (bSelectItem) {
                // The language goes into the where clause in both cases but not into the search
                // array.
                strParams = new string[] { "APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod, "BLOBNAME", strSelectBlob, "LANGUE", strLang };
            } else {
                strParams = new string[] { "APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod, "LANGUE", strLang };
            }

            frmEditor = new frmSingleRepEditor(repEditor.MainForm, "LISTVIEWBLOB", strParams, strSelectArgs);
            using (frmEditor) {
                frmEditor.ShowDialog(frmFather);
            }
            frmEditor = null;
        }

		public static void ShowAtomDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strAtomType, string strSelectAtomName, string strLang)
		{
			ShowAtomDialog(frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strAtomType, strSelectAtomName, strLang, false);
		}
		public static void ShowAtomDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strAtomType, string strSelectAtomName, string strLang, bool bSelectItem)
		{
			frmSingleRepEditor frmEditor;
            string[] strSelectArgs;
            string[] strParams;
			string strEditorName = string.Empty;
			// Each supported type code maps to its list view; any other code throws
			// ApplicationException before a form is created.
			switch(strAtomType) {
				case "2":	//ERROR
					strEditorName = "LISTVIEWERROR";
					break;
				case "3":	//MESSAGE
					strEditorName = "LISTVIEWMESSAGE";
					break;
				case "4":	//SCRIPT
					strEditorName = "LISTVIEWSCRIPT";
					break;
				case "5":	//METASCRIPT
					strEditorName = "LISTVIEWMSCRIPT";
					break;
				default:
					throw new ApplicationException("Invalid type of Atom. Can't show atom !!!");
			}
			// STRTYPE is part of both arrays, so the list stays restricted to the requested atom
			// type; LANGUE appears only in the where clause.
			strSelectArgs = new string[] { "APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod, "STRNAME", strSelectAtomName, "STRTYPE", strAtomType};
			if (bSelectItem) {
				strParams = new string[] { "APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod, "STRNAME", strSelectAtomName, "STRTYPE", strAtomType, "LANGUE", strLang };
			} else {
				strParams = new string[] { "APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod, "STRTYPE", strAtomType, "LANGUE", strLang };
			}

			frmEditor = new frmSingleRepEditor(repEditor.MainForm, strEditorName, strParams, strSelectArgs);
			using (frmEditor) {
                frmEditor.ShowDialog(frmFather);
            }
			frmEditor = null;
		}

		public static void ShowSQLDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strSelectSQL)
		{
			ShowSQLDialog(frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strSelectSQL, false);
		}
		public static void ShowSQLDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect, string strSelectMod, string strSelectSQL, bool bSelectItem)
		{
			// Resolves where the SQL atom is actually defined and replaces the system, section and
			// module with the values returned.
			RepAtomMessage.FindAtom(repEditor.Application, strSelectSyst, strSelectSect, strSelectMod, strSelectSQL, AtomType.SQL, out strSelectSyst, out strSelectSect, out strSelectMod);
			frmSingleRepEditor frmEditor;
            // STRTYPE is fixed at "1" in both arrays for this list.
            string[] strSelectArgs = new string[] { "APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod, "STRNAME", strSelectSQL, "STRTYPE","1" };
            string[] strParams;
			if (bSelectItem) {
				strParams = strSelectArgs;
			} else {
				strParams = new string[] { "APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod, "STRTYPE", "1"};
			}

			frmEditor = new frmSingleRepEditor(repEditor.MainForm, "LISTVIEWSQL", strParams, strSelectArgs);
			using (frmEditor) {
                frmEditor.ShowDialog(frmFather);
            }
			frmEditor = null;
		}

		#endregion
        protected override ListViewSBEditor CreateSCListViewSBEditorP(
            ITopSBEditor editorHolder, DalteRia.Toolkit.Window.ListViewRowset listView,
            string strRstdName, object[] arrWhereClause, object[] arrSearch)
        {
            // Makes the base build the nested list editor, so every list fill goes through its
            // FillListView.
            return new SCRepListViewSBEditor(editorHolder, listView, strRstdName, arrWhereClause, arrSearch);
        }

        #region SCRepListViewDeditor

        /// <summary>
        /// List editor that adds access filtering, case restoration and reselection to the base
        /// list filling.
        /// </summary>
        class SCRepListViewSBEditor : ListViewSBEditor
        {
            public SCRepListViewSBEditor(ITopSBEditor editorHolder, DalteRia.Toolkit.Window.ListViewRowset listView,
                string strRstdName, object[] arrWhereClause, object[] arrSearch)
                : base(editorHolder, listView, strRstdName, arrWhereClause, arrSearch)
            {
            }


            public override void FillListView(DalteRia.Toolkit.ISBFilter filter)
            {
                DalteRia.Application app;
                DalteRia.Toolkit.Window.ListViewRowset listView;
                DalteRia.Rowset rset;
                int selectedIndice = -1;

                app = m_editorHolder.Application;

                // The per-row access check is attached only while another search method remains to
                // be run, that is, when NextSearchMethodIndex is not -1.
                bool loopThroughMethods = (NextSearchMethodIndex != -1);
                try {
                    if (loopThroughMethods) {
                        app.DbBeforeReadLine += new DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
                    }
                    base.FillListView(filter);
                } finally {
                    // The finally block removes the handler even if the base fill throws, so it
                    // never outlives this call.
                    if (loopThroughMethods) {
                        app.DbBeforeReadLine -= new DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
                    }
                }

                listView = (DalteRia.Toolkit.Window.ListViewRowset)base.ListView;
                rset = listView.Rowset;

                // The first selected index is saved here and reapplied after the list is refilled
                // below.
                if (listView.SelectedIndices != null && listView.SelectedIndices.Count > 0) {
                    selectedIndice = listView.SelectedIndices[0];
                }

                #region Ensure Case Sensitive Names

                // Each listed rowset is passed with its *NAMECASE column and its name column;
                // other list types, such as LISTVIEWACTION, are refilled as they are.
                switch (rset.RowsetDef.Name) {
                    case "LISTVIEWMESSAGE":
                    case "LISTVIEWERROR":
                    case "LISTVIEWSQL":
                        SCUtil.EnsureCaseSensitiveName(rset, "STRNAMECASE", "STRNAME");
                        break;
                    case "LISTVIEWCOL":
                        SCUtil.EnsureCaseSensitiveName(rset, "COLNAMECASE", "COLNAME");
                        break;
                    case "LISTVIEWTABLE":
                        SCUtil.EnsureCaseSensitiveName(rset, "TABLENAMECASE", "TABLENAME");
                        break;
                    case "LISTVIEWFIELD":
                        SCUtil.EnsureCaseSensitiveName(rset, "QUNAMECASE", "QUNAME");
                        break;
                    case "LISTVIEWBLOB":
                        SCUtil.EnsureCaseSensitiveName(rset, "BLOBNAMECASE", "BLOBNAME");
                        break;
                    case "LISTVIEWGROUP":
                        SCUtil.EnsureCaseSensitiveName(rset, "GRPNAMECASE", "GRPNAME");
                        break;
                    case "LISTVIEWCARD":
                        SCUtil.EnsureCaseSensitiveName(rset, "CARDNAMECASE", "CARDNAME");
                        break;
                    case "LISTVIEWSYST":
                        SCUtil.EnsureCaseSensitiveName(rset, "APPSYSTNAMECASE", "APPSYSTNAME");
                        break;
                    case "LISTVIEWMOD":
                        SCUtil.EnsureCaseSensitiveName(rset, "MODNAMECASE", "MODNAME");
                        break;
                    case "LISTVIEWPRG":
                        SCUtil.EnsureCaseSensitiveName(rset, "APPNAMECASE", "APPNAME");
                        break;
                }
                #endregion

                listView.Fill(rset, false);
                if (selectedIndice != -1) {
                    listView.Items[selectedIndice].Selected = true;
                    // Scrolls so that two rows above the selection stay in view: a selection at
                    // index 5 makes row 3 visible, while selections at 0 or 1 cause no scroll.
                    if (selectedIndice > 1) {
                        listView.Items[selectedIndice - 2].EnsureVisible();
                    }
                }
            }

            private void OnDbBeforeReadLine(object sender, DalteRia.RowsetEventArgs e)
            {
                // Each row read is checked against the main form's security; a row that is not
                // accessible gets CancelValue and Abort.
                e.EventState = (frmMultiRepEditor.SCRepTreeViewListViewSBEditor.IsLineAccessible(e.Rowset, ((frmMain)m_editorHolder.MainForm).Security)) ? EventState.OK : EventState.CancelValue | EventState.Abort;
            }

            protected override void SetPrimaryKeyFieldV(Rowset rs, string strFldName, string strFldValue)
            {
                base.SetPrimaryKeyFieldV(rs, strFldName, strFldValue);
                // When the key field is APPNAME, the same value is copied into the MODNAME field,
                // if the rowset definition has one, so both keys carry the program name.
                if (strFldName == "APPNAME") {
                    FieldDef modName = rs.RowsetDef.FieldDefs["MODNAME"];
                    if (modName != null) {
                        modName.Value = strFldValue;
                    }
                }
            }
        }
        #endregion

        #region Tooltips
        private void dotNetBarManagerMainToolTipShowing(object sender, EventArgs e)
        {
            // Every tooltip raised by the bar manager gets the same docking hint text; a sender
            // that is not a DotNetBar tooltip is ignored.
            DevComponents.DotNetBar.ToolTip theToolTip = sender as DevComponents.DotNetBar.ToolTip;
            if (theToolTip != null) {
                theToolTip.Text = m_app.GetAtomText( "txtDockToolTip", AtomType.HardCoded);
            }
        }

        #endregion

        #region ContextMenu

        protected override ContextMenu BuildContextMenuP()
        {
            ContextMenu contextMenu = base.BuildContextMenuP();
            MenuItem menuItem;
            menuItem = new MenuItem(ControlTextTranslator.GetItemText("ItemRename", "Text"), OnContextMenu_Rename, Shortcut.F2);
            menuItem.Name = "ItemRename";
            // Inserted at index 3, so the base menu must already hold at least three items,
            // otherwise the insert throws ArgumentOutOfRangeException.
            contextMenu.MenuItems.Add(3, menuItem);
            // Visibility is not fixed here; it is worked out again each time the menu pops up.
            contextMenu.Popup += OnContextMenu_Popup;
            return contextMenu;
        }

        void OnContextMenu_Popup(object sender, EventArgs e)
        {
            ContextMenu m = (ContextMenu)sender;
            MenuItem miRename = null;
            miRename = m.MenuItems["ItemRename"];
            if (miRename != null) {
                // The Rename item is shown only when the current selection could actually be
                // edited, using the same test as BeforeLabelEdit.
                miRename.Visible = CanItemBeEdited();
            }
        }

        void OnContextMenu_Rename(object sender, EventArgs e)
        {
            // Starting the edit fires BeforeLabelEdit, so the same editability check still applies
            // even when F2 is used.
            if (base.ListView.SelectedIndices.Count > 0) {
                base.ListView.SelectedItem.BeginEdit();
            }
        }
        #endregion

        #region LabelEdit

        private bool CanItemBeEdited()
        {
            frmRepEditorChild.RepEditorChildTypeE editorType;
            RowsetTreeDefHandlerBase rstdHandler = m_baseSBEditor.CurrentEditor.RowsetTreeDefFramework;
            string rstdName;
            // SaveChangeB is evaluated only when AllowUpdate is not None, because of the
            // short-circuit &&.
            bool canEdit = rstdHandler.AllowUpdate != sdAllow.None && rstdHandler.SaveChangeB();
            // A list without a rowset definition, or with nothing selected, can never be edited.
            if (canEdit && base.ListView.RowsetDef != null && base.ListView.SelectedItems.Count > 0) {
                rstdName = ((DalteRia.Toolkit.Window.ListViewBase)base.ListView).RowsetDef.Name;
                editorType = (frmRepEditorChild.RepEditorChildTypeE)this.GetEditorTypeFromRowsetDefNameI(rstdName);
                // The final decision depends on the editor type derived from the list's rowset
                // definition name, the first selected item's text, and the main form's security.
                canEdit = SCRenameHelper.CanItemBeEdited(editorType,
                    base.ListView.SelectedItems[0].Text,
                    ((frmMain)MainForm).Security);
            } else {
                canEdit = false;
            }
            return canEdit;
        }

        void ListView_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            e.CancelEdit = !CanItemBeEdited();
        }

        void ListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            bool renameOk;
            string message = string.Empty;
            // A null Label means the edit ended without new text, so nothing is renamed and the
            // edit is left as it is.
            if (e.Label != null) {
                Rowset rootRset = m_baseSBEditor.CurrentEditor.RowsetTree.RootRowset;
                // If the user does not confirm, the edit is cancelled below and the old text stays
                // in the list.
                if (SCRenameHelper.ConfirmRename(rootRset)) {
                    Rowset rsSelection;
                    DalteRia.Application app = rootRset.Application;
                    DalteRia.Toolkit.Window.ListViewRowset lvr;
                    lvr = (DalteRia.Toolkit.Window.ListViewRowset)base.ListView;
                    rsSelection = lvr.Rowset;
                    // Passes the old item text, the new label, the selection rowset and the
                    // current system and section, and gets any error text back through message.
                    renameOk = SCRenameHelper.RenameComponent(
                        ((frmMain)this.MainForm).Security,
                        rootRset, lvr.Items[e.Item].Text, e.Label, rsSelection, CurrentSystemName, CurrentSectFullPath, ref message);
                    // On failure a message box appears only when the helper supplied text;
                    // otherwise the failure is silent.
                    if (!renameOk) {
                        if (!string.IsNullOrEmpty(message)) {
                            MessageBox.Show(this.ParentForm, message, app.GetAtomText("txtPrgTitle", AtomType.HardCoded));
                        }
                    } else {
                        frmRepEditorChild frmEditor = this.m_baseSBEditor.CurrentEditor as frmRepEditorChild;
                        if (frmEditor != null) {
                            // Commits only when the current child editor reports a successful
                            // last-modification update, and rolls back otherwise; if the current
                            // editor is not a frmRepEditorChild, neither happens.
                            if (frmEditor.ModChgLastModifDateB()) {
                                app.DataConnection.Commit();
                            } else {
                                app.DataConnection.Rollback();
                            }
                        }
                        // Reloads the renamed row from the selection rowset so the list shows the
                        // stored name.
                        lvr.RefreshItemInSelectionBuffer(rsSelection);
                    }
                }
                // The edit is always cancelled once a label was entered, so the list never keeps
                // the raw typed text; the displayed name comes only from the refresh after a
                // successful rename.
                e.CancelEdit = true;
            }
        }

        #endregion

        public virtual void CmdHelpAboutClick()
        {
            // Bound to the HelpAbout command in InitMenu and triggered by the miHelpAbout button.
            SCUtil.ShowAboutBox(this, m_app);
        }
    }
}
