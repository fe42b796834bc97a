/*
 * Tests UDA lists from end to end: creating one, editing its attributes, adding sections,
 * exporting and importing, and editing an attribute's choice list. RunEditor wraps one studio run:
 * act does all its work on the editor in a single call and the editor is closed right after. Every
 * modal form that appears goes to answer, which must return true or the run throws, and the
 * repository is then queried on a fresh connection. Box clicks a message box button by its text
 * and is the usual fallback of answer; RepositoryWithAList seeds the shared starting data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Tests;
using sollazo;
using Xunit;

namespace Tools.Tests
{
    // The UDA editor's jobs, from the studio's own start (/UDAEDITOR): each test runs the editor's
    // commands on a repository made from the shipped files and reads what they wrote.
    public class UdaListTests
    {
        /// <summary>
        /// The studio with /UDAEDITOR: act runs once on the editor (its dialogs are answered by
        /// answer, which gets each window shown above the editor, message boxes too); then the
        /// editor is closed. Returns the rows the query reads afterwards.
        /// </summary>
        private static List<string> RunEditor(Repository rep, Action<frmUDAEditor> act, Func<Form, bool> answer, string strQuery, params string[] arrNameValues)
        {
            // bStarted makes act run only once; bDone, set after the editor is closed, lets a
            // later call close what remains and is asserted afterwards.
            bool bStarted = false, bDone = false;
            ToolUi.RunStudio(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/UDAEDITOR" }, forms =>
            {
                frmUDAEditor editor = forms.OfType<frmUDAEditor>().FirstOrDefault();
                // A modal form takes priority over every other branch; the last one in forms is
                // the one passed to answer.
                Form top = forms.LastOrDefault(f => f.Modal);
                if (top != null)
                {
                    // A false answer means an unexpected dialog, so its title and message become
                    // the exception.
                    if (!answer(top))
                        throw new InvalidOperationException(top.Text + ": " + ToolUi.MessageOf(top));
                }
                else if (editor != null && !bStarted)
                {
                    bStarted = true;
                    act(editor);
                    editor.Close();
                    bDone = true;
                }
                else if (bDone)
                    foreach (Form f in forms)
                        f.Close();
            });
            // Fails if the editor was never reached or act did not complete.
            Assert.True(bDone);
            // The query runs after the studio has finished, on a new connection that the finally
            // closes even if Rows throws.
            Connection cnx = rep.App.Connections.Open(rep.ConnectionName);
            try
            {
                return NormalizationTests.Rows(cnx, strQuery, arrNameValues);
            }
            finally
            {
                cnx.Close();
            }
        }

        /// <summary>A message box's button (OK, Yes, No...) when it is one, else false.</summary>
        private static bool Box(Form form, string strButton)
        {
            // Only forms whose type name is MessageBoxForm count. Button texts are compared with
            // their mnemonic ampersands removed, so "&Yes" matches "Yes".
            Button button = form.GetType().Name != "MessageBoxForm" ? null : form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == strButton);
            if (button != null)
                button.PerformClick();
            // True only when a button was clicked, which RunEditor takes to mean the dialog was
            // answered.
            return button != null;
        }

        /// <summary>
        /// ItemNew asks for the list name through frmRepEditorChildUDAListPK; bAsked answers that
        /// only once, and every other modal form must be a message box answered OK.
        /// </summary>
        [Fact]
        public void ANewListTakesTheNameGivenAndIsSaved()
        {
            using (Repository rep = new Repository())
            {
                bool bAsked = false;
                string strShown = null;
                List<string> rows = RunEditor(rep, editor =>
                {
                    editor.CommandHolder.ExecuteCmd("ItemNew");
                    editor.CommandHolder.ExecuteCmd("ItemSave");
                    // The list's name in its box and first in the list pane.
                    strShown = ToolUi.Find<DalteRiaField>(editor, "fldATTRLSTNAME").Text + "," + ToolUi.Find<ListView>(editor, "listView1").Items[0].Text;
                }, form =>
                {
                    if (form is frmRepEditorChildUDAListPK && !bAsked)
                    {
                        bAsked = true;
                        UdaEditorTests.Type(form, "fldATTRLSTNAME", "SIZES");
                        ToolUi.Find<Button>(form, "butOk").PerformClick();
                        return true;
                    }
                    return Box(form, "OK");
                }, "SELECT APPSYSTNAME, SECTFULLPATH, ATTRLSTNAME FROM USRDEFATTRLST");
                // The new list is saved under $SYSTEM and section $ROOT., the only row in the
                // table.
                Assert.Equal(new[] { "$SYSTEM,$ROOT.,SIZES" }, rows);
                Assert.Equal("SIZES,SIZES", strShown);
            }
        }

        /// <summary>A repository with the list COLORS (one attribute) and a system TST of two sections.</summary>
        private static Repository RepositoryWithAList()
        {
            // The caller owns the returned Repository and disposes it with using.
            Repository rep = new Repository();
            Connection cnx = rep.App.Connections.Open(rep.ConnectionName);
            DeltaTests.Exec(cnx, "INSERT INTO USRDEFATTRLST (APPSYSTNAME, SECTFULLPATH, ATTRLSTNAME) VALUES (:S, :P, :L)", ":S", "$SYSTEM", ":P", "$ROOT.", ":L", "COLORS");
            DeltaTests.Exec(cnx, "INSERT INTO USRDEFATTR (APPSYSTNAME, SECTFULLPATH, ATTRLSTNAME, ATTRNAME, ATTRTYPE) VALUES (:S, :P, :L, :A, 1)", ":S", "$SYSTEM", ":P", "$ROOT.", ":L", "COLORS", ":A", "BACKCOLOR");
            // TST gets a root section $ROOT. with an empty father and a child SALES under it; the
            // child's path is $ROOT.SALES.
            DeltaTests.Exec(cnx, "INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME, FATHERSECT) VALUES (:S, :P, :N, :F)", ":S", "TST", ":P", "$ROOT.", ":N", "$ROOT", ":F", "");
            DeltaTests.Exec(cnx, "INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME, FATHERSECT) VALUES (:S, :P, :N, :F)", ":S", "TST", ":P", "$ROOT.SALES.", ":N", "SALES", ":F", "$ROOT");
            cnx.Close();
            return rep;
        }

        /// <summary>
        /// Deletes BACKCOLOR with the toolbar's Delete, adds SIZE with New, and saves; only SIZE
        /// must remain under COLORS.
        /// </summary>
        [Fact]
        public void TheAttributesToolbarRemovesAnAttributeAndAddsOneTheListSaves()
        {
            using (Repository rep = RepositoryWithAList())
            {
                List<string> rows = RunEditor(rep, editor =>
                {
                    ToolUi.Find<ListView>(editor, "listView1").Items[0].Selected = true;
                    ToolStrip bar = ToolUi.Find<ToolStrip>(editor, "tbAttributes");
                    bar.Items["butDelete"].PerformClick();
                    bar.Items["butNew"].PerformClick();
                    UdaEditorTests.Type(editor, "fldATTRNAME", "SIZE");
                    editor.CommandHolder.ExecuteCmd("ItemSave");
                }, form => Box(form, "OK"), "SELECT ATTRLSTNAME, ATTRNAME FROM USRDEFATTR");
                Assert.Equal(new[] { "COLORS,SIZE" }, rows);
            }
        }

        [Fact]
        public void TheChoiceListOfANewAttributeOpensOnceItIsSaved()
        {
            using (Repository rep = RepositoryWithAList())
            {
                bool bOpened = false;
                RunEditor(rep, editor =>
                {
                    ToolUi.Find<ListView>(editor, "listView1").Items[0].Selected = true;
                    // the attributes toolbar's New, as a click raises it (Mono's PerformClick does not)
                    ToolStrip bar = ToolUi.Find<ToolStrip>(editor, "tbAttributes");
                    // OnItemClicked is non-public, so it is invoked through reflection on
                    // ToolStrip with event args that wrap butNew.
                    typeof(ToolStrip).GetMethod("OnItemClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(bar, new object[] { new ToolStripItemClickedEventArgs(bar.Items["butNew"]) });
                    UdaEditorTests.Type(editor, "fldATTRNAME", "SIZE");
                    editor.CommandHolder.ExecuteCmd("ItemSave");
                    ToolUi.Find<Button>(editor, "btnEditor").PerformClick();
                }, form =>
                {
                    // Records whether the choice list editor appeared at all; it is closed at once
                    // and reported as answered.
                    bOpened |= form is frmChoiceListEditor;
                    if (form is frmChoiceListEditor)
                        form.Close();
                    return form is frmChoiceListEditor || Box(form, "OK");
                }, "SELECT 1");
                Assert.True(bOpened);
            }
        }

        [Fact]
        public void ASectionCheckedInTheAddRemoveDialogIsSavedWithTheList()
        {
            using (Repository rep = RepositoryWithAList())
            {
                string[] arrShown = null;
                List<string> rows = RunEditor(rep, editor =>
                {
                    ToolUi.Find<ListView>(editor, "listView1").Items[0].Selected = true;
                    // Index 1 selects the second tab before butAddRemove is clicked.
                    ToolUi.Find<TabControl>(editor, "tabUDAListChild").SelectedIndex = 1;
                    ToolUi.Find<Button>(editor, "butAddRemove").PerformClick();
                    // Read after the dialog has been answered: each section row as system, then
                    // path.
                    arrShown = ToolUi.Find<ListView>(editor, "lvSections").Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "," + i.SubItems[1].Text).ToArray();
                    editor.CommandHolder.ExecuteCmd("ItemSave");
                }, form =>
                {
                    if (form is frmUDAListAddRemove)
                    {
                        // The node of TST's root section; its first child is SALES, the only
                        // section under it.
                        TreeNode root = ToolUi.Find<TreeView>(form, "tvSections").Nodes.Cast<TreeNode>().Single(n => n.Text == "TST.$ROOT");
                        root.Nodes[0].Checked = true;
                        ToolUi.Find<Button>(form, "butOk").PerformClick();
                        return true;
                    }
                    return Box(form, "OK");
                }, "SELECT APPSYSTNAME, SECTFULLPATH FROM USRDEFATTRLST WHERE ATTRLSTNAME = :L ORDER BY APPSYSTNAME", ":L", "COLORS");
                Assert.Equal(new[] { "TST,$ROOT.SALES." }, arrShown);
                // Ordered by system, so the existing $SYSTEM row comes before the new TST one.
                Assert.Equal(new[] { "$SYSTEM,$ROOT.", "TST,$ROOT.SALES." }, rows);
            }
        }

        [Fact]
        public void TheListsExportedAreImportedBackIntoEmptyTables()
        {
            using (Repository rep = RepositoryWithAList())
            {
                // GetTempFileName creates an empty file; the export writes into it, and it is
                // deleted after the import.
                string strFile = System.IO.Path.GetTempFileName();
                // One answer serves both runs: the import/export dialog gets the file path and OK,
                // and any other form must be a message box.
                Func<Form, bool> answer = form =>
                {
                    if (form is frmUDAImportExport)
                    {
                        UdaEditorTests.Type(form, "fldFILEPATH", strFile);
                        ToolUi.Find<Button>(form, "butOk").PerformClick();
                        return true;
                    }
                    return Box(form, "OK");
                };
                Action<frmUDAEditor, string> run = (editor, strCmd) =>
                {
                    ToolUi.Find<ListView>(editor, "listView1").Items[0].Selected = true;
                    editor.CommandHolder.ExecuteCmd(strCmd);
                };
                // The export runs with the first list selected.
                RunEditor(rep, editor => run(editor, frmUDAEditor.MANAGE_UDA_EXPORT), answer, "SELECT 1");
                Connection cnx = rep.App.Connections.Open(rep.ConnectionName);
                // Attributes are removed before lists, which leaves both tables empty, so any rows
                // found afterwards can only come from the import.
                DeltaTests.Exec(cnx, "DELETE FROM USRDEFATTR");
                DeltaTests.Exec(cnx, "DELETE FROM USRDEFATTRLST");
                cnx.Close();
                // The import runs without selecting a list.
                List<string> rows = RunEditor(rep, editor => editor.CommandHolder.ExecuteCmd(frmUDAEditor.MANAGE_UDA_IMPORT), answer,
                    "SELECT L.APPSYSTNAME, L.ATTRLSTNAME, A.ATTRNAME FROM USRDEFATTRLST L, USRDEFATTR A WHERE A.ATTRLSTNAME = L.ATTRLSTNAME");
                System.IO.File.Delete(strFile);
                // The join on list name yields one row: COLORS under $SYSTEM with BACKCOLOR.
                Assert.Equal(new[] { "$SYSTEM,COLORS,BACKCOLOR" }, rows);
            }
        }

        [Fact]
        public void AChoiceAddedInTheChoiceListEditorIsSavedWithTheAttribute()
        {
            using (Repository rep = RepositoryWithAList())
            {
                Connection cnx = rep.App.Connections.Open(rep.ConnectionName);
                // With no WHERE, the update sets ATTRTYPE, ATTRMAXSIZE and a one-choice ANSCHOICE
                // on every attribute, and BACKCOLOR is the only attribute.
                DeltaTests.Exec(cnx, "UPDATE USRDEFATTR SET ATTRTYPE = 8, ATTRMAXSIZE = 10, ANSCHOICE = :C", ":C", "1=R:Red");
                cnx.Close();
                List<string> rows = RunEditor(rep, editor =>
                {
                    ToolUi.Find<ListView>(editor, "listView1").Items[0].Selected = true;
                    ToolUi.Find<Button>(editor, "btnEditor").PerformClick();
                    editor.CommandHolder.ExecuteCmd("ItemSave");
                }, form =>
                {
                    if (form is frmChoiceListEditor)
                    {
                        // The grid's rowset is edited directly: a blank line is added and its code
                        // and description set before OK.
                        Rowset rs = ToolUi.Find<DalteRia.Toolkit.Window.DataGridViewVirtualRowset>(form, "dgVirtual").Rowset;
                        rs.AddBlankLine();
                        rs.Fields["CHOICECODE"].Value = "B";
                        rs.Fields["CHOICEDESC"].Value = "Blue";
                        ToolUi.Find<Button>(form, "butOk").PerformClick();
                        return true;
                    }
                    return Box(form, "OK");
                }, "SELECT ANSCHOICE FROM USRDEFATTR");
                // The stored choices become the old one followed by the new one after a comma,
                // written as code:description.
                Assert.Equal(new[] { "1=R:Red,B:Blue" }, rows);
            }
        }
    }
}
