/*
 * Builds the child editor forms of a repository editor and maps rowset names to editor type codes.
 * The constructor creates one user-defined-attribute form, and every editor built by CreateEditor
 * receives it, so all children share it while the factory owns it until Dispose. Callers can turn
 * a rowset name into an int code with the static GetRepEditorTypeFromRowsetName and pass that code
 * to CreateEditor, which builds the matching form over the selection buffer rowset. Codes that
 * have no case in CreateEditor produce null, including -1 from an unknown name, so callers must
 * check the result.
 */
using System;
using DalteRia;
using DalteRia.UDA;
using DalteRia.SB;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window;

namespace misavia
{
    public class SCRepEditorChildFactory : ISBChildEditorFactory, IDisposable
    {
        /// <summary>
        /// The application, parent editor form and selection buffer UI are stored only to be handed
        /// on, unchanged, to each editor built in CreateEditor.
        /// </summary>
        private Application m_app;
        private frmBaseSBEditor m_repEditor;
        private ISelectionBufferUI m_selectionBufferUI;
        /// <summary>
        /// Created once in the constructor and handed to every child editor, so they all work on
        /// the same attribute form; after Dispose sets it to null, CreateEditor would pass null to
        /// any new editor.
        /// </summary>
        private frmUserDefAttr m_frmUserDefAttr = null;

        public SCRepEditorChildFactory(Application app, frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI)
        {
            m_app = app;
            m_repEditor = repEditor;
            m_selectionBufferUI = selectionBufferUI;
            // Created here rather than per editor, so only one attribute form exists for the
            // lifetime of the factory.
            m_frmUserDefAttr = new frmUserDefAttr(app);
        }

        public void Dispose()
        {
            // The null check and the reset below make a second call to Dispose do nothing.
            if (m_frmUserDefAttr != null)
            {
                m_frmUserDefAttr.Dispose();
                m_frmUserDefAttr = null;
            }            
        }

        /// <summary>
        /// Casts the int code to the child type enum and builds the matching form, passing the same
        /// application, parent editor, selection buffer UI and shared attribute form to each one.
        /// Any code without a case, such as -1 or the group code from the name lookup, leaves
        /// editor null, and null is returned.
        /// </summary>
        public virtual frmSBChildEditor CreateEditor(DalteRia.Rowset rsSelectionBuffer, int iEditorType)
        {
            frmRepEditorChild editor = null;

            // The cast accepts any int; a value outside the enum simply matches no case.
            switch ((frmRepEditorChild.RepEditorChildTypeE) iEditorType)
            {
                case frmRepEditorChild.RepEditorChildTypeE.RE_SYSTEM:
                    editor = new frmRepEditorChildSystem(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_SECTION:
                    editor = new frmRepEditorChildSection(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_COLUMN:
                    editor = new frmRepEditorChildColumn(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_TABLE:
                    editor = new frmRepEditorChildTable(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_FIELD:
                    editor = new frmRepEditorChildField(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_PROGRAM:
                    editor = new frmRepEditorChildProgram(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_MODULE:
                    editor = new frmRepEditorChildModule(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_HTMLFILE:
                    editor = new frmRepEditorChildHTMLFile(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                // Message and error entries share one form class, and the explicit type argument
                // tells it which of the two it is editing.
                case frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE:
                    editor = new frmRepEditorChildMessage(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer, frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_ERROR:
                    editor = new frmRepEditorChildMessage(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer, frmRepEditorChild.RepEditorChildTypeE.RE_ERROR);
                    break;
                // The SQL, script and metascript forms also receive their type explicitly, unlike
                // most of the other forms.
                case frmRepEditorChild.RepEditorChildTypeE.RE_SQL:
                    editor = new frmRepEditorChildSqlCommand(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer, frmRepEditorChild.RepEditorChildTypeE.RE_SQL);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSET:
                    editor = new frmRepEditorChildRowset(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_FORM:
                    editor = new frmRepEditorChildForm(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                // No rowset name maps to this code in GetRepEditorTypeFromRowsetName, so it is
                // reached only when a caller passes the code directly.
                case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSETTREE:
                    editor = new frmRepEditorChildRowsetTree(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_SCRIPT:
                    editor = new frmRepEditorChildScript(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer, frmRepEditorChild.RepEditorChildTypeE.RE_SCRIPT);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_METASCRIPT:
                    editor = new frmRepEditorChildMScript(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer, frmRepEditorChild.RepEditorChildTypeE.RE_METASCRIPT);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_BLOB:
                    editor = new frmRepEditorChildBlob(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_ACTION:
                    editor = new frmRepEditorChildAction(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_MENUITEM:
                    editor = new frmRepEditorChildMenuItems(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;           
                case frmRepEditorChild.RepEditorChildTypeE.RE_CHAINING:
                    editor = new frmRepEditorChildChaining(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_MACRO:
                    editor = new frmRepEditorChildMacro(m_app, m_repEditor, m_selectionBufferUI, m_frmUserDefAttr, rsSelectionBuffer);
                    break;
            }

            return editor;
        }

        /// <summary>
        /// Maps a rowset name to an editor type code by exact, case-sensitive string match. For
        /// example, "TREEMOD" and "LISTVIEWMOD" both give the RE_MODULE code, while "listviewmod"
        /// or a null name falls to default and gives -1.
        /// </summary>
        static public int GetRepEditorTypeFromRowsetName(string strRowsetName)
        {
            // This zero is never returned, because every path through the switch assigns a value.
            int iEditorType = 0;

            switch (strRowsetName)
            {
                // System, section, program and module each have both a tree name and a list view
                // name, so each pair shares one code; the remaining types have only a list view
                // name.
                case "TREESYS":
                case "LISTVIEWSYST":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_SYSTEM;
                    break;
                case "TREESECT":
                case "LISTVIEWSECT":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_SECTION;
                    break;
                case "TREEPRG":
                case "LISTVIEWPRG":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_PROGRAM;
                    break;
                case "TREEMOD":
                case "LISTVIEWMOD":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_MODULE;
                    break;
                case "LISTVIEWCOL":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_COLUMN;
                    break;
                case "LISTVIEWTABLE":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_TABLE;
                    break;
                case "LISTVIEWFIELD":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_FIELD;
                    break;
                // CreateEditor has no case for the group code, so passing it there returns null.
                case "LISTVIEWGROUP":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_GROUP;
                    break;
                // The card list view maps to the rowset editor type.
                case "LISTVIEWCARD":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_ROWSET;
                    break;
                case "LISTVIEWHTMLFILE":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_HTMLFILE;
                    break;
                case "LISTVIEWSQL":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_SQL;
                    break;
                case "LISTVIEWSCRIPT":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_SCRIPT;
                    break;
                case "LISTVIEWMSCRIPT":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_METASCRIPT;
                    break;
                case "LISTVIEWMESSAGE":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE;
                    break;
                case "LISTVIEWERROR":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_ERROR;
                    break;
                case "LISTVIEWFORM":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_FORM;
                    break;
                case "LISTVIEWACTION":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_ACTION;
                    break;
                case "LISTVIEWMENUITEM":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_MENUITEM;
                    break;
                case "LISTVIEWBLOB":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_BLOB;
                    break;
                case "LISTVIEWCHAINING":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_CHAINING;
                    break;
                case "LISTVIEWMACRO":
                    iEditorType = (int) frmRepEditorChild.RepEditorChildTypeE.RE_MACRO;
                    break;
                // -1 marks an unrecognised name, and CreateEditor returns null for it.
                default:
                    iEditorType = -1;
                    break;
            }

            return iEditorType;
        }
    }
}
