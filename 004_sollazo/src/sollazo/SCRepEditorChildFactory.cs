/*
 * Creates the child editor form that matches an integer editor type and maps rowset names to
 * integer type codes. The constructor stores the application, parent editor and selection buffer
 * UI, and creates one frmUserDefAttr. CreateEditor passes all four, plus the caller's rowset, to
 * each child form it builds. Dispose releases that shared form, so any editor created afterwards
 * receives null in its place. GetRepEditorTypeFromRowsetName is static and uses none of this
 * state.
 */
using System;
using System.Windows.Forms;

using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window;
using DalteRia.UDA;

namespace sollazo
{
    /// <summary>
    /// Holds the objects every child editor is built with, so callers only supply the rowset and
    /// type code for each editor.
    /// </summary>
    public class SCRepEditorChildFactory : ISBChildEditorFactory, IDisposable
    {
        // Attribute
        private DalteRia.Application m_app;
        /// <summary>
        /// Parent editor form passed to each child, set once in the constructor.
        /// </summary>
        private frmBaseSBEditor m_repEditor;
        /// <summary>
        /// Selection buffer UI handed unchanged to each child editor.
        /// </summary>
        private ISelectionBufferUI m_selectionBufferUI;
        /// <summary>
        /// Single instance shared by every editor this factory creates; this class owns it and
        /// releases it in Dispose.
        /// </summary>
        private frmUserDefAttr m_frmUserDefAttr;

        // Constructors
        public SCRepEditorChildFactory(DalteRia.Application app, frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI)
        {
            m_app = app;
            m_repEditor = repEditor;
            m_selectionBufferUI = selectionBufferUI;
            // Created once here rather than per editor, so all children built by this factory
            // share the same form.
            m_frmUserDefAttr = new frmUserDefAttr(app);
        }

        // IDisposable implementation
        public void Dispose()
        {
            // The null check lets Dispose be called more than once; after the first call it does
            // nothing.
            if (m_frmUserDefAttr != null)
            {
                m_frmUserDefAttr.Dispose();
                // Cleared so a second Dispose skips it; CreateEditor after this point passes null
                // to new editors.
                m_frmUserDefAttr = null;
            }
        }

        // Operations
        public virtual frmSBChildEditor CreateEditor(DalteRia.Rowset rsSelectionBuffer, int iEditorType)
        {
            frmRepEditorChild result = null;
            // The int is cast straight to the enum, so a value matching no case below leaves
            // result null and throws nothing.
            switch ((frmRepEditorChild.RepEditorChildTypeE)iEditorType)
            {
                case frmRepEditorChild.RepEditorChildTypeE.RE_BLOB:
                    result = new frmRepEditorChildBlob(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_COLUMN:
                    result = new frmRepEditorChildColumn(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_ERROR:
                    // Error and message editors share the frmRepEditorChildMessage class and are
                    // told apart only by the type argument passed last.
                    result = new frmRepEditorChildMessage(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer, frmRepEditorChild.RepEditorChildTypeE.RE_ERROR);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_FIELD:
                    result = new frmRepEditorChildField(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_MACRO:
                    result = new frmRepEditorChildMacro(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE:
                    result = new frmRepEditorChildMessage(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer, frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_MODULE:
                    result = new frmRepEditorChildModule(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_PROGRAM:
                    result = new frmRepEditorChildProgram(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_SECTION:
                    result = new frmRepEditorChildSection(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_SYSTEM:
                    result = new frmRepEditorChildSystem(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_TABLE:
                    result = new frmRepEditorChildTable(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_SQL:
                    // Like the message, metascript and script cases, this one also passes its own
                    // type value to the constructor.
                    result = new frmRepEditorChildSqlCommand(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer, frmRepEditorChild.RepEditorChildTypeE.RE_SQL);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSET:
                    result = new frmRepEditorChildRowset(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSETTREE:
                    result = new frmRepEditorChildRowsetTree(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_ACTION:
                    result = new frmRepEditorChildAction(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_CHAINING:
                    result = new frmRepEditorChildChaining(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_HTMLFILE:
                    result = new frmRepEditorChildHTMLFile(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_FORM:
                    result = new frmRepEditorChildForm(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_MENUITEM:
                    result = new frmRepEditorChildMenuItems(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_METASCRIPT:
                    result = new frmRepEditorChildMScript(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer, frmRepEditorChild.RepEditorChildTypeE.RE_METASCRIPT);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_SCRIPT:
                    result = new frmRepEditorChildScript(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer, frmRepEditorChild.RepEditorChildTypeE.RE_SCRIPT);
                    break;
            }
            // Returns null when iEditorType matched no case, so callers must check before showing
            // the form.
            return result;
        }

        /// <summary>
        /// Static and stateless; it needs no factory instance and touches none of the fields above.
        /// </summary>
        public static int GetRepEditorTypeFromRowsetName(string strRowsetName)
        {
            int result = 0;
            // The match is exact and case-sensitive, so "treeprg" falls through to the default and
            // returns -1.
            switch (strRowsetName)
            {
                // Tree and list-view names for the same kind share a code: "TREESYS" and
                // "LISTVIEWSYST" both return 0.
                case "TREESYS":
                case "LISTVIEWSYST":
                    result = 0;
                    break;
                case "TREESECT":
                case "LISTVIEWSECT":
                    result = 1;
                    break;
                // For example, both "TREEPRG" and "LISTVIEWPRG" return 5.
                case "TREEPRG":
                case "LISTVIEWPRG":
                    result = 5;
                    break;
                case "TREEMOD":
                case "LISTVIEWMOD":
                    result = 6;
                    break;
                // From here on, each name is list-view only; no tree name maps to these codes.
                case "LISTVIEWCOL":
                    result = 2;
                    break;
                case "LISTVIEWTABLE":
                    result = 3;
                    break;
                case "LISTVIEWFIELD":
                    result = 4;
                    break;
                case "LISTVIEWGROUP":
                    result = 7;
                    break;
                case "LISTVIEWCARD":
                    result = 9;
                    break;
                case "LISTVIEWHTMLFILE":
                    result = 10;
                    break;
                case "LISTVIEWSQL":
                    result = 11;
                    break;
                case "LISTVIEWSCRIPT":
                    result = 15;
                    break;
                case "LISTVIEWMSCRIPT":
                    result = 16;
                    break;
                case "LISTVIEWMESSAGE":
                    result = 12;
                    break;
                case "LISTVIEWERROR":
                    result = 13;
                    break;
                case "LISTVIEWFORM":
                    result = 8;
                    break;
                case "LISTVIEWACTION":
                    result = 18;
                    break;
                case "LISTVIEWMENUITEM":
                    result = 19;
                    break;
                case "LISTVIEWBLOB":
                    result = 17;
                    break;
                case "LISTVIEWCHAINING":
                    result = 20;
                    break;
                case "LISTVIEWMACRO":
                    result = 21;
                    break;
                // Any unlisted name, and also null, reaches this branch because a string switch
                // matches null to no case.
                default:
                    result = -1;
                    break;
            }
            // Returns -1 for unknown names, otherwise one of the codes listed above.
            return result;
        }
    }
}
