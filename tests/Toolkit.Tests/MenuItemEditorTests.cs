/*
 * Drives the menu item editor end to end against a logged-in repository. Each test registers the
 * typed rowsets, writes menu items through a rowset tree and opens a list editor window on the
 * LISTVIEWMENUITEM list. It then checks the bound controls, the window's commands and the rows
 * read back with plain SQL. The window's private selection buffer is reached by reflection, and
 * modal dialogs are answered from Application.Idle. A dialog's answer must be armed before the
 * command that shows it, because that command's modal loop holds the test thread until the dialog
 * is closed.
 */
using System;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Tests;
using DalteRia.Toolkit.Window.Ext;
using sollazo;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// The studio's menu item editor opened in a list editor window on a repository made from the
    /// shipped files: the item of the list shows in the bound controls, an edit goes back to the
    /// database through the window's save command.
    /// </summary>
    public class MenuItemEditorTests
    {
        /// <summary>The studio's main window on a logged-in application (the window the editors belong to).</summary>
        private static frmMain NewMain(DalteRia.Application app)
        {
            // The three flags go in by ref; their values after the constructor are not read here.
            bool bRep = true, bProtec = false, bUDA = false;
            return new frmMain(app, false, ref bRep, ref bProtec, ref bUDA, false, false);
        }

        /// <summary>The child editor the window shows (its selection buffer's current editor).</summary>
        private static frmSBChildEditor Child(frmBaseSBEditor editor)
        {
            // SBEditor is a non-public instance property, so it is read by reflection. If it is
            // renamed, GetProperty returns null and the call throws NullReferenceException.
            object sb = typeof(frmBaseSBEditor).GetProperty("SBEditor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor, null);
            // The cast throws InvalidCastException if the window's buffer is not a list view
            // buffer.
            return ((ListViewSBEditor)sb).CurrentEditor;
        }

        /// <summary>Answers a modal dialog of type T the first time the window loop finds it shown (a user at the keyboard).</summary>
        private static void AnswerWhenShown<T>(Action<T> answer) where T : Form
        {
            // Declared as null first so the lambda can name itself when it unsubscribes.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                {
                    T dialog = form as T;
                    // Forms of type T that exist but are not yet shown modally are skipped. With T
                    // = Form, the first visible modal form of any type is answered.
                    if (dialog != null && dialog.Visible && dialog.Modal)
                    {
                        // Unsubscribing before the answer makes the handler act once, even if the
                        // answer pumps messages and Idle is raised again.
                        System.Windows.Forms.Application.Idle -= idle;
                        answer(dialog);
                        return;
                    }
                }
            };
            // Idle is raised only while a message loop runs, so the answer comes from inside the
            // modal loop of the command that shows the dialog.
            System.Windows.Forms.Application.Idle += idle;
        }

        /// <summary>
        /// Writes into MISAVIA, the module the editor windows below are scoped to.
        /// </summary>
        private static void WriteMenuItem(DalteRia.Application app, string strName, int iPos, string strText)
        {
            WriteMenuItem(app, "MISAVIA", strName, iPos, strText);
        }

        /// <summary>
        /// Builds a root SYSTMENUITEM line with one child text line, writes both to the database,
        /// commits, then discards the tree object. Later ReadColumn queries show that the rows
        /// remain.
        /// </summary>
        private static void WriteMenuItem(DalteRia.Application app, string strModule, string strName, int iPos, string strText)
        {
            RowsetTree tree = app.RowsetTreeDefs["SYSTMENUITEM"].RowsetTrees.Create();
            RCMenuItem rsItem = (RCMenuItem)tree.RootRowset;
            rsItem.AddBlankLine();
            rsItem.fldAPPSYSTNAME.Value = "SOLLAZO";
            rsItem.fldSECTFULLPATH.Value = "$ROOT.";
            rsItem.fldMODNAME.Value = strModule;
            rsItem.fldMITEMNAME.Value = strName;
            rsItem.fldMITEMTYPE.Value = "1";
            rsItem.fldMITEMPOS.ValueAsInt = iPos;
            // The text rowset is the one current under the root's new line, found by its node
            // name.
            RCMenuItemLanguage rsText = (RCMenuItemLanguage)tree.GetCurrentRowset(tree.RowsetTreeDef.FindNode("SYSTMENUITEMTXT"));
            rsText.AddBlankLine();
            // Language 2 is the one the save check requires; the first test shows the save failing
            // when the line is switched to 1.
            rsText.fldLANGUE.ValueAsInt = 2;
            rsText.fldMITEMTEXT.Value = strText;
            Assert.Equal(ErrorCode.errNoError, tree.UpdateToDb());
            Assert.Equal(0, app.DataConnection.Commit());
            tree.Delete();
        }

        /// <summary>
        /// Returns the first column of the first row as text, or null when Fetch reports no row (a
        /// non-zero result).
        /// </summary>
        private static string ReadColumn(DalteRia.Application app, string strSql)
        {
            SqlCursor cur;
            Assert.Equal(0, app.DataConnection.Execute(strSql, out cur));
            try
            {
                return cur.Fetch() == 0 ? cur.GetColumnValue(0) : null;
            }
            finally
            {
                // The cursor is closed even when Fetch or GetColumnValue throws.
                cur.Close();
            }
        }

        private static T Find<T>(Control root, string strName) where T : Control
        {
            Control[] found = root.Controls.Find(strName, true);
            // The search covers all descendants. The assertion fails, naming the control, when it
            // is missing or duplicated.
            Assert.True(found.Length == 1, strName);
            return (T)found[0];
        }

        [Fact]
        public void MenuItemShowsInItsControlsAndAnEditIsSavedBack()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                DalteRia.Application app = repo.App;
                // after the login the studio registers its typed rowsets and trees (frmMain's loader)
                app.TypedInstance.RegisterAll(true);
                frmMain main = NewMain(app);
                WriteMenuItem(app, "miEdit", 2, "&Edit");
                WriteMenuItem(app, "miFile", 3, "&File");

                // Arguments: the list definition, the context as field/value pairs (system
                // SOLLAZO), and the item to open (MITEMNAME = miFile).
                frmSingleRepEditor editor = new frmSingleRepEditor(main, "LISTVIEWMENUITEM", new object[] { "APPSYSTNAME", "SOLLAZO" }, new object[] { "MITEMNAME", "miFile" });
                try
                {
                    // loading the window reads the list and opens the item asked in the studio's editor
                    editor.Show();
                    // Pumps pending messages so the work the window posts while showing has run
                    // before the asserts.
                    System.Windows.Forms.Application.DoEvents();
                    // Both items written above are in the listed system, so the list holds 2.
                    Assert.Equal(2, editor.ListView.Items.Count);
                    frmRepEditorChildMenuItems child = Assert.IsType<frmRepEditorChildMenuItems>(Child(editor));
                    Assert.Equal("miFile", child.RowsetTree.RootRowset.Fields["MITEMNAME"].Value);
                    // An item just opened from the database has no pending edit.
                    Assert.False(child.IsDirtyB());

                    // the designer's controls show the item's values, under captions from the field definitions
                    DalteRiaField fldMITEMNAME = Find<DalteRiaField>(editor, "fldMITEMNAME");
                    DalteRiaField fldMITEMPOS = Find<DalteRiaField>(editor, "fldMITEMPOS");
                    DalteRiaStat staMITEMPOS = Find<DalteRiaStat>(editor, "staMITEMPOS");
                    Assert.Equal("miFile", fldMITEMNAME.Text);
                    Assert.Equal("3", fldMITEMPOS.Text);
                    // The caption comes from the field definition's Prompt. The next line keeps
                    // the check from passing when both are empty.
                    Assert.Equal(fldMITEMPOS.FieldDef.Prompt, staMITEMPOS.Text);
                    Assert.False(string.IsNullOrEmpty(staMITEMPOS.Text));

                    // an edit typed in a control is written by the window's save command
                    fldMITEMPOS.Controls[0].Text = "7";
                    Assert.Equal("3", child.RowsetTree.RootRowset.Fields["MITEMPOS"].Value);
                    editor.CommandHolder.ExecuteCmd("ItemSave");
                    Assert.Equal("7", child.RowsetTree.RootRowset.Fields["MITEMPOS"].Value);
                    Assert.False(child.IsDirtyB());
                    Assert.Equal("7", ReadColumn(app, "SELECT MITEMPOS FROM SYSTMITEM WHERE MITEMNAME='miFile'"));
                    // Only the edited item changes; miEdit keeps its position 2.
                    Assert.Equal("2", ReadColumn(app, "SELECT MITEMPOS FROM SYSTMITEM WHERE MITEMNAME='miEdit'"));

                    // the system requires English: an item left with no English text is not saved
                    Rowset rsText = child.RowsetTree.RootRowset.ChildRowsets[0];
                    // Switching the only text line to language 1 leaves the item with no language
                    // 2 line.
                    rsText.Fields["LANGUE"].Value = "1";
                    // Armed before SaveLine so the error box shown during the save is closed,
                    // whatever its form type.
                    AnswerWhenShown<Form>(box => box.Close());
                    Assert.False(child.SaveLine());
                    Assert.Contains(app.Errors, e => e.Msg == app.GetAtomText("MISSING_LANGUAGES", AtomType.Message));
                    // The refused save leaves the stored line at language 2.
                    Assert.Equal("2", ReadColumn(app, "SELECT LANGUE FROM SYSTMITEMTXT WHERE MITEMNAME='miFile'"));
                    // The language is put back so that the next failed save is caused only by the
                    // position.
                    rsText.Fields["LANGUE"].Value = "2";

                    // a value the field refuses is not saved, and the control keeps it for correction
                    fldMITEMPOS.Controls[0].Text = "x7";
                    Assert.False(child.SaveLine());
                    Assert.Equal("7", ReadColumn(app, "SELECT MITEMPOS FROM SYSTMITEM WHERE MITEMNAME='miFile'"));
                    Assert.Equal("x7", fldMITEMPOS.Text);
                }
                finally
                {
                    // Disposed in finally so a failed assertion leaves no window open for the next
                    // test.
                    editor.Dispose();
                    main.Dispose();
                }
            }
        }

        [Fact]
        public void ANewItemTakesTheContextKeyAndACopyFromAnotherModuleBringsItsTexts()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                DalteRia.Application app = repo.App;
                // after the login the studio registers its typed rowsets and trees (frmMain's loader)
                app.TypedInstance.RegisterAll(true);
                frmMain main = NewMain(app);
                WriteMenuItem(app, "miFile", 3, "&File");
                WriteMenuItem(app, "OTHERMOD", "miOther", 5, "&Other");

                // The context now includes the module, and no item is named to open. Only miFile
                // is listed, because miOther lies in OTHERMOD.
                frmSingleRepEditor editor = new frmSingleRepEditor(main, "LISTVIEWMENUITEM", new object[] { "APPSYSTNAME", "SOLLAZO", "MODNAME", "MISAVIA" }, null);
                try
                {
                    editor.Show();
                    System.Windows.Forms.Application.DoEvents();
                    Assert.Equal(1, editor.ListView.Items.Count);

                    // the window's New command starts an item in the context of the window; the
                    // studio's key dialog asks for its name
                    string strKeyShown = null;
                    // The key dialog shows the module taken from the window's context; the test
                    // records it and types the new item's name.
                    AnswerWhenShown<frmRepEditorChildMenuItemsPK>(dlg =>
                    {
                        strKeyShown = Find<DalteRiaField>(dlg, "fldMODNAME").Text;
                        Find<DalteRiaField>(dlg, "fldMITEMNAME").Text = "miNew";
                        // leaving the field writes it (as the click on OK does)
                        dlg.ValidateChildren();
                        Find<Button>(dlg, "butOk").PerformClick();
                    });
                    // The dialog's modal loop runs inside this command; the Idle handler answers
                    // it there.
                    editor.CommandHolder.ExecuteCmd("ItemNew");
                    Assert.Equal("MISAVIA", strKeyShown);
                    frmRepEditorChildMenuItems child = Assert.IsType<frmRepEditorChildMenuItems>(Child(editor));
                    Rowset rsRoot = child.RowsetTree.RootRowset;
                    Assert.Equal(OpenItemModeE.ITEM_OPEN_MODE_INSERT_START, child.OpenMode);
                    Assert.Equal(LineState.LineState_Insert, rsRoot.LineState);
                    Assert.Equal("SOLLAZO", rsRoot.Fields["APPSYSTNAME"].Value);
                    Assert.Equal("MISAVIA", rsRoot.Fields["MODNAME"].Value);
                    Assert.Equal("miNew", rsRoot.Fields["MITEMNAME"].Value);
                    Assert.Equal("miNew", Find<DalteRiaField>(editor, "fldMITEMNAME").Text);

                    // Set on the field control itself here, not on its inner control as in the
                    // first test.
                    Find<DalteRiaField>(editor, "fldMITEMPOS").Text = "9";
                    // The item type is given on the rowset, with the same "1" that WriteMenuItem
                    // uses.
                    rsRoot.Fields["MITEMTYPE"].Value = "1";
                    editor.CommandHolder.ExecuteCmd("ItemSave");
                    Assert.Equal("9", ReadColumn(app, "SELECT MITEMPOS FROM SYSTMITEM WHERE MODNAME='MISAVIA' AND MITEMNAME='miNew'"));
                    // After the save, the insert becomes an ordinary edit of the stored item, and
                    // the list grows to 2.
                    Assert.Equal(OpenItemModeE.ITEM_OPEN_MODE_EDIT, child.OpenMode);
                    Assert.Equal(2, editor.ListView.Items.Count);

                    // a copy-from dialog's line designates an item of another module: the copy keeps
                    // the window's module and brings the item's values and text lines
                    Rowset rsCopyFrom = app.RowsetDefs["CFMENUITEM"].Rowsets.Create(RowsetType.Default);
                    rsCopyFrom.AddBlankLine();
                    rsCopyFrom.Fields["APPSYSTNAME"].Value = "SOLLAZO";
                    rsCopyFrom.Fields["SECTFULLPATH"].Value = "$ROOT.";
                    rsCopyFrom.Fields["MODNAME"].Value = "OTHERMOD";
                    rsCopyFrom.Fields["MITEMNAMECHOICE"].Value = "miOther";
                    // The copy keeps the window's module MISAVIA. The checks below find its
                    // position 5 and text under MISAVIA, and the source row is still in OTHERMOD.
                    Assert.True(child.DuplicateLine(rsCopyFrom, true));
                    Assert.Equal(OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY, child.OpenMode);
                    Assert.True(child.SaveLine());
                    Assert.Equal("5", ReadColumn(app, "SELECT MITEMPOS FROM SYSTMITEM WHERE MODNAME='MISAVIA' AND MITEMNAME='miOther'"));
                    Assert.Equal("&Other", ReadColumn(app, "SELECT MITEMTEXT FROM SYSTMITEMTXT WHERE MODNAME='MISAVIA' AND MITEMNAME='miOther'"));
                    Assert.Equal("&Other", ReadColumn(app, "SELECT MITEMTEXT FROM SYSTMITEMTXT WHERE MODNAME='OTHERMOD' AND MITEMNAME='miOther'"));
                    Assert.Equal(3, editor.ListView.Items.Count);

                    // a line that designates no item copies nothing
                    rsCopyFrom.Fields["MITEMNAMECHOICE"].Value = "miNone";
                    Assert.False(child.DuplicateLine(rsCopyFrom, true));
                }
                finally
                {
                    editor.Dispose();
                    main.Dispose();
                }
            }
        }

        [Fact]
        public void TheSearchAndTheFathersKeyReachTheDatabaseAsParameters()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                DalteRia.Application app = repo.App;
                app.TypedInstance.RegisterAll(true);
                frmMain main = NewMain(app);
                // The apostrophe in the name checks that the search value never appears in the SQL
                // text as a literal.
                WriteMenuItem(app, "mi'Quote", 2, "&Quote");
                WriteMenuItem(app, "miFile", 3, "&File");
                WriteMenuItem(app, "OTHERMOD", "miOther", 5, "&Other");

                // The context is SOLLAZO/MISAVIA, so miOther is left out and the list holds 2.
                frmSingleRepEditor editor = new frmSingleRepEditor(main, "LISTVIEWMENUITEM", new object[] { "APPSYSTNAME", "SOLLAZO", "MODNAME", "MISAVIA" }, null);
                try
                {
                    editor.Show();
                    System.Windows.Forms.Application.DoEvents();
                    Assert.Equal(2, editor.ListView.Items.Count);

                    // the window's direct search: the user picks the name and gives its start
                    AnswerWhenShown<frmSBDirectSearch>(dlg =>
                    {
                        // The search dialog's first child holds the inputs. The combo box is set
                        // to the MITEMNAME prompt, and each text box gets the start "mi'".
                        foreach (Control ctl in dlg.Controls[0].Controls)
                        {
                            if (ctl is ComboBox)
                                ((ComboBox)ctl).SelectedIndex = ((ComboBox)ctl).Items.IndexOf(app.FieldDef("LISTVIEWMENUITEM", "MITEMNAME").Prompt);
                            else if (ctl is TextBox)
                                ctl.Text = "mi'";
                        }
                        dlg.AcceptButton.PerformClick();
                    });
                    // Only mi'Quote starts with "mi'", so the list narrows to 1 and the child
                    // editor shows it.
                    editor.CommandHolder.ExecuteCmd("DirectSearch");
                    Assert.Equal(1, editor.ListView.Items.Count);
                    Assert.Equal("mi'Quote", Child(editor).RowsetTree.RootRowset.Fields["MITEMNAME"].Value);
                    string strSearch = ((DirectSearchMethod)editor.SearchMethods[0]).WhereClause;
                    // The where clause does not carry the typed value, so the value reaches the
                    // database some other way.
                    Assert.DoesNotContain("mi'", strSearch);
                }
                finally
                {
                    editor.Dispose();
                    main.Dispose();
                }

                // a list's clause on its father's key (the repository tree's module line) keeps
                // reading that module's items once the father line has moved
                Rowset rsModule = app.RowsetDefs["TREEMOD"].Rowsets.Create(RowsetType.Default);
                foreach (string strModule in new[] { "OTHERMOD", "MISAVIA" })
                {
                    rsModule.AddBlankLine();
                    rsModule.Fields["APPSYSTNAME"].Value = "SOLLAZO";
                    rsModule.Fields["SECTFULLPATH"].Value = "$ROOT.";
                    rsModule.Fields["MODNAME"].Value = strModule;
                }
                string strWhere = string.Empty;
                RowsetTreeDefHandlerForSelectionBuffer.BuildWhereClause(app.RowsetDefs["LISTVIEWMENUITEM"].TableName, rsModule, ref strWhere);
                // The built clause holds no module literal.
                Assert.DoesNotContain("MISAVIA", strWhere);
                RowsetTreeDef listDef = app.RowsetTreeDefs["LISTVIEWMENUITEM"];
                listDef.Nodes[0].SetSelectSqlWhere(strWhere);
                rsModule.SelectLine(0, false, false);
                RowsetTree list = listDef.RowsetTrees.Create();
                Assert.Equal(ErrorCode.errNoError, list.ReadFromDb());
                Assert.Equal(2, list.RootRowset.LineCount);
                Assert.Equal("MISAVIA", list.RootRowset.Fields["MODNAME"].Value);
            }
        }
    }
}
