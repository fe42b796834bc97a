/*
 * Drives the studio's repository editor through its windows to test the rowset tree viewer and the
 * SQL commands editor of rowsets. Each test starts the studio on a new Repository and gives
 * ToolUi.RunStudio a callback that looks at the open forms and takes one action per call, with
 * iStep recording how far it has got. OpenFromList performs the two steps every test shares:
 * choosing a list node in the editor's tree, then one item in that list. FindList searches the
 * tree and All flattens a control hierarchy for the checks. After the studio exits, each test
 * asserts on the values captured and, where a save happened, on rows in the repository database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;
using DalteRia.Tests;
using sollazo;
using Xunit;

namespace Tools.Tests
{
    public class RowsetTreeToolsTests
    {
        /// <summary>
        /// Depth-first search for the list node whose SelectionBufferRowsetTreeName equals
        /// strListName; returns the first match or null when none matches. A node is tested before
        /// its children, so a matching parent wins over a matching descendant.
        /// </summary>
        private static TreeNode FindList(TreeNodeCollection nodes, string strListName)
        {
            foreach (TreeNode node in nodes)
            {
                SCRepTreeView.RepTreeNodeListView list = node as SCRepTreeView.RepTreeNodeListView;
                if (list != null && list.SelectionBufferRowsetTreeName == strListName)
                    return node;
                // ReadChildren is called before the recursion walks node.Nodes, so the search also
                // covers the children it loads.
                if (node is TreeNodeBase)
                    ((TreeNodeBase)node).ReadChildren();
                TreeNode found = FindList(node.Nodes, strListName);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Steps 0 and 1: a list chosen (the rowset trees' by default), then its item opened in its editor (false past them).</summary>
        private static bool OpenFromList(frmMultiRepEditor editor, ref int iStep, string strList = "LISTVIEWCARD", string strItem = "ACTION")
        {
            // Past step 1 the helper does nothing and returns false, which lets the caller's later
            // branches run.
            if (iStep > 1)
                return false;
            // The pre-increment makes the first call (iStep 0 to 1) select the list node and the
            // second (1 to 2) select the item; both return true, so the caller takes no other
            // action in that call.
            if (++iStep == 1)
                editor.TreeView.SelectedNode = FindList(editor.TreeView.Nodes, strList);
            else
            {
                // The cast assumes the selection buffer's list view is a ListViewRowset; First
                // throws when no item's text equals strItem.
                ListViewRowset lv = (ListViewRowset)editor.SCTreeViewSBEditor.ListviewSB;
                lv.SelectedItem = lv.Items.Cast<ListViewItem>().First(i => i.Text == strItem);
            }
            return true;
        }

        /// <summary>
        /// Lazily yields every descendant of parent in pre-order: each control, then all of its
        /// descendants, before its next sibling; parent itself is not yielded.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control ctl in parent.Controls)
            {
                yield return ctl;
                foreach (Control child in All(ctl))
                    yield return child;
            }
        }

        /// <summary>
        /// Steps 0 and 1 pick ACTION from the rowset trees list, step 2 clicks btnShowRowsetTree,
        /// the viewer is read and closed when it appears, and step 3 closes every form, leaving
        /// iStep at 4.
        /// </summary>
        [Fact]
        public void ShowRowsetTreeDrawsTheNodesOfTheTreeAndTheTablesTheyRead()
        {
            using (Repository rep = new Repository())
            {
                // The tree ACTION of the studio's own system, whose tables the shipped system defines.
                int iStep = 0;
                // Filled inside the callback and asserted after RunStudio returns; a null left
                // here means the viewer was never seen.
                string strTitle = null, strNodes = null, strTables = null, strProperty = null;
                ToolUi.RunStudio(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/REPOSITORYEDITOR" }, forms =>
                {
                    frmMultiRepEditor editor = forms.OfType<frmMultiRepEditor>().FirstOrDefault();
                    sollazo.ShowRowsetTree.frmShowRowsetTree view = forms.OfType<sollazo.ShowRowsetTree.frmShowRowsetTree>().FirstOrDefault();
                    // Message boxes are matched by type name; any box in this test is thrown as an
                    // exception with its title and message.
                    Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                        throw new InvalidOperationException(box.Text + ": " + ToolUi.MessageOf(box));
                    // The viewer is tested first because the editor stays in forms while the
                    // viewer is open, and the editor branches must not act then.
                    if (view != null)
                    {
                        strTitle = view.Text;
                        // Names are joined in control order, so the assert also checks that the
                        // root node SYSTACTION comes before its child.
                        strNodes = string.Join(",", All(view).OfType<sollazo.ShowRowsetTree.PanelItemRowsetTreeDefNode>().Select(p => p.Name));
                        strTables = string.Join(",", All(view).OfType<sollazo.ShowRowsetTree.PanelItemTable>().Select(p => p.Name));
                        // An item painted draws its frame.
                        All(view).OfType<sollazo.ShowRowsetTree.PanelItemTable>().First().Refresh();
                        // A node selected shows its properties (its name first).
                        All(view).OfType<sollazo.ShowRowsetTree.PanelItemRowsetTreeDefNode>().Single(p => p.Name == "SYSTACTIONTXT").Select();
                        // The property grid's selected object is cast to ItemProperties and the
                        // value of its first entry is read; the assert expects the name of the
                        // node selected just before.
                        strProperty = Convert.ToString(((sollazo.ShowRowsetTree.ItemProperties)All(view).OfType<PropertyGrid>().Single(g => g.Name == "propertyGridNode").SelectedObject)[0].Value);
                        // With the viewer gone, the next call finds iStep at 3; OpenFromList and
                        // the iStep 2 branch both fail, so the final branch closes everything.
                        view.Close();
                    }
                    else if (editor != null && OpenFromList(editor, ref iStep))
                    {
                    }
                    else if (editor != null && iStep == 2)
                    {
                        iStep = 3;
                        ToolUi.Find<Button>(editor, "btnShowRowsetTree").PerformClick();
                    }
                    else if (iStep == 3)
                    {
                        iStep = 4;
                        // Forms are closed newest first, from a snapshot array, because closing a
                        // form changes Application.OpenForms during the loop.
                        foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().Reverse().ToArray())
                            f.Close();
                    }
                });
                // 4 shows that every step ran, including the final close.
                Assert.Equal(4, iStep);
                Assert.Equal("Rowset tree", strTitle);
                Assert.Equal("SYSTACTION,SYSTACTIONTXT", strNodes);
                // Each table in the repository's view and in the database's.
                Assert.Equal("SYSTACTION,SYSTACTIONTXT,SYSTACTION,SYSTACTIONTXT", strTables);
                Assert.Equal("SYSTACTIONTXT", strProperty);
            }
        }

        /// <summary>
        /// Opens the SQL commands editor of the ACTION tree, adds a where clause, accepts it, and
        /// saves the item. The save's warning box is answered OK, and the clause is then read back
        /// from MODCARDGRP.
        /// </summary>
        [Fact]
        public void TheSqlCommandsEditorOfARowsetTreeNodeKeepsAWhereClauseTheTreeSaves()
        {
            using (Repository rep = new Repository())
            {
                int iStep = 0;
                string strSelect = null, strWarning = null;
                ToolUi.RunStudio(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/REPOSITORYEDITOR" }, forms =>
                {
                    frmMultiRepEditor editor = forms.OfType<frmMultiRepEditor>().FirstOrDefault();
                    frmSqlCmdsEditor sqlCmds = forms.OfType<frmSqlCmdsEditor>().FirstOrDefault();
                    Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    // Unlike in the other tests, a box here is expected: its message is kept and
                    // it is answered rather than thrown.
                    if (box != null)
                    {
                        // The save's warning on the studio's own tree (its child repeats its fathers' keys).
                        strWarning = ToolUi.MessageOf(box);
                        ToolUi.Answer(box, "OK");
                    }
                    else if (sqlCmds != null)
                    {
                        // The root node's generated select; a where clause added to it.
                        strSelect = ToolUi.Find<TextBox>(sqlCmds, "textPreviewSelectCmd").Text;
                        ToolUi.Find<TextBox>(sqlCmds, "textWhere").Text = "SYSTACTION.ACTIONCAT = 1";
                        // When the commands editor is gone, the next call reaches the iStep 3
                        // branch, which saves.
                        ToolUi.Find<Button>(sqlCmds, "btnOK").PerformClick();
                    }
                    else if (editor != null && OpenFromList(editor, ref iStep))
                    {
                    }
                    else if (editor != null && iStep == 2)
                    {
                        iStep = 3;
                        ToolUi.Find<Button>(editor, "btnSqlCmds").PerformClick();
                    }
                    else if (editor != null && iStep == 3)
                    {
                        iStep = 4;
                        // The save runs through the command holder; any box it shows is handled by
                        // the first branch on a later call.
                        editor.CommandHolder.ExecuteCmd("ItemSave");
                        editor.Close();
                    }
                    else if (iStep == 4)
                        foreach (Form f in forms)
                            f.Close();
                });
                Assert.Equal(4, iStep);
                Assert.StartsWith("SELECT SYSTACTION.ACTIONALIVE AS ACTIONALIVE", strSelect);
                Assert.StartsWith("The rowset SYSTACTIONTXT repeats", strWarning);
                // The select saved for group SYSTACTION of card ACTION in system SOLLAZO must
                // contain the typed clause; Single fails unless the query returns exactly one row.
                Assert.Contains("SYSTACTION.ACTIONCAT = 1", NormalizationTests.Rows(rep.App.Connections.Open(rep.ConnectionName),
                    "SELECT DMLCMD FROM MODCARDGRP WHERE APPSYSTNAME = :S AND CARDNAME = :C AND GRPNAME = :G", ":S", "SOLLAZO", ":C", "ACTION", ":G", "SYSTACTION").Single());
            }
        }

        /// <summary>
        /// Runs once for each rowset of the groups list. It opens the rowset's SQL commands editor
        /// from the Info tab, captures the generated select and the tables offered in the join
        /// grid, then cancels.
        /// </summary>
        [Theory]
        [InlineData("SYSTMODULE", "SELECT SYSTMODULE.APPSYSTNAME AS APPSYSTNAME")]
        // It reads distinct rows (DISTINCT=1) through its one field, a key: its select keeps DISTINCT, and no insert, update or delete is made.
        [InlineData("ADDMODULE", "SELECT DISTINCT SYSTMODULE.APPSYSTNAME AS APPSYSTNAME")]
        public void TheSqlCommandsEditorOfARowsetOffersTheTablesOfItsSystemToJoin(string strRowset, string strSelectStart)
        {
            using (Repository rep = new Repository())
            {
                int iStep = 0;
                string strSelect = null;
                List<string> lstTables = null;
                ToolUi.RunStudio(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/REPOSITORYEDITOR" }, forms =>
                {
                    frmMultiRepEditor editor = forms.OfType<frmMultiRepEditor>().FirstOrDefault();
                    frmSqlCmdsEditor sqlCmds = forms.OfType<frmSqlCmdsEditor>().FirstOrDefault();
                    Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                        throw new InvalidOperationException(box.Text + ": " + ToolUi.MessageOf(box));
                    if (sqlCmds != null)
                    {
                        strSelect = ToolUi.Find<TextBox>(sqlCmds, "textPreviewSelectCmd").Text;
                        // Reads the choices of the join grid's table column as strings; the cast
                        // throws if any item is not a string.
                        lstTables = ((DataGridViewComboBoxColumn)ToolUi.Find<DataGridView>(sqlCmds, "gridJoin").Columns["colJoinJoinTable"]).Items.Cast<string>().ToList();
                        // Cancel leaves nothing to save; the next call, at iStep 3, closes every
                        // form.
                        ToolUi.Find<Button>(sqlCmds, "btnCancel").PerformClick();
                    }
                    else if (editor != null && OpenFromList(editor, ref iStep, "LISTVIEWGROUP", strRowset))
                    {
                    }
                    else if (editor != null && iStep == 2)
                    {
                        // Info tab, "Modify the Sql Commands..."
                        iStep = 3;
                        // Index 1 tab selection is done through the tab page's parent, cast to
                        // TabControl, before the button is clicked.
                        TabPage info = ToolUi.Find<TabPage>(editor, "tabPageInfo");
                        ((TabControl)info.Parent).SelectedTab = info;
                        ToolUi.Find<Button>(editor, "btnSqlCmds").PerformClick();
                    }
                    else if (iStep == 3)
                        foreach (Form f in forms)
                            f.Close();
                });
                // Only 3: this test's last branch closes the forms without advancing iStep.
                Assert.Equal(3, iStep);
                Assert.StartsWith(strSelectStart, strSelect);
                // SYSTACTION must be offered as a join table for either rowset.
                Assert.Contains("SYSTACTION", lstTables);
            }
        }
    }
}
