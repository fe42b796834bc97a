/*
 * Shows one kind of repository component (systems, sections, columns, tables, fields, modules,
 * programs, atoms, blobs and others) in a list view window built on frmListViewSBEditor. The
 * static Show*Dialog helpers turn the caller's names into flat name/value pair arrays and open the
 * window modally: one array goes to the base as the where clause, which narrows the list, and the
 * other as the search values. The constructor uses the rowset tree definition name to pick a
 * filter, loads a per-user field configuration file, and wires list view events for item images
 * and in-place renaming. The nested SCRepListViewSBEditor fills the list: it attaches the main
 * form's VCS helper to the selection buffer and passes name columns through
 * SCUtil.EnsureCaseSensitiveName. When the window was opened from a parent editor, disposing it
 * reselects that editor's root rowset and restores the application's FatherWnd.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DalteRia.Toolkit;
using DalteRia.Ext;
using DalteRia.Toolkit.Window;
using DevComponents.DotNetBar;
using System.IO;
using System.Xml.XPath;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using System.Security;
using System.Diagnostics.CodeAnalysis;
using System.Resources;

namespace sollazo
{
	/// <summary>
	/// The rowset tree definition name given to the constructor drives everything here:
	/// CreateFilter reads it to choose the filter, CreateSCListViewSBEditorP hands it to the list
	/// view editor, and ListView_SetItemInfo uses it as the image key for each row.
	/// </summary>
	public class frmSingleRepEditor : frmListViewSBEditor
	{
		/// <summary>
		/// List view editor used by this window, created in CreateSCListViewSBEditorP. It adds VCS
		/// attachment and case-sensitive name handling to the fill, and strips table prefixes from
		/// primary key field names.
		/// </summary>
		private class SCRepListViewSBEditor : DalteRia.Framework.Window.ListViewSBEditor
		{
			#region Class members
			/// <summary>
			/// VCS helper received from the main form. It is attached to the selection buffer on
			/// every fill when that buffer implements VCSUtil.IVCSSupport.
			/// </summary>
			VCSUtil m_vcs;
			#endregion Class members

			#region Public - Members
			public SCRepListViewSBEditor (VCSUtil vcs, ITopSBEditor editorHolder, DalteRia.Toolkit.Window.ListViewRowset listView, string strRstdName
				, object [] arrWhereClause, object [] arrSearch)
				: base (editorHolder, listView, strRstdName, arrWhereClause, arrSearch)
			{
				m_vcs = vcs;
			}
			#endregion Public - Members

			#region Overrides - Members
			/// <summary>
			/// Fills in three stages: prepare the selection buffer and run the base fill, adjust
			/// the name columns of the rowset, then refill the list view from that rowset and
			/// restore the selected row. The DbBeforeReadLine subscription lasts only for the base
			/// fill.
			/// </summary>
			public override void FillListView (DalteRia.Toolkit.ISBFilter filter)
			{
				DalteRia.Application app = m_editorHolder.Application;
				// True when a search method is queued for the next search, meaning
				// NextSearchMethodIndex holds something other than -1.
				bool bPowerSearch = (NextSearchMethodIndex != -1);
				// -1 means there is no selection to restore after the refill.
				int iSelectItem = -1;
				// Looked up on the global application object by the tree definition name this
				// editor was built with. It is only used to create the selection buffer.
				DalteRia.RowsetTreeDef rowsetTreeDef = DalteRia.Application.GetApplication ().RowsetTreeDefs[m_strRowsetTreeDefName];
                
                try
				{
					// The read-line handler is attached only for power searches, and it is
					// attached before the base fill so that it sees every line read.
					if (bPowerSearch)
						app.DbBeforeReadLine += new DbBeforeReadLineEventHandler(OnDbBeforeReadLine);

                    // The selection buffer is created lazily on the first fill and reused on later
                    // fills. The VCS attachment below still runs on every fill.
                    if (m_rowsetTreeSelBuf == null)
                        m_rowsetTreeSelBuf = rowsetTreeDef.RowsetTrees.Create();

                    //If the component is under VCD, initialize the Selection Buffer
                    if (m_rowsetTreeSelBuf is VCSUtil.IVCSSupport)
                        ((VCSUtil.IVCSSupport)m_rowsetTreeSelBuf).AttachVCS (m_vcs);

					// Sits inside the try block so that the finally block detaches the handler
					// even when the base fill throws.
					base.FillListView (filter);
				}
				finally
				{
					// A new delegate instance can remove the one added earlier because delegate
					// equality compares target and method, not identity.
					if (bPowerSearch)
						app.DbBeforeReadLine -= new DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
				}

                // Runs after the base fill. The selected index read here is the one the base fill
                // left behind.
                DalteRia.Toolkit.Window.ListViewRowset listView = (DalteRia.Toolkit.Window.ListViewRowset)ListView;
                DalteRia.Rowset rowset = listView.Rowset;
                if (listView.SelectedIndices != null && listView.SelectedIndices.Count > 0)
                    iSelectItem = listView.SelectedIndices[0];

                // Each case passes SCUtil.EnsureCaseSensitiveName the case-sensitive column first
                // and the plain name column second. Rowset definitions not listed here, such as
                // LISTVIEWSECT or LISTVIEWSCRIPT, are refilled unchanged.
                switch (rowset.RowsetDef.Name)
                {
                    case "LISTVIEWMESSAGE": SCUtil.EnsureCaseSensitiveName (rowset, "STRNAMECASE", "STRNAME"); break;
                    case "LISTVIEWERROR": SCUtil.EnsureCaseSensitiveName (rowset, "STRNAMECASE", "STRNAME"); break;
                    case "LISTVIEWSQL": SCUtil.EnsureCaseSensitiveName (rowset, "STRNAMECASE", "STRNAME"); break;
			        case "LISTVIEWCOL": SCUtil.EnsureCaseSensitiveName (rowset, "COLNAMECASE", "COLNAME"); break;
                    case "LISTVIEWTABLE": SCUtil.EnsureCaseSensitiveName(rowset, "TABLENAMECASE", "TABLENAME"); break;
                    case "LISTVIEWFIELD": SCUtil.EnsureCaseSensitiveName (rowset, "QUNAMECASE", "QUNAME"); break;
			        case "LISTVIEWBLOB": SCUtil.EnsureCaseSensitiveName (rowset, "BLOBNAMECASE", "BLOBNAME"); break;
			        case "LISTVIEWGROUP": SCUtil.EnsureCaseSensitiveName (rowset, "GRPNAMECASE", "GRPNAME"); break;
			        case "LISTVIEWCARD": SCUtil.EnsureCaseSensitiveName (rowset, "CARDNAMECASE", "CARDNAME"); break;
			        case "LISTVIEWSYST": SCUtil.EnsureCaseSensitiveName (rowset, "APPSYSTNAMECASE", "APPSYSTNAME"); break;
			        case "LISTVIEWMOD": SCUtil.EnsureCaseSensitiveName (rowset, "MODNAMECASE", "MODNAME"); break;
			        case "LISTVIEWPRG": SCUtil.EnsureCaseSensitiveName (rowset, "APPNAMECASE", "APPNAME"); break;
                }
                
                // Refills the list view from the adjusted rowset so the name changes become
                // visible. This refill clears the previous selection, which is why the index was
                // captured first.
                listView.Fill (rowset, false);

				// The selection is restored by position, not by key, so it lands on whatever row
				// now sits at that index.
				if (iSelectItem != -1)
				{
					listView.Items [iSelectItem].Selected = true;
					// Brings the item two rows above into view. For example, with index 5
					// selected, item 3 is made visible so the selection keeps some context above
					// it. Indexes 0 and 1 do not scroll.
					if (iSelectItem > 1)		   //For better visualization
						listView.Items[iSelectItem - 2].EnsureVisible();
				}
			}
			private void OnDbBeforeReadLine (object sender, DalteRia.RowsetEventArgs e)
			{
			}

			/// <summary>
			/// Strips any table prefix before calling the base. For example, "APPSTR.STRNAME"
			/// becomes "STRNAME". When the key is APPNAME, the same value is also copied into the
			/// rowset's MODNAME field definition if one exists, so a program key fills the module
			/// column too.
			/// </summary>
			[SuppressMessage ("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "iDotPos+1", Justification = "String length does not need to address a specific culture")]
			protected override void SetPrimaryKeyFieldV(Rowset rs, string strFldName, string strFldValue)
			{
				// Only the first dot counts. "A.B.C" becomes "B.C".
				var iDotPos = strFldName.IndexOf ('.');
				if (iDotPos != -1)
					strFldName = strFldName.Substring (iDotPos + 1);

				base.SetPrimaryKeyFieldV (rs, strFldName, strFldValue);

				// Compared after stripping, so "SYSTAPP.APPNAME" matches as well.
				if (strFldName == "APPNAME")
				{
					var fldDef = rs.RowsetDef.FieldDefs ["MODNAME"];
					if (fldDef != null)
						fldDef.Value = strFldValue;
				}
			}
			#endregion Overrides - Members
		}

		#region Class members
		/// <summary>
		/// Designer container that owns both image lists. It is disposed in Dispose.
		/// </summary>
		private IContainer components = null;
		/// <summary>
		/// Row images keyed by rowset tree definition name (LISTVIEWSYST, LISTVIEWCOL, ...).
		/// ListView_SetItemInfo picks from it, and BuildVCSDeletedCompPictures adds masked variants
		/// to it.
		/// </summary>
		protected ImageList imageListLV16x16;
		/// <summary>
		/// Holds the single DeletedMask overlay that is combined with the row images.
		/// </summary>
		private ImageList imageListMask;

		/// <summary>
		/// Creates the child editors. It is registered with SetEditorFactoryV in the constructor
		/// and disposed in Dispose.
		/// </summary>
		SCRepEditorChildFactory m_editorFactory;
		/// <summary>
		/// Field configuration read from a file named after the current user. Exposed through
		/// EditorFieldConfiguration.
		/// </summary>
		FieldConfiguration m_fieldConfiguration;
		/// <summary>
		/// Taken from the main form during construction.
		/// </summary>
		HierarchyTranslator m_hierarchyTranslator;
		/// <summary>
		/// Set only by the constructors that receive a parent editor. When it is non-null, Dispose
		/// reselects the parent's root rowset and restores FatherWnd.
		/// </summary>
		frmBaseSBEditor m_repEditor = null;
		/// <summary>
		/// Created by the main constructor and released in Dispose.
		/// </summary>
		System.Windows.Forms.ToolTip m_toolTip = null;
		/// <summary>
		/// The parent application's FatherWnd as it was when this window was created. Dispose
		/// writes it back.
		/// </summary>
		IntPtr m_hWndLastParent;
		#endregion Class members


		#region Constructors
		/// <summary>
		/// Builds only the designer components. It creates no filter, no factory and no list view
		/// event handlers.
		/// </summary>
		public frmSingleRepEditor ()
		{
			InitializeComponent ();

		}

		/// <summary>
		/// InitializeComponent must run first: imageListLV16x16 has to exist before it is assigned
		/// as SmallImageList and before the masked pictures are built from it. The filter is
		/// created before the factory.
		/// </summary>
		public frmSingleRepEditor (DalteRia.Toolkit.Window.Ext.frmBaseMain frmFather, string strRstdName, object [] arrWhereClause, object [] arrSearch)
			: base (frmFather, strRstdName, arrWhereClause, arrSearch)
		{
			InitializeComponent ();

			// CreateFilter is virtual. The cast throws InvalidCastException if an override returns
			// a filter that does not implement ISBFilterUI.
			MainFilter = (ISBFilterUI)this.CreateFilter (strRstdName);
			m_toolTip = new System.Windows.Forms.ToolTip ();
			m_editorFactory = new SCRepEditorChildFactory (m_app, this, this);

			// For a user named ADMIN, for example, the file is "FieldConfiguration_ADMIN.cfg" in
			// the folder returned by SCUtil.GetConfigationPath.
			String sFieldCfgFile = Path.Combine (SCUtil.GetConfigationPath (), String.Format ("FieldConfiguration_{0}.cfg", m_app.UserName));
			m_fieldConfiguration = new FieldConfiguration (m_app, sFieldCfgFile);
			// frmFather must actually be a frmMain; any other frmBaseMain makes this cast throw.
			m_hierarchyTranslator = ((frmMain)frmFather).HierarchyTranslator;
			SetEditorFactoryV (m_editorFactory);

			// Resource key under which this window's control texts are translated.
			CreateControlTextTranslator ("txtfrmRepEditor");

			// In-place editing is the rename path. BeforeLabelEdit can veto an edit, and
			// AfterLabelEdit carries out the rename.
			ListView.LabelEdit = true;
			ListView.SmallImageList = imageListLV16x16;
			ListView.BeforeLabelEdit += new LabelEditEventHandler(ListView_BeforeLabelEdit);
			ListView.AfterLabelEdit += new LabelEditEventHandler(ListView_AfterLabelEdit);
			// Each row's image key is chosen in ListView_SetItemInfo as items are filled.
			listView1.SetItemInfo += new DalteRia.Toolkit.Window.ListViewBase.SetItemInfoHandler(ListView_SetItemInfo);

			// Sets the application icon.
			this.Icon = new System.Drawing.Icon(GetType (), "studio.ico");
			// Must come after InitializeComponent, which loads both image lists from resources.
			BuildVCSDeletedCompPictures ();
		}

		/// <summary>
		/// Chained constructor used by all the Show*Dialog helpers. It records the parent editor
		/// and the application's current FatherWnd so Dispose can restore them.
		/// </summary>
		public frmSingleRepEditor (frmBaseSBEditor repEditor, string strRstdName, object [] arrWhereClause, object [] arrSearch)
            : this (repEditor.MainForm, strRstdName, arrWhereClause, arrSearch)
		{
			m_repEditor = repEditor;
			// Read after the chained constructor has run, so it captures the value at the moment
			// this window was built.
			m_hWndLastParent = m_repEditor.Application.FatherWnd;
		}

		/// <summary>
		/// Opens the window to show the results of one search method. The index is queued as the
		/// next search, and the search methods are loaded if they were not loaded yet.
		/// </summary>
		public frmSingleRepEditor (frmBaseSBEditor repEditor, int iSearchMethodIndex, string strWhereClause, string strJoinClause, string strRstdName, object [] arrWhereClause, object [] arrSearch)
			: this (repEditor, strRstdName, arrWhereClause, arrSearch)
		{
			NextSearchMethodIndex = iSearchMethodIndex;

			// Search methods may not be loaded yet when the window is built, and the index lookup
			// below needs them.
			if (SearchMethods == null)
				LoadSearchMethods ();

			//Before executing a Search Method, we have to set the WhereClause to it
			if (iSearchMethodIndex == 0) //DirectSearchMethod behaviour
			{
				// Index 0 is treated as the direct search method. The cast throws if the method at
				// index 0 is of another type. Its clauses have to be set before it executes.
				DirectSearchMethod dsm = (DirectSearchMethod)SearchMethods [iSearchMethodIndex];
				dsm.WhereClause = strWhereClause;
				dsm.JoinClause = strJoinClause;
			}
		}
		#endregion Constructors

		#region Public - Members
		/// <summary>
		/// Returns null when there is no current child editor or when it is not a
		/// frmRepEditorChild.
		/// </summary>
		public frmRepEditorChild ChildEditor
		{
			get { return m_baseSBEditor.CurrentEditor as frmRepEditorChild; }
		}
		#endregion Public - Members

		#region Non-Public - Members
		/// <summary>
		/// Build an image for each normal picture linked to a mask for
		/// displaying a component in the list view with the red cross
		/// over.
		/// </summary>
		private void BuildVCSDeletedCompPictures()
		{
			// The mask key passed here is the same suffix that ListView_SetItemInfo appends to the
			// image key of VCS-deleted rows.
			SCUtil.BuildMaskedPictures(this.imageListMask, this.imageListLV16x16
				, "DeletedMask");
		}
		#endregion Non-Public - Members

		#region Overrides - Methods
		/// <summary>
		/// The caption is set before the base load runs, so the window opens with a title that
		/// already reflects the queued search method.
		/// </summary>
		protected override void OnFormLoad (object sender, EventArgs e)
		{
			DisplayFilter();
			base.OnFormLoad (sender, e);
		}

		/// <summary>
		/// The search-and-replace window is notified only while the close is still going ahead, and
		/// it receives the same event arguments. The base handler runs in both cases.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if (!e.Cancel)
			{
				frmSearchAndReplace.OnParentFormClosing(e);
			}

			base.OnClosing(e);
		}

		/// <summary>
		/// Picks the filter from the rowset definition name of the tree's first node, not from the
		/// tree name itself. Columns, fields and chaining get dedicated filter classes. Most other
		/// names get a generic SBFilter over a rowset definition named FILTERxxx. Any other name
		/// falls back to a filter over the node's own rowset definition.
		/// </summary>
		protected virtual DalteRia.Framework.Window.SBFilter CreateFilter (string strRstdName)
		{
			DalteRia.Framework.Window.SBFilter MainFilter;
            // Assumes the tree definition exists and has at least one node.
            string name = m_app.RowsetTreeDefs[strRstdName].Nodes[0].RowsetDef.Name;
            switch (name)
			{
				case "LISTVIEWCOL":
					// SBFilterColumn and SBFilterField are initialised with the current system and
					// section later, in SetFilter.
					MainFilter =new SBFilterColumn ();
					break;
				case "LISTVIEWFIELD":
					MainFilter =new SBFilterField ();
					break;
				case "LISTVIEWCARD":
					MainFilter = new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERCARD"]);
					break;
				case "LISTVIEWTABLE":
					MainFilter = new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERTABLE"]);
					break;
				case "LISTVIEWGROUP":
					MainFilter = new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERGROUP"]);
					break;
				case "LISTVIEWFORM":
					MainFilter = new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERFORM"]);
					break;
				case "LISTVIEWHTMLFILES":
					MainFilter = new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs["FILTERHTMLFILE"]);
					break;
				case "LISTVIEWERROR":
					MainFilter = new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERERROR"]);
					break;
				case "LISTVIEWMESSAGE":
					MainFilter = new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERMESSAGE"]);
					break;
				case "LISTVIEWSQL":
					MainFilter = new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERSQL"]);
					break;
				case "LISTVIEWSCRIPT":
					MainFilter = new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERSCRIPT"]);
					break;
				case "LISTVIEWMSCRIPT":
					MainFilter = new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERMETASCRIPT"]);
					break;
				case "LISTVIEWACTION":
					MainFilter =new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERACTION"]);
					break;
				case "LISTVIEWMENUITEM":
					MainFilter =new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERMENUITEM"]);
					break;
				case "LISTVIEWBLOB":
					MainFilter =new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERBLOB"]);
					break;
				case "LISTVIEWMACRO":
					MainFilter =new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERMACRO"]);
					break;
				case "LISTVIEWCHAINING":
					// Paired with CallDirectSearch and CallDirectSearchDialog, which also use
					// SBFilterChaining for the SYSTMENULIST node.
					MainFilter =new SBFilterChaining  ();
					break;
				case "LISTVIEWMOD":
					MainFilter =new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERMOD"]);
					break;
				case "LISTVIEWPRG":
					MainFilter =new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERPRG"]);
					break;
				case "LISTVIEWSECT":
					MainFilter =new DalteRia.Framework.Window.SBFilter (DalteRia.Application.GetApplication ().RowsetDefs ["FILTERSECT"]);
					break;
				default:
					// Fallback for rowset definitions without a dedicated filter. It reuses the
					// node's own definition, with the flag set to false.
					MainFilter =new DalteRia.Framework.Window.SBFilter (m_app.RowsetTreeDefs[strRstdName].Nodes[0].RowsetDef, false);
					break;
			}
			return MainFilter;
		}

		/// <summary>
		/// The image key starts as the tree definition name, for example LISTVIEWCOL. When the tree
		/// supports VCS and the row's MODCODE is "2", the key becomes "LISTVIEWCOLDeletedMask",
		/// which is one of the masked images. A row whose bookmark no longer maps to a line (-1)
		/// keeps the plain key.
		/// </summary>
		private void ListView_SetItemInfo(object sender, DalteRia.Toolkit.Window.ListViewBase.SetItemInfoEventArgs e)
		{
			string strImageKey = m_strSBRowsetTreeDefName;

			DalteRia.Toolkit.Window.ListViewRowset listView = (DalteRia.Toolkit.Window.ListViewRowset)ListView;
			DalteRia.Rowset rowset = listView.Rowset;
			if (rowset.RowsetTree is VCSUtil.IVCSSupport)
			{
				DalteRia.Toolkit.Window.ListViewLineItem LineItem = (DalteRia.Toolkit.Window.ListViewLineItem)e.Item;
				// Converts the item's bookmark back to a line number in the current rowset.
				int LineNumber = rowset.LineFromBookmark (LineItem.LineBookmark);
				if (LineNumber != -1)
				{
					// Reads MODCODE for that particular line, not the current line of the rowset.
					DalteRia.FieldDef AllowUpdateFldDef = rowset.Fields ["MODCODE"];
                    var sMODCODE = AllowUpdateFldDef.GetValue(LineNumber, false);
					if (sMODCODE == "2")
						strImageKey += "DeletedMask";
				}
			}
			e.Item.ImageKey = strImageKey;
		}

		/// <summary>
		/// Releases resources in this order: tooltip, parent editor state, factory, designer
		/// components, and finally the base. Everything except the base call happens only when
		/// disposing managed state.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
			if ( bDisposing )
			{
				if (m_toolTip != null)
				{
					m_toolTip.Dispose ();
					m_toolTip = null;
				}

                if (m_repEditor != null)
				{
                    DalteRia.Rowset rowset;

                    // Expects the parent editor to be either a frmMultiRepEditor or a
                    // frmSingleRepEditor. The second branch reads the other window's protected
                    // m_baseSBEditor, which C# allows because the access is made through this same
                    // class.
                    if (m_repEditor is frmMultiRepEditor)
                        rowset = ((frmSBChildEditor)(m_repEditor as frmMultiRepEditor).CurrentEditor).RowsetTree.RootRowset;
                    else
                        rowset = (m_repEditor as frmSingleRepEditor).m_baseSBEditor.CurrentEditor.RowsetTree.RootRowset;

					// When we stop searching we dissociate our rowset
					if (!rowset.IsActive)
						rowset.Select(true, true);
					// Gives the application back the FatherWnd value saved when this window was
					// created.
					m_repEditor.Application.FatherWnd = m_hWndLastParent;
				}

				if (m_editorFactory != null)
				{
					// The field is cleared after disposal so that a second Dispose call skips it.
					m_editorFactory.Dispose ();
					m_editorFactory = null;
				}

				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(bDisposing);
		}

		/// <summary>
		/// Per-user field configuration loaded in the constructor. It is null when the
		/// parameterless constructor was used.
		/// </summary>
		public FieldConfiguration EditorFieldConfiguration
		{
			get { return m_fieldConfiguration; }
		}

		/// <summary>
		/// Column and field filters need the current system and section before the base applies
		/// them. All other filters pass straight through to the base.
		/// </summary>
		protected override void SetFilter(ISBFilter filter)
		{
			if (filter is SBFilterColumn)
				((SBFilterColumn)filter).InitializeFilter(CurrentSystemName, CurrentSectFullPath);
			else if (filter is SBFilterField)
				((SBFilterField)filter).InitializeFilter(CurrentSystemName, CurrentSectFullPath);

			base.SetFilter(filter);
		}

        /// <summary>
        /// Replaces the base handler completely. The SQL where clause is adjusted by
        /// frmMultiRepEditor's static helper, using the tree definition name and the SQL design
        /// mode flag of the main form.
        /// </summary>
        protected override void OnBeforeSearchMethodExecute(DalteRia.Toolkit.ISearchMethod method, DalteRia.Toolkit.BeforeExecuteEventArgs e)
		{
			frmMultiRepEditor.SetEditorWhereClause (e.RowsetTree.RowsetTreeDef.Name, ref e.SqlWhereClause
				, frmMain.SQLDesignMode);
		}

		/// <summary>
		/// Expects a SearchMacro; any other search method makes the cast throw. Every argument
		/// named APPSYSTNAME (case-insensitive) is filled with the current system. If every
		/// argument is of that kind, or there are none, the method returns true without asking the
		/// user. For example, arguments {APPSYSTNAME, MODNAME} fill the system and still call the
		/// base to get the module.
		/// </summary>
		protected override bool GetSearchMethodArgsValues(DalteRia.Toolkit.ISearchMethod searchMethod)
		{
			string fieldName;
			SearchMacro searchMacro = (SearchMacro)searchMethod;
			bool bSubstitute = true;
			foreach (DalteRia.MacroArg arg in searchMacro.Macro.Arguments)
			{
				fieldName = arg.FieldDef.Name;
				// The comparison ignores case, so an argument named "appsystname" is filled as
				// well.
				if (String.Compare (fieldName, "APPSYSTNAME", true) == 0)
					arg.FieldDef.Value = CurrentSystemName;
				else
					bSubstitute = false;
			}

			if (bSubstitute)
				return true;
			else
				return base.GetSearchMethodArgsValues (searchMethod);
		}

		/// <summary>
		/// All the menu lookups share one catch-all block. If any bar or item is missing, the
		/// remaining tweaks are skipped silently (for example, HelpAbout is never registered if
		/// miHelp is missing). The base InitMenu always runs afterwards.
		/// </summary>
		protected override void InitMenu ()
		{
			try
			{
				Bar mainBar = (Bar)base.MainBar.Bars["mnuMain"];
				ButtonItem toolsMenuItem = (ButtonItem)mainBar.Items["miTools"];
				ButtonItem helpMenuItem = (ButtonItem)mainBar.Items["miHelp"];
				ButtonItem aboutMenuItem = (ButtonItem)helpMenuItem.SubItems["miHelpAbout"];
				ButtonItem helpContentMenuItem	= (ButtonItem)helpMenuItem.SubItems["miHelpContent"];
				// Help contents are not offered in this window.
				helpContentMenuItem.Visible = false;

				//On an "About" command, display the box.
				m_cmdHolder.AddCmd("HelpAbout", new CmdHolder.OnCommand (CmdHelpAboutClick), CmdHolder.CmdStateE.CMD_ENABLED);
				// Binds the existing About menu item to the HelpAbout command registered on the
				// line above.
				m_cmdHolder.AddTrigger(null, "HelpAbout", new object[] {aboutMenuItem});

				// Removes the security editor entry only when the Tools menu contains it.
				if (toolsMenuItem.SubItems.IndexOf ("miToolsSecEditor") != -1)
					toolsMenuItem.SubItems.Remove ("miToolsSecEditor");

				// The navigation bar is hidden for this single-list window.
				dotNetBarManagerMain.Bars["barNavigate"].Visible = false;
			}
			catch
			{ }
			base.InitMenu ();
		}


		/// <summary>
		/// The caption is refreshed after the base has run the search, so it shows the method that
		/// is now active.
		/// </summary>
		protected override void OnExecuteSearch(object sender, EventArgs e)
		{
			base.OnExecuteSearch (sender, e);
			DisplayFilter();
		}

		/// <summary>
		/// Date validation is hooked only for the duration of the base direct search. The caption
		/// is updated afterwards.
		/// </summary>
		protected override void DirectSearch(DalteRia.RowsetTreeDefNode node, DalteRia.FieldDef fldDef, string strSearchVal,  DalteRia.Toolkit.Window.ControlTextTranslator trans, DalteRia.Toolkit.Window.UIConfigurationHelper configHelper)
		{
			m_app.FldAfterValidAns += new FldAfterValidAnsEventHandler (m_app_FldAfterValidAns);
			base.DirectSearch (node, fldDef, strSearchVal, trans, configHelper);
			m_app.FldAfterValidAns -= new FldAfterValidAnsEventHandler (m_app_FldAfterValidAns);
			DisplayFilter ();
		}

		/// <summary>
		/// A field that is otherwise valid but fails SCUtil.ValidSearchDate gets a fatal event
		/// state, which stops the entry.
		/// </summary>
		private void m_app_FldAfterValidAns(object sender, FieldEventArgs e)
		{
			DalteRia.Field fld = e.Field;

			if (fld.IsValid && !SCUtil.ValidSearchDate (fld))
				e.EventState = EventState.EventStateFatal;
		}
		/// <summary>
		/// Builds the list bar caption. The active search method is preferred over the queued one.
		/// For a direct search, the description is its where clause. For example, title T with a
		/// where clause APPNAME='X' gives "T: APPNAME='X'", and the hierarchy tags in that text are
		/// then replaced with descriptions.
		/// </summary>
		private void DisplayFilter ()
		{
			string	strDesc = string.Empty;

			int	iSelSearchMtd;
			// -1 for both the active and the queued index means no search method, and then only
			// the title is shown.
			if (ActiveSearchMethodIndex != -1)
				iSelSearchMtd = ActiveSearchMethodIndex;
			else if (NextSearchMethodIndex != -1)
				iSelSearchMtd = NextSearchMethodIndex;
			else
				iSelSearchMtd = -1;

			string strCaption;
			strCaption = m_app.GetAtomText ("txtListViewTitle", AtomType.Message);
			if( iSelSearchMtd != -1 )
			{
				// A direct search shows its raw where clause. Any other method shows its
				// description, if it has one.
				if( SearchMethods[iSelSearchMtd] is DalteRia.Framework.Window.DirectSearchMethod )
					 strDesc = ((DalteRia.Framework.Window.DirectSearchMethod)SearchMethods[iSelSearchMtd]).WhereClause;
				else if ( !String.IsNullOrEmpty (SearchMethods[iSelSearchMtd].Description) )
					strDesc = SearchMethods[iSelSearchMtd].Description;
			}
			// The separator is added only when there is something to describe.
			if( strDesc != string.Empty )
			{
				strCaption += ": ";
				strCaption += strDesc;
			}

			dotNetBarManagerMain.Bars["barListView"].Text = HierarchyTranslator.ReplaceTagByDescription (strCaption, frmMain.UseOldHierarchy);
		}

		/// <summary>
		/// Scans a flat name/value array at even indexes, ignoring any table prefix, and returns
		/// the first matching value as text. For example,
		/// {"APPSTR.STRNAME","X","APPSTR.MODNAME","M"} looked up with "MODNAME" returns "M".
		/// Returns empty for a null array or when nothing matches.
		/// </summary>
		private string GetFieldValuestr (object [] arrValues, string strFieldName)
		{
			string strRet;
			string strValFound = string.Empty;

			if (arrValues != null)
				for (int i = 0; i < arrValues.Length && strValFound == string.Empty; i += 2)
				{
					// Every even element must be a string, otherwise this cast throws. Each name
					// must also be followed by its value.
					strRet = (string) arrValues[i];

					int iDotPos = strRet.IndexOf ('.');
					if (iDotPos != -1)
						strRet = strRet.Substring (iDotPos + 1);

					if (strRet == strFieldName)
						strValFound = arrValues[i + 1].ToString ();
				}
			return strValFound;
		}

		/// <summary>
		/// Prefers the APPSYSTNAME field value of the tree. When that is empty, it falls back to
		/// the where clause array, or to the search array only when the where clause array is null.
		/// </summary>
		public virtual string CurrentSystemName
		{
			get
			{
				DalteRia.FieldDef	fldDef = m_app.FieldDef(m_strSBRowsetTreeDefName, "APPSYSTNAME");

				string strSystName;

				// When a where clause array exists but lacks APPSYSTNAME, the search array is not
				// consulted and the result is empty.
				if (fldDef == null || fldDef.Value == string.Empty)
					strSystName = GetFieldValuestr (m_arrWhereClause != null ? m_arrWhereClause : m_arrSearch, "APPSYSTNAME");
				else
					strSystName = fldDef.Value;
				return strSystName;
			}
		}

		/// <summary>
		/// Follows the same order as CurrentSystemName, but for SECTFULLPATH.
		/// </summary>
		public virtual string CurrentSectFullPath
		{
			get
			{
				DalteRia.FieldDef	fldDef = m_app.FieldDef(m_strSBRowsetTreeDefName, "SECTFULLPATH");

				string strSectFullPath;

				if (fldDef == null || fldDef.Value == string.Empty)
					strSectFullPath = GetFieldValuestr (m_arrWhereClause != null ? m_arrWhereClause : m_arrSearch, "SECTFULLPATH");
				else
					strSectFullPath = fldDef.Value;
				return strSectFullPath;
			}
		}

		/// <summary>
		/// Returns "MODNAME" when the search array holds a MODNAME key (with any prefix stripped),
		/// and "APPNAME" otherwise. This covers the program case, where ShowModuleDialog stores the
		/// name under APPNAME. Callers must ensure m_arrSearch is not null.
		/// </summary>
		private string SubstituteModNameCol()
		{
			string strRet;
			string strModNameCol = null;

			for (int i = 0; i < ((object []) m_arrSearch).Length && strModNameCol == null; i += 2)
			{
				strRet = (string) ((object []) m_arrSearch)[i];

				int iDotPos = strRet.IndexOf ('.');
				if (iDotPos != -1)
					strRet = strRet.Substring (iDotPos + 1);

				if (strRet == "MODNAME")
					strModNameCol = strRet;
			}

			if (strModNameCol == null)
				strModNameCol = "APPNAME";
			return strModNameCol;
		}

		/// <summary>
		/// Empty when no search array was given. Otherwise it is the value stored under MODNAME or
		/// APPNAME, whichever SubstituteModNameCol picks.
		/// </summary>
		public virtual string CurrentModuleName
		{
			get
			{
				string strModName;
				if( m_arrSearch == null )
					strModName = string.Empty;
				else
					strModName = GetFieldValuestr (m_arrSearch, SubstituteModNameCol ());
				return strModName;
			}
		}

		/// <summary>
		/// Defaults to System when no module name is known. Otherwise the type is looked up through
		/// the data connection for the current system and module.
		/// </summary>
		public virtual RepModule.ModuleTypeE CurrentModuleType
		{
            get
            {
                RepModule.ModuleTypeE eModuleType = RepModule.ModuleTypeE.System;
                string strModuleName = CurrentModuleName;
                if (!string.IsNullOrEmpty(strModuleName))
                    eModuleType = RepModule.GetModuleType(m_app.DataConnection, CurrentSystemName, strModuleName);

                return eModuleType;
            }
		}

		/// <summary>
		/// Maps a rowset definition name to the factory's editor type enum. CanItemBeEdited uses it
		/// to classify the selected component.
		/// </summary>
		public override int GetEditorTypeFromRowsetDefNameI (string strRowsetName)
		{
			return (int)SCRepEditorChildFactory.GetRepEditorTypeFromRowsetName(strRowsetName);
		}
		#endregion Non-Public - Methods

		#region Public - Methods

		/// <summary>
		/// Counts the SYSTAPP rows with the given system and name. The result is true only when the
		/// count is exactly 1. A failed execute or an empty fetch leaves it false. Both values are
		/// bound as parameters.
		/// </summary>
		[SuppressMessage ("Microsoft.Security", "CA2100:ReviewSqlQueriesForSecurityVulnerabilities")]
		private static bool IsAProgram (DalteRia.Connection conn, string strSysName, string strModName)
		{
			bool bIsProg = false;
			using (SqlCommand sql = conn.SqlCommands.Open ("SELECT COUNT(*) FROM SYSTAPP WHERE APPSYSTNAME=:APPSYSTNAME AND APPNAME=:APPNAME"
				, SqlOptimization.LongRequest))
			{
				sql.SetParameterValue ("APPSYSTNAME", strSysName, FieldType.Alpha);
				sql.SetParameterValue ("APPNAME", strModName, FieldType.Alpha);
				SqlCursor cur;
				if (sql.Execute (out cur) == 0)
				{
					// The cursor is disposed only on the path where the execute succeeded and set
					// it.
					using (cur)
					{
						if (cur.Fetch () == 0)
							bIsProg = int.Parse(cur.GetColumnValue(0)) == 1;
					}
				}
			}
			return bIsProg;
		}

		/// <summary>
		/// Looks up the section that owns an item and returns empty when the system or item name is
		/// empty or no row is found. The table and column names are formatted into the SQL text
		/// taken from the Get_Item_Section atom, while the system and item values are bound as
		/// SYSNAME and ITEMNAME.
		/// </summary>
		private static string GetItemSection(DalteRia.Application app, string strSysName, string strItemName
			, string strTableName, string strColName)
		{
			string strSQL;
			string strSectName = string.Empty;

			if (strSysName != string.Empty &&
				strItemName != string.Empty)
			{
				strSQL = app.GetAtomText ("Get_Item_Section", AtomType.SQLCOMMAND);
				// Fills {0} with the table name and {1} with the column name, for example SYSTCOL
				// and COLNAME.
				strSQL = string.Format (strSQL, strTableName, strColName);
				using (SqlCommand sql = app.DataConnection.SqlCommands.Open (strSQL, SqlOptimization.OneExec))
				{
					sql.SetParameterValue ("SYSNAME", strSysName, FieldType.Alpha);
					sql.SetParameterValue ("ITEMNAME", strItemName, FieldType.Alpha);
					SqlCursor cur;
					if (sql.Execute (out cur) == 0)
					{
						using (cur)
						{
							if (cur.Fetch () == 0)
								strSectName = cur.GetColumnValue (0);
						}
					}
				}
			}
			return strSectName;
		}

		/// <summary>
		/// Associates the form's window handle with the rowset and then, depth first, with every
		/// descendant rowset. A null rowset does nothing.
		/// </summary>
		public static void AssociateFormToRowset (Form frmFormToShow, DalteRia.Rowset rsFather)
		{
			if (rsFather != null)
			{
				rsFather.AssociateFormObj (frmFormToShow.Handle);
				if (rsFather.ChildRowsets.Count > 0)
				{
					foreach (DalteRia.Rowset rs in rsFather.ChildRowsets)
					{
						AssociateFormToRowset (frmFormToShow, rs);
					}
				}
			}
		}

		/// <summary>
		/// Same as the full overload, with no item preselected.
		/// </summary>
		public static void ShowSystemDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst)
		{
			ShowSystemDialog (frmFather, repEditor, strSelectSyst, false);
		}

		/// <summary>
		/// The search array always names the system. The where clause array is null unless
		/// bSelectItem is set. The window is disposed by the using block once the modal dialog
		/// returns.
		/// </summary>
		public static void ShowSystemDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, bool bSelectItem)
		{
			frmSingleRepEditor frmS;
			String [] arrValues	= new String [] {"APPSYSTNAME", strSelectSyst};
			String [] arrValueSel = null;

			if (bSelectItem)
				arrValueSel = arrValues;

			// The first array is passed as the where clause and the second as the search values.
			frmS = new frmSingleRepEditor (repEditor, "LISTVIEWSYST", arrValueSel, arrValues);
			using (frmS)
			{
				frmS.ShowDialog (frmFather);
			}
			frmS = null;
		}

		public static void ShowSectionDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst, string strSelectSect)
		{
			ShowSectionDialog (frmFather, repEditor, strSelectSyst, strSelectSect, false);
		}

		/// <summary>
		/// Without bSelectItem, the where clause narrows only to the system, while the search still
		/// names the section.
		/// </summary>
		public static void ShowSectionDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, bool bSelectItem)
		{
			frmSingleRepEditor frmS;
			String [] arrValues	= new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect};
			String [] arrValueSel = bSelectItem ? arrValues : new String [] {"APPSYSTNAME", strSelectSyst};

			frmS = new frmSingleRepEditor (repEditor, "LISTVIEWSECT", arrValueSel, arrValues);
			using (frmS)
			{
				frmS.ShowDialog (frmFather);
			}
            frmS = null;
		}

		public static void ShowColumnDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectCol)
		{
			ShowColumnDialog (frmFather, repEditor, strSelectSyst, strSelectSect, strSelectCol, false, false);
		}

		/// <summary>
		/// When a column name is given, the caller's section is replaced by the section found in
		/// SYSTCOL for that column. That section is empty when the system is empty or no row
		/// matches.
		/// </summary>
		public static void ShowColumnDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectCol, bool bSelectItem,  bool bModal)
		{
			if (strSelectCol != string.Empty && strSelectCol != null)
				strSelectSect = GetItemSection (repEditor.Application, strSelectSyst, strSelectCol, "SYSTCOL", "COLNAME");

			frmSingleRepEditor frmS;
			String [] arrValues	= new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "COLNAME", strSelectCol};
			String [] arrValueSel = bSelectItem ? arrValues : new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect};

			frmS = new frmSingleRepEditor (repEditor, "LISTVIEWCOL", arrValueSel, arrValues);
			using (frmS)
			{
                frmS.ShowDialog (frmFather);
			}
			frmS = null;
		}

		public static void ShowTableDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectTbl)
		{
			ShowTableDialog(frmFather, repEditor, strSelectSyst, strSelectSect, strSelectTbl, false);
		}

		/// <summary>
		/// When a table name is given, the section is replaced by the one found in SYSTTABLE for
		/// that table.
		/// </summary>
		public static void ShowTableDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectTbl, bool bSelectItem)
		{
			if (strSelectTbl != string.Empty && strSelectTbl != null)
				strSelectSect = GetItemSection (repEditor.Application, strSelectSyst, strSelectTbl, "SYSTTABLE", "TABLENAME");

			frmSingleRepEditor frmS;
			String [] arrValues	= new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "TABLENAME", strSelectTbl};
			String [] arrValueSel = bSelectItem ? arrValues : new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect};

			frmS = new frmSingleRepEditor (repEditor, "LISTVIEWTABLE", arrValueSel, arrValues);
			using (frmS)
			{
                frmS.ShowDialog (frmFather);
			}
			frmS = null;
		}

		public static void ShowFieldDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectFld)
		{
			ShowFieldDialog (frmFather, repEditor, strSelectSyst, strSelectSect, strSelectFld, false);
		}

		/// <summary>
		/// When a field name is given, the section is replaced by the one found in SYSTQUEST for
		/// that field.
		/// </summary>
		public static void ShowFieldDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectFld, bool bSelectItem)
		{
			if (strSelectFld != string.Empty && strSelectFld != null)
				strSelectSect = GetItemSection (repEditor.Application, strSelectSyst, strSelectFld, "SYSTQUEST", "QUNAME");

			frmSingleRepEditor frmS;
			String [] arrValues	= new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "QUNAME", strSelectFld};
			String [] arrValueSel = bSelectItem ? arrValues : new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect};

			frmS = new frmSingleRepEditor (repEditor, "LISTVIEWFIELD", arrValueSel, arrValues);
			using (frmS)
			{
                frmS.ShowDialog (frmFather);
			}
			frmS = null;
		}

		public static void ShowModuleDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod)
		{
			ShowModuleDialog (frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, false);
		}

		/// <summary>
		/// IsAProgram decides between the two lists. A program is keyed by APPNAME and shown in
		/// LISTVIEWPRG, a module by MODNAME in LISTVIEWMOD. SetPrimaryKeyFieldV later mirrors
		/// APPNAME into MODNAME.
		/// </summary>
		public static void ShowModuleDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, bool bSelectItem)
		{
			frmSingleRepEditor frmS;
			bool bIsProg = IsAProgram (repEditor.Application.DataConnection, strSelectSyst, strSelectMod);

			String [] arrValues = bIsProg ? new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "APPNAME", strSelectMod}
				: new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod};
			String [] arrValueSel = bSelectItem ? arrValues : new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect};

			frmS = new frmSingleRepEditor (repEditor, bIsProg ? "LISTVIEWPRG" : "LISTVIEWMOD", arrValueSel, arrValues);
			using (frmS)
			{
                frmS.ShowDialog (frmFather);
			}
			frmS = null;
		}

		/// <summary>
		/// Opens with no preset arrays. The parent editor is both the source of the search method
		/// and the owner of the modal dialog.
		/// </summary>
		public static void ShowSearchMethodResults (frmBaseSBEditor repEditor, int iSearchMethodIndex
			, string strWhereClause, string strJoinClause, string strSBRowsetTreeName)
		{
			using (frmSingleRepEditor frmScRep = new frmSingleRepEditor (repEditor, iSearchMethodIndex, strWhereClause, strJoinClause
				, strSBRowsetTreeName, null, null))
			{
				frmScRep.ShowDialog (repEditor);
			}
		}

		/// <summary>
		/// The where clause always includes the language. The macro name is added only when
		/// bSelectItem is set, and the search array carries no language.
		/// </summary>
		public static void ShowMacroDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectPrg, string strMacro, string strLanguage, bool bSelectItem)
		{
			frmSingleRepEditor frmS;
			String [] arrValues = new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect
				, "APPNAME", strSelectPrg, "MACROUNIQUENAME", strMacro};
			String [] arrValueSel = bSelectItem ? new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect
				, "APPNAME", strSelectPrg, "MACROUNIQUENAME", strMacro, "LANGUE", strLanguage} 
				: new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "APPNAME", strSelectPrg
				   , "LANGUE", strLanguage};

			frmS = new frmSingleRepEditor (repEditor, "LISTVIEWMACRO", arrValueSel, arrValues);
			using (frmS)
			{
                frmS.ShowDialog (frmFather);
			}
			frmS = null;
		}

		public static void ShowHTMLFileDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strHTMLFile)
		{
			ShowHTMLFileDialog (frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strHTMLFile, false);
		}

		/// <summary>
		/// Without bSelectItem, the where clause stops at the module. The search still names the
		/// HTML file.
		/// </summary>
		public static void ShowHTMLFileDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strHTMLFile, bool bSelectItem)
		{
			frmSingleRepEditor frmS;
			String [] arrValues	= new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect
				, "MODNAME", strSelectMod, "HTMLFILENAMEUC", strHTMLFile};
			String [] arrValueSel = bSelectItem ? arrValues : new String [] {"APPSYSTNAME", strSelectSyst
				, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod};

			frmS = new frmSingleRepEditor (repEditor, "LISTVIEWHTMLFILE", arrValueSel, arrValues);
			using (frmS)
			{
                frmS.ShowDialog (frmFather);
			}
			frmS = null;
		}

		public static void ShowRowsetDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strSelectRowset)
		{
			ShowRowsetDialog (frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strSelectRowset, false);
		}

		/// <summary>
		/// RepRowset.FindRowset first overwrites the system, section and module with the values it
		/// resolves, and the arrays are then built from those values.
		/// </summary>
		public static void ShowRowsetDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strSelectRowset, bool bSelectItem)
		{
			RepRowset.FindRowset (repEditor.Application, strSelectSyst, strSelectSect, strSelectMod, strSelectRowset,
				out strSelectSyst, out strSelectSect, out strSelectMod);

			frmSingleRepEditor frmS;

			String [] arrValues	= new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect
				, "MODNAME", strSelectMod, "GRPNAME", strSelectRowset};
			String [] arrValueSel = bSelectItem ? arrValues : new String [] {"APPSYSTNAME", strSelectSyst
				, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod};

			frmS = new frmSingleRepEditor (repEditor, "LISTVIEWGROUP", arrValueSel, arrValues);
			using (frmS)
			{
                frmS.ShowDialog (frmFather);
			}
			frmS = null;
		}

		public static void ShowRowsetTreeDefDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strSelectRstd)
		{
			ShowRowsetTreeDefDialog (frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strSelectRstd, false);
		}

		/// <summary>
		/// RepRowsetTree.FindRowsetTree resolves the system, section and module before the arrays
		/// are built, just as for rowsets.
		/// </summary>
		public static void ShowRowsetTreeDefDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strSelectRstd, bool bSelectItem)
		{
			RepRowsetTree.FindRowsetTree (repEditor.Application, strSelectSyst, strSelectSect, strSelectMod, strSelectRstd
				, out strSelectSyst, out strSelectSect, out strSelectMod);

			frmSingleRepEditor frmS;

			String [] arrValues	= new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect
				, "MODNAME", strSelectMod, "CARDNAME", strSelectRstd};
			String [] arrValueSel = bSelectItem ? arrValues : new String [] {"APPSYSTNAME", strSelectSyst
				, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod};

			frmS = new frmSingleRepEditor (repEditor, "LISTVIEWCARD", arrValueSel, arrValues);
			using (frmS)
			{
                frmS.ShowDialog (frmFather);
			}
			frmS = null;
		}

		public static void ShowActionDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strSelectAct)
		{
			ShowActionDialog (frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strSelectAct, false);
		}

		/// <summary>
		/// The pair order inside the arrays does not matter for lookups here, because
		/// GetFieldValuestr searches by name.
		/// </summary>
		public static void ShowActionDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strSelectAct, bool bSelectItem)
		{
			frmSingleRepEditor frmS;

			String [] arrValues	= new String [] {"ACTIONNAME", strSelectAct, "APPSYSTNAME", strSelectSyst
				, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod};
			String [] arrValueSel = bSelectItem ? arrValues : new String [] {"APPSYSTNAME", strSelectSyst
				, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod};

			frmS = new frmSingleRepEditor (repEditor, "LISTVIEWACTION", arrValueSel, arrValues);
			using (frmS)
			{
                frmS.ShowDialog (frmFather);
			}
			frmS = null;
		}

		public static void ShowMenuItemDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strSelectMenuItem)
		{
			ShowMenuItemDialog (frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strSelectMenuItem, false);
		}

		public static void ShowMenuItemDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strSelectMenuItem, bool bSelectItem)
		{
			frmSingleRepEditor frmS;

			String [] arrValues	= new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect
				, "MODNAME", strSelectMod, "MITEMNAME", strSelectMenuItem};
			String [] arrValueSel = bSelectItem ? arrValues : new String [] {"APPSYSTNAME", strSelectSyst
				, "SECTFULLPATH", strSelectSect, "MODNAME", strSelectMod};

			frmS = new frmSingleRepEditor (repEditor, "LISTVIEWMENUITEM", arrValueSel, arrValues);
			using (frmS)
			{
                frmS.ShowDialog (frmFather);
			}
			frmS = null;
		}

		public static void ShowChainingMenuDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectOwnSyst, string strSelectChainingMenu, string strSelectMenuPos)
		{
			ShowChainingMenuDialog (frmFather, repEditor, strSelectSyst, strSelectSect, strSelectOwnSyst
				, strSelectChainingMenu, strSelectMenuPos, false);
		}

		/// <summary>
		/// The chaining list narrows by owner system unless bSelectItem adds the submenu and menu
		/// position.
		/// </summary>
		public static void ShowChainingMenuDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectOwnSyst, string strSelectChainingMenu, string strSelectMenuPos
			, bool bSelectItem)
		{
			frmSingleRepEditor frmS;

			String [] arrValues = new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect, "APPOWNSYSTNAME"
				, strSelectOwnSyst, "APPSUBSYSTNAME", strSelectChainingMenu, "MENUPOS", strSelectMenuPos};
			String [] arrValueSel = bSelectItem ? arrValues : new String [] {"APPSYSTNAME", strSelectSyst
				, "SECTFULLPATH", strSelectSect, "APPOWNSYSTNAME", strSelectOwnSyst};

			frmS = new frmSingleRepEditor (repEditor,"LISTVIEWCHAINING", arrValueSel, arrValues);
			using (frmS)
			{
                frmS.ShowDialog (frmFather);
			}
			frmS = null;
		}

		/// <summary>
		/// This overload takes the language before the blob name, but the full overload expects the
		/// blob name first, so the two values are passed in swapped order.
		/// </summary>
		public static void ShowBlobDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strLang, string strSelectBlob)
		{
			ShowBlobDialog (frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strSelectBlob, strLang, false);
		}

		public static void ShowBlobDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strSelectBlob, string strLang, bool bSelectItem)
		{
			frmSingleRepEditor frmS;
			String [] arrValues	= new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect
				, "MODNAME", strSelectMod, "BLOBNAME", strSelectBlob};
			// The where clause always carries the language. The blob name is included only when
			// bSelectItem is set.
			String [] arrValueSel = bSelectItem ? new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect
				, "MODNAME", strSelectMod, "BLOBNAME", strSelectBlob, "LANGUE", strLang} 
				: new String [] {"APPSYSTNAME", strSelectSyst, "SECTFULLPATH", strSelectSect
				   , "MODNAME", strSelectMod, "LANGUE", strLang};

			frmS = new frmSingleRepEditor (repEditor, "LISTVIEWBLOB", arrValueSel, arrValues);
			using (frmS)
			{
                frmS.ShowDialog (frmFather);
			}
			frmS = null;
		}

		public static void ShowAtomDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strAtomType, string strSelectAtomName, string strLang)
		{
			ShowAtomDialog(frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strAtomType
				, strSelectAtomName, strLang, false);
		}

		/// <summary>
		/// Maps atom types "2" to "5" onto their list views, and throws ApplicationException for
		/// any other type. The keys carry an APPSTR prefix, which GetFieldValuestr and
		/// SetPrimaryKeyFieldV strip when matching.
		/// </summary>
		public static void ShowAtomDialog(Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strAtomType, string strSelectAtomName
			, string strLang, bool bSelectItem)
		{
			String valRstdAtom;
			switch (strAtomType)
			{
				case "2": valRstdAtom = "LISTVIEWERROR"; break;
				case "3": valRstdAtom = "LISTVIEWMESSAGE"; break;
				case "4": valRstdAtom = "LISTVIEWSCRIPT"; break;
				case "5": valRstdAtom = "LISTVIEWMSCRIPT"; break;
				default: throw new ApplicationException ("Invalid type of Atom. Can't show atom !!!");
			}

			frmSingleRepEditor frmS;
			String [] arrValues	= new String [] {"APPSTR.APPSYSTNAME", strSelectSyst, "APPSTR.SECTFULLPATH", strSelectSect
				, "APPSTR.MODNAME", strSelectMod, "APPSTR.STRNAME", strSelectAtomName, "APPSTR.STRTYPE", strAtomType};
			String [] arrValueSel = bSelectItem ? new String [] {"APPSTR.APPSYSTNAME", strSelectSyst, "APPSTR.SECTFULLPATH", strSelectSect
				, "APPSTR.MODNAME", strSelectMod, "APPSTR.STRNAME", strSelectAtomName, "APPSTR.STRTYPE", strAtomType
				, "APPSTR.LANGUE", strLang}
				: new String [] {"APPSTR.APPSYSTNAME", strSelectSyst, "APPSTR.SECTFULLPATH", strSelectSect
				   , "APPSTR.MODNAME", strSelectMod, "APPSTR.STRTYPE", strAtomType, "APPSTR.LANGUE", strLang};

			frmS = new frmSingleRepEditor (repEditor, valRstdAtom, arrValueSel, arrValues);
			using (frmS)
			{
                frmS.ShowDialog (frmFather);
			}
			frmS = null;
		}

		public static void ShowSQLDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strSelectSQL)
		{
			ShowSQLDialog (frmFather, repEditor, strSelectSyst, strSelectSect, strSelectMod, strSelectSQL, false);
		}

		/// <summary>
		/// RepAtomMessage.FindAtom resolves the system, section and module of the SQL command
		/// first. STRTYPE is fixed at "1" in both arrays for this list.
		/// </summary>
		public static void ShowSQLDialog (Form frmFather, frmBaseSBEditor repEditor, string strSelectSyst
			, string strSelectSect, string strSelectMod, string strSelectSQL, bool bSelectItem)
		{
			RepAtomMessage.FindAtom (repEditor.Application, strSelectSyst, strSelectSect, strSelectMod, strSelectSQL, AtomType.SQLCOMMAND, 
				out strSelectSyst, out strSelectSect, out strSelectMod);

			frmSingleRepEditor frmS;
			String [] arrValues	= new String [] {"APPSTR.APPSYSTNAME", strSelectSyst, "APPSTR.SECTFULLPATH", strSelectSect
				, "APPSTR.MODNAME", strSelectMod, "APPSTR.STRNAME", strSelectSQL, "APPSTR.STRTYPE", "1"};
			String [] arrValueSel = bSelectItem ? arrValues : new String [] {"APPSTR.APPSYSTNAME", strSelectSyst, "APPSTR.SECTFULLPATH", strSelectSect, "APPSTR.MODNAME", strSelectMod, "APPSTR.STRTYPE", "1"};

			frmS = new frmSingleRepEditor (repEditor, "LISTVIEWSQL", arrValueSel, arrValues);
			using (frmS)
			{
                frmS.ShowDialog (frmFather);
			}
			frmS = null;
		}
		#endregion Public - Methods

		#region ListView methods
		/// <summary>
		/// Creates the nested list view editor with the VCS helper of the main form. MainForm must
		/// be a frmMain, otherwise the cast throws.
		/// </summary>
		protected override DalteRia.Framework.Window.ListViewSBEditor CreateSCListViewSBEditorP(DalteRia.Framework.Window.ITopSBEditor editorHolder, DalteRia.Toolkit.Window.ListViewRowset listView, string strRstdName, object[] arrWhereClause, object[] arrSearch)
		{
			return new SCRepListViewSBEditor (((frmMain)MainForm).VCS, editorHolder, listView, strRstdName, arrWhereClause, arrSearch);
		}
		#endregion

		/// <summary>
		/// The base sets the title first. That title is then placed into {0} of a template that
		/// depends on whether SQL design mode is on.
		/// </summary>
		public override void SetFormTextV(string strTitle)
		{
			base.SetFormTextV (strTitle);
			string strTemplate = frmMain.SQLDesignMode ? m_app.GetAtomText ("TITLE_SQLDMode", AtomType.Message)
				: m_app.GetAtomText ("TITLE_DALTERIAMode", AtomType.Message);
			Text = string.Format (strTemplate, Text);
		}

		#region Icon tooltips
		/// <summary>
		/// Only DotNetBar tooltips get the translated dock tooltip text. Any other sender is
		/// ignored.
		/// </summary>
		private void dotNetBarManagerMainToolTipShowing(object sender, EventArgs e)
		{
			DevComponents.DotNetBar.ToolTip ttip = sender as DevComponents.DotNetBar.ToolTip;

			if (ttip != null)
			{
				ttip.Text = m_app.GetAtomText ("txtDockToolTip", AtomType.Message);
			}
		}
		#endregion


		/// <summary>
		/// Adds a Rename entry with the F2 shortcut as the fourth item of the base context menu,
		/// and subscribes to Popup so its visibility is recomputed every time the menu opens.
		/// </summary>
		protected override System.Windows.Forms.ContextMenu BuildContextMenuP()
		{
			System.Windows.Forms.ContextMenu contextMenu = base.BuildContextMenuP();

			System.Windows.Forms.MenuItem menuRename
				= new System.Windows.Forms.MenuItem(
					this.ControlTextTranslator.GetItemText("ItemRename", "Text")
					, this.OnContextMenu_Rename
					, System.Windows.Forms.Shortcut.F2);
			// The name is how OnContextMenu_Popup finds this entry again.
			menuRename.Name = "ItemRename";
			contextMenu.MenuItems.Add (3, menuRename);

			contextMenu.Popup += this.OnContextMenu_Popup;

			return contextMenu;
		}

		/// <summary>
		/// Shows the Rename entry only while CanItemBeEdited allows it. If the entry is not found,
		/// nothing changes.
		/// </summary>
		private void OnContextMenu_Popup(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ContextMenu contextMenu = (System.Windows.Forms.ContextMenu)sender;
			System.Windows.Forms.MenuItem menuRename = null;
			menuRename = contextMenu.MenuItems["ItemRename"];
			if (menuRename != null)
				menuRename.Visible = this.CanItemBeEdited();
		}

		/// <summary>
		/// Starts in-place editing of the selected item. The edit then goes through
		/// ListView_BeforeLabelEdit and ListView_AfterLabelEdit.
		/// </summary>
		private void OnContextMenu_Rename(object sender, System.EventArgs e)
		{
			if(((ListViewRowset)this.ListView).SelectedIndices.Count > 0)
				((ListViewUIExt)(ListViewRowset)this.ListView).SelectedItem.BeginEdit();
		}

		/// <summary>
		/// Editing requires the current tree definition to allow updates and SaveChangeB to return
		/// true, plus a rowset definition and a selected item. The component type and the selected
		/// text then go to SCRenameHelper together with the main form's security settings. Any
		/// unmet condition returns false.
		/// </summary>
		private bool CanItemBeEdited()
		{
			frmRepEditorChild.RepEditorChildTypeE eComponentType;
            RowsetTreeDefHandlerBase pRowsetTreeDefHandler = this.m_baseSBEditor.CurrentEditor.RowsetTreeDefFramework;

			bool bCanDo = pRowsetTreeDefHandler.AllowUpdate != sdAllow.NOT_ALLOWED && pRowsetTreeDefHandler.SaveChangeB();

			if(bCanDo && (((ListViewRowset)this.ListView).RowsetDef != null) && this.ListView.SelectedItems.Count > 0)
			{
				string strTableName = ((ListViewRowset)this.ListView).RowsetDef.Name;
				eComponentType = (frmRepEditorChild.RepEditorChildTypeE)this.GetEditorTypeFromRowsetDefNameI(strTableName);
				bCanDo = SCRenameHelper.CanItemBeEdited(eComponentType, this.ListView.SelectedItems[0].Text,
					(this.MainForm as frmMain).Security);
			}
			else
				bCanDo = false;

			return bCanDo;
		}

		/// <summary>
		/// Vetoes the edit whenever CanItemBeEdited returns false, whether the edit was started
		/// from the menu or directly in the list.
		/// </summary>
		private void ListView_BeforeLabelEdit(object sender, LabelEditEventArgs e)
		{
			e.CancelEdit = this.CanItemBeEdited() == false;
		}

		/// <summary>
		/// A null label means the edit was cancelled, and nothing happens. Otherwise CancelEdit is
		/// always set, so the typed text never stays in the item by itself; the visible name comes
		/// from refreshing the selection buffer after a successful rename.
		/// </summary>
		private void ListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			bool bDone;
			string	strError = string.Empty;

			if(e.Label != null)
			{
                DalteRia.Rowset pRowsetRoot = this.m_baseSBEditor.CurrentEditor.RowsetTree.RootRowset;

				// Confirm just once
				if(SCRenameHelper.ConfirmRename(pRowsetRoot))
				{
                    DalteRia.Application pApp = pRowsetRoot.Application;

					// Compute the rename
                    ListViewRowset listviewrowset = this.ListView as ListViewRowset;
                    DalteRia.Rowset rowsetRenamedComponent = listviewrowset.Rowset;
					// The old name is the item's current text and the new name is the edited
					// label. System and section come from the current values. strError receives a
					// message when the rename fails.
					bDone = SCRenameHelper.RenameComponent((this.MainForm as frmMain).Security
						, pRowsetRoot, listviewrowset.Items[e.Item].Text, e.Label
						, rowsetRenamedComponent
						, this.CurrentSystemName, this.CurrentSectFullPath, ref strError);

					if(!bDone)
					{
						// A failed rename with an empty error message shows nothing.
						if (!string.IsNullOrEmpty (strError))
							MessageBox.Show(this.ParentForm, strError, pApp.GetAtomText ("txtPrgTitle", AtomType.Message));
					}
					else
					{
                        frmRepEditorChild childEditor = this.m_baseSBEditor.CurrentEditor as frmRepEditorChild;
						if (childEditor != null)
						{
							// Commits when ModChgLastModifDateB succeeds and rolls back otherwise.
							// When the current editor is not a frmRepEditorChild, neither happens.
							if (childEditor.ModChgLastModifDateB ())
								pApp.DataConnection.Commit ();
							else
								pApp.DataConnection.Rollback ();
						}

						// Refresh the SectionBrowser
						listviewrowset.RefreshItemInSelectionBuffer(rowsetRenamedComponent);
					}
				}
				e.CancelEdit = true;
			}
		}

		/// <summary>
		/// Bound to the HelpAbout command in InitMenu.
		/// </summary>
		public virtual void CmdHelpAboutClick()
		{
			SCUtil.ShowAboutBox (this, m_app);
		}

		/// <summary>
		/// Before any child editor exists, the search methods come from this window's own tree
		/// definition. After that, the base decides.
		/// </summary>
		public override DalteRia.RowsetTreeDef GetSearchMethodsRowsetTreeDef()
		{
			DalteRia.RowsetTreeDef rsTreeDef;
			if (m_baseSBEditor.CurrentEditor == null)
				rsTreeDef = this.Application.RowsetTreeDefs[this.m_strSBRowsetTreeDefName];
			else
				rsTreeDef = base.GetSearchMethodsRowsetTreeDef();
			return rsTreeDef;
		}

		/// <summary>
		/// Macro manipulation is turned off for this window.
		/// </summary>
		protected override bool IsMacroManipulationAllowed()
		{
			return false;
		}
        /// <summary>
        /// Rows whose tree is marked VCS-deleted stay in the selection buffer, where they show the
        /// deleted mask. All other rows are removed by the base.
        /// </summary>
        public override void DeleteItemFromSelectionBuffer(bool bReselect)
		{
			DalteRia.RowsetTree rsTree = m_baseSBEditor.CurrentEditor.RowsetTree;
			if (!(rsTree is VCSUtil.IVCSSupport ) || !((VCSUtil.IVCSSupport)rsTree).IsVCSDeleted)
				base.DeleteItemFromSelectionBuffer(bReselect);
		}

		/// <summary>
		/// The SYSTMENULIST node gets a chaining filter in the direct search dialog. Any other node
		/// uses the plain dialog. The base is not called in either case.
		/// </summary>
		public override bool CallDirectSearchDialog(RowsetTreeDefNode node,FieldDef fldDef,string strSearchVal,DalteRia.Toolkit.Window.ControlTextTranslator trans, DalteRia.Toolkit.Window.UIConfigurationHelper configHelper,out string strJoinClause,out string strWhereClause)
		{
			bool retVal;
			if(node.Name=="SYSTMENULIST")
			{
				SBFilterChaining filter = new SBFilterChaining();
				retVal=DalteRia.Framework.Window.frmSBDirectSearch.Show(node,fldDef,filter,strSearchVal,trans,out strJoinClause,out strWhereClause);
			}
			else
				retVal=DalteRia.Framework.Window.frmSBDirectSearch.Show(node,fldDef,strSearchVal,trans,out strJoinClause,out strWhereClause);

			return retVal;
		}

		/// <summary>
		/// Same split as CallDirectSearchDialog, but without a dialog. Nodes other than
		/// SYSTMENULIST fall back to the base.
		/// </summary>
		public override void CallDirectSearch(RowsetTreeDefNode node,FieldDef fldDef,string strSearchVal,out string strJoinClause,out string strWhereClause)
		{
			if(node.Name=="SYSTMENULIST")
			{
				SBFilterChaining filter = new SBFilterChaining();
				DalteRia.Framework.Window.frmSBDirectSearch.GetSimpleSearchClauses(node,fldDef,filter,strSearchVal,out strJoinClause,out strWhereClause);
			}
			else
				base.CallDirectSearch(node, fldDef, strSearchVal,out strJoinClause, out strWhereClause);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer setup. It loads the image lists from resources, sizes the dock sites and hooks
		/// the toolbar tooltip event.
		/// </summary>
		private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container ();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (frmSingleRepEditor));
			this.imageListLV16x16 = new System.Windows.Forms.ImageList(this.components);
			this.imageListMask = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList16x16
			// 
			this.imageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject ("imageList16x16.ImageStream")));
			this.imageList16x16.Images.SetKeyName(0, "");
			this.imageList16x16.Images.SetKeyName(1, "UDA16x16.bmp");
			this.imageList16x16.Images.SetKeyName(2, "");
			this.imageList16x16.Images.SetKeyName(3, "");
			this.imageList16x16.Images.SetKeyName(4, "");
			this.imageList16x16.Images.SetKeyName(5, "");
			this.imageList16x16.Images.SetKeyName(6, "");
			this.imageList16x16.Images.SetKeyName(7, "");
			this.imageList16x16.Images.SetKeyName(8, "");
			this.imageList16x16.Images.SetKeyName(9, "");
			this.imageList16x16.Images.SetKeyName(10, "");
			this.imageList16x16.Images.SetKeyName(11, "");
			this.imageList16x16.Images.SetKeyName(12, "");
			this.imageList16x16.Images.SetKeyName(13, "");
			this.imageList16x16.Images.SetKeyName(14, "");
			this.imageList16x16.Images.SetKeyName(15, "");
			this.imageList16x16.Images.SetKeyName(16, "");
			this.imageList16x16.Images.SetKeyName(17, "");
			this.imageList16x16.Images.SetKeyName(18, "undo.png");
			this.imageList16x16.Images.SetKeyName(19, "");
			this.imageList16x16.Images.SetKeyName(20, "");
			this.imageList16x16.Images.SetKeyName(21, "");
			this.imageList16x16.Images.SetKeyName(22, "");
			this.imageList16x16.Images.SetKeyName(23, "");
			this.imageList16x16.Images.SetKeyName(24, "");
			this.imageList16x16.Images.SetKeyName(25, "");
			this.imageList16x16.Images.SetKeyName(26, "");
			this.imageList16x16.Images.SetKeyName(27, "");
			this.imageList16x16.Images.SetKeyName(28, "");
			this.imageList16x16.Images.SetKeyName(29, "");
			this.imageList16x16.Images.SetKeyName(30, "");
			this.imageList16x16.Images.SetKeyName(31, "");
			this.imageList16x16.Images.SetKeyName(32, "");
			this.imageList16x16.Images.SetKeyName(33, "");
			this.imageList16x16.Images.SetKeyName(34, "");
			this.imageList16x16.Images.SetKeyName(35, "");
			this.imageList16x16.Images.SetKeyName(36, "");
			this.imageList16x16.Images.SetKeyName(37, "");
			this.imageList16x16.Images.SetKeyName(38, "");
			this.imageList16x16.Images.SetKeyName(39, "");
			this.imageList16x16.Images.SetKeyName(40, "");
			this.imageList16x16.Images.SetKeyName(41, "");
			this.imageList16x16.Images.SetKeyName(42, "");
			this.imageList16x16.Images.SetKeyName(43, "");
			this.imageList16x16.Images.SetKeyName(44, "delete2.png");
			this.imageList16x16.Images.SetKeyName(45, "");
			this.imageList16x16.Images.SetKeyName(46, "Find");
			this.imageList16x16.Images.SetKeyName(47, "FindDisabled");
			this.imageList16x16.Images.SetKeyName(48, "printer3.png");
			this.imageList16x16.Images.SetKeyName(49, "");
			this.imageList16x16.Images.SetKeyName(50, "");
			this.imageList16x16.Images.SetKeyName(51, "Protec16x16.bmp");
			this.imageList16x16.Images.SetKeyName(52, "Protec16x16Disabled.bmp");
			this.imageList16x16.Images.SetKeyName(53, "magic-wand2.png");
			this.imageList16x16.Images.SetKeyName(54, "preferences.png");
			// 
			// imageList32X32
			// 
			this.imageList32X32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject ("imageList32X32.ImageStream")));
			this.imageList32X32.Images.SetKeyName(0, "");
			this.imageList32X32.Images.SetKeyName(1, "component_edit.png");
			this.imageList32X32.Images.SetKeyName(2, "");
			this.imageList32X32.Images.SetKeyName(3, "");
			this.imageList32X32.Images.SetKeyName(4, "");
			this.imageList32X32.Images.SetKeyName(5, "");
			this.imageList32X32.Images.SetKeyName(6, "");
			this.imageList32X32.Images.SetKeyName(7, "");
			this.imageList32X32.Images.SetKeyName(8, "");
			this.imageList32X32.Images.SetKeyName(9, "");
			this.imageList32X32.Images.SetKeyName(10, "");
			this.imageList32X32.Images.SetKeyName(11, "");
			this.imageList32X32.Images.SetKeyName(12, "");
			this.imageList32X32.Images.SetKeyName(13, "");
			this.imageList32X32.Images.SetKeyName(14, "");
			this.imageList32X32.Images.SetKeyName(15, "");
			this.imageList32X32.Images.SetKeyName(16, "");
			this.imageList32X32.Images.SetKeyName(17, "");
			this.imageList32X32.Images.SetKeyName(18, "undo.png");
			this.imageList32X32.Images.SetKeyName(19, "");
			this.imageList32X32.Images.SetKeyName(20, "");
			this.imageList32X32.Images.SetKeyName(21, "");
			this.imageList32X32.Images.SetKeyName(22, "");
			this.imageList32X32.Images.SetKeyName(23, "");
			this.imageList32X32.Images.SetKeyName(24, "");
			this.imageList32X32.Images.SetKeyName(25, "");
			this.imageList32X32.Images.SetKeyName(26, "");
			this.imageList32X32.Images.SetKeyName(27, "");
			this.imageList32X32.Images.SetKeyName(28, "");
			this.imageList32X32.Images.SetKeyName(29, "");
			this.imageList32X32.Images.SetKeyName(30, "");
			this.imageList32X32.Images.SetKeyName(31, "");
			this.imageList32X32.Images.SetKeyName(32, "");
			this.imageList32X32.Images.SetKeyName(33, "");
			this.imageList32X32.Images.SetKeyName(34, "");
			this.imageList32X32.Images.SetKeyName(35, "");
			this.imageList32X32.Images.SetKeyName(36, "");
			this.imageList32X32.Images.SetKeyName(37, "");
			this.imageList32X32.Images.SetKeyName(38, "");
			this.imageList32X32.Images.SetKeyName(39, "");
			this.imageList32X32.Images.SetKeyName(40, "");
			this.imageList32X32.Images.SetKeyName(41, "");
			this.imageList32X32.Images.SetKeyName(42, "");
			this.imageList32X32.Images.SetKeyName(43, "");
			this.imageList32X32.Images.SetKeyName(44, "delete2.png");
			this.imageList32X32.Images.SetKeyName(45, "");
			this.imageList32X32.Images.SetKeyName(46, "Find");
			this.imageList32X32.Images.SetKeyName(47, "FindDisabled");
			this.imageList32X32.Images.SetKeyName(48, "printer3.png");
			this.imageList32X32.Images.SetKeyName(49, "gear.png");
			this.imageList32X32.Images.SetKeyName(50, "gears.png");
			this.imageList32X32.Images.SetKeyName(51, "lock.png");
			this.imageList32X32.Images.SetKeyName(52, "Protec32x32Disabled.bmp");
			this.imageList32X32.Images.SetKeyName(53, "magic-wand2.png");
			this.imageList32X32.Images.SetKeyName(54, "preferences.png");
			this.imageList32X32.Images.SetKeyName(55, "check2.png");
			this.imageList32X32.Images.SetKeyName(56, "signpost.png");
			this.imageList32X32.Images.SetKeyName(57, "replace2.png");
			this.imageList32X32.Images.SetKeyName(58, "exchange.png");
			this.imageList32X32.Images.SetKeyName(59, "flashlight.png");
			this.imageList32X32.Images.SetKeyName(60, "data_table.png");
			this.imageList32X32.Images.SetKeyName(61, "pasteField.png");
			this.imageList32X32.Images.SetKeyName(62, "pasteFieldDisabled.png");
			this.imageList32X32.Images.SetKeyName(63, "safe.png");
			this.imageList32X32.Images.SetKeyName(64, "safe_disabled.png");
			// Provides the translated tooltip text through dotNetBarManagerMainToolTipShowing.
			this.dotNetBarManagerMain.ToolTipShowing += new System.EventHandler(this.dotNetBarManagerMainToolTipShowing);
			// 
			// barLeftDockSite
			// 
			this.barLeftDockSite.Size = new System.Drawing.Size(0, 505);
			// 
			// barRightDockSite
			// 
			this.barRightDockSite.Location = new System.Drawing.Point(856, 53);
			this.barRightDockSite.Size = new System.Drawing.Size(0, 337);
			// 
			// barTopDockSite
			// 
			this.barTopDockSite.Size = new System.Drawing.Size(856, 53);
			// 
			// barBottomDockSite
			// 
			this.barBottomDockSite.Location = new System.Drawing.Point(0, 390);
			this.barBottomDockSite.Size = new System.Drawing.Size(856, 168);
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(0, 53);
			this.panel1.Size = new System.Drawing.Size(856, 337);
			// 
			// imageListLV16x16
			// 
			this.imageListLV16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject ("imageListLV16x16.ImageStream")));
			this.imageListLV16x16.TransparentColor = System.Drawing.Color.Transparent;
			// These keys equal the rowset tree definition names, so ListView_SetItemInfo can pick
			// an image by name.
			this.imageListLV16x16.Images.SetKeyName(0, "LISTVIEWSYST");
			this.imageListLV16x16.Images.SetKeyName(1, "LISTVIEWSECT");
			this.imageListLV16x16.Images.SetKeyName(2, "LISTVIEWPRG");
			this.imageListLV16x16.Images.SetKeyName(3, "LISTVIEWMOD");
			this.imageListLV16x16.Images.SetKeyName(4, "LISTVIEWCOL");
			this.imageListLV16x16.Images.SetKeyName(5, "LISTVIEWTABLE");
			this.imageListLV16x16.Images.SetKeyName(6, "LISTVIEWFIELD");
			this.imageListLV16x16.Images.SetKeyName(7, "LISTVIEWGROUP");
			this.imageListLV16x16.Images.SetKeyName(8, "LISTVIEWFORM");
			this.imageListLV16x16.Images.SetKeyName(9, "LISTVIEWCARD");
			this.imageListLV16x16.Images.SetKeyName(10, "LISTVIEWSQL");
			this.imageListLV16x16.Images.SetKeyName(11, "LISTVIEWMESSAGE");
			this.imageListLV16x16.Images.SetKeyName(12, "LISTVIEWERROR");
			this.imageListLV16x16.Images.SetKeyName(13, "LISTVIEWHTMLFILE");
			this.imageListLV16x16.Images.SetKeyName(14, "LISTVIEWSCRIPT");
			this.imageListLV16x16.Images.SetKeyName(15, "LISTVIEWMSCRIPT");
			this.imageListLV16x16.Images.SetKeyName(16, "LISTVIEWBLOB");
			this.imageListLV16x16.Images.SetKeyName(17, "LISTVIEWACTION");
			this.imageListLV16x16.Images.SetKeyName(18, "LISTVIEWMENUITEM");
			this.imageListLV16x16.Images.SetKeyName(19, "LISTVIEWCHAINING");
			this.imageListLV16x16.Images.SetKeyName(20, "LISTVIEWMACRO");
			// 
			// imageListMask
			// 
			this.imageListMask.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject ("imageListMask.ImageStream")));
			this.imageListMask.TransparentColor = System.Drawing.Color.Transparent;
			// The key that BuildVCSDeletedCompPictures reads when building the masked row images.
			this.imageListMask.Images.SetKeyName(0, "DeletedMask");
			// 
			// frmSingleRepEditor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(856, 582);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject ("$this.Icon")));
			// The window cannot be resized below this size.
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "frmSingleRepEditor";
			// Placeholder caption. SetFormTextV replaces it with the mode-specific title.
			this.Text = " ";
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.ResumeLayout(false);

		}
	
		#endregion
	}
}
