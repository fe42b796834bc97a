/*
 * Tests of the repository editor's shared commands, driven the way a user would drive them, with
 * the results checked against the database. Each test runs inside a RepEditorSession and acts
 * through the tree, the list or the menu. After each UI step it pumps messages and then reads
 * tables with ReadColumn. RepTree.SelectNode searches the tree depth first and selects the node it
 * finds. Rename and RenameItem edit a label and queue a yes answer before the edit ends, so that
 * the confirmation the edit raises gets answered.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;
using sollazo;
using Xunit;

namespace Studio.Tests
{
    /// <summary>The repository tree's items (systems, sections, programs, modules) as the tests choose them.</summary>
    internal static class RepTree
    {
        /// <summary>Chooses the node of the tree's rowset (TREESYS, TREESECT, TREEPRG, TREEMOD) whose line holds that name in field strField.</summary>
        public static TreeNodeRowset SelectNode(this RepEditorSession s, string strRowset, string strField, string strName)
        {
            // The search starts at the tree's top-level nodes, and the first match in depth-first
            // order wins.
            TreeNodeRowset node = Find(s.Editor.TreeView.Nodes, strRowset, strField, strName);
            // A miss fails the test at once, with the rowset and name in the message, rather than
            // returning null to the caller.
            Assert.True(node != null, strRowset + " " + strName);
            s.Editor.TreeView.SelectedNode = node;
            // The pump follows the selection, as after every UI step in these tests, so the
            // selection's handling has run before the node is used.
            RepEditorSession.Pump();
            return node;
        }

        /// <summary>
        /// Returns the first rowset node, in depth-first order, whose rowset definition is
        /// strRowset and whose line's strField value equals strName. Returns null when no node
        /// matches.
        /// </summary>
        private static TreeNodeRowset Find(TreeNodeCollection nodes, string strRowset, string strField, string strName)
        {
            foreach (TreeNode node in nodes)
            {
                TreeNodeRowset nodeRowset = node as TreeNodeRowset;
                // A node that is not a TreeNodeRowset is skipped together with its whole subtree.
                if (nodeRowset == null)
                    continue;
                Rowset rs = nodeRowset.Rowset;
                // The node holds only a bookmark, so the line is fetched from the rowset before
                // the field is read.
                if (rs.RowsetDef.Name == strRowset && rs.Fields[strField].GetValue(rs.LineFromBookmark(nodeRowset.LineBookmark)) == strName)
                    return nodeRowset;
                // ReadChildren is called on every node that does not match, before its child nodes
                // are searched, so the search also covers the children it reads.
                nodeRowset.ReadChildren();
                TreeNodeRowset found = Find(node.Nodes, strRowset, strField, strName);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
namespace Studio.Tests
{
    /// <summary>The repository editor's own commands on the tree's items.</summary>
    public class EditorsCommonTests
    {
        /// <summary>A tree node's label edited as a user does after F2 (Rename), the rename confirmed.</summary>
        internal static void Rename(RepEditorSession s, TreeNodeRowset node, string strNewName)
        {
            // TreeNode.BeginEdit needs LabelEdit to be on, so it is switched on first.
            s.Editor.TreeView.LabelEdit = true;
            node.BeginEdit();
            RepEditorSession.Pump();
            // Single() fails the test unless exactly one text box, the label editor, is open in
            // the tree.
            s.Editor.TreeView.Controls.OfType<TextBox>().Single().Text = strNewName;
            // The yes answer is queued before EndEdit, because the rename's confirmation is raised
            // while the edit ends.
            s.AnswerYes();
            // EndEdit(false) commits the typed label instead of cancelling it.
            node.EndEdit(false);
            RepEditorSession.Pump();
        }

        /// <summary>An item of the list renamed as a user does: F2 (WM_KEYDOWN) opens the label's edit box, which ends with the new name, the rename confirmed.</summary>
        internal static void RenameItem(RepEditorSession s, string strItem, string strNewName)
        {
            s.SelectItem(strItem);
            // The item is captured while it is selected, because the list's EndEdit needs it as an
            // argument.
            ListViewItem item = ((ListViewRowset)s.List).SelectedItem;
            // 0x100 is WM_KEYDOWN, and the F2 key code goes in wParam. Passing it through
            // PreProcessMessage sends it along the list's key handling, just as a key press would.
            Message key = Message.Create(s.List.Handle, 0x100, (System.IntPtr)Keys.F2, System.IntPtr.Zero);
            s.List.PreProcessMessage(ref key);
            RepEditorSession.Pump();
            // the list's label editor (Mono keeps it in the list's item control)
            object itemControl = typeof(ListView).GetField("item_control", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(s.List);
            // The edit box is read from the item control's private field, because the list offers
            // no public way to reach it.
            TextBox box = (TextBox)itemControl.GetType().GetField("edit_text_box", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(itemControl);
            // the box opens on the item's name (the list's first column)
            Assert.Equal(strItem, box.Text);
            box.Text = strNewName;
            s.AnswerYes();
            itemControl.GetType().GetMethod("EndEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(itemControl, new object[] { item });
            RepEditorSession.Pump();
        }

        [Fact]
        public void AListNodeOfTheTreeShowsItsListUnderTheTree()
        {
            RepEditorSession.Run(false, s =>
            {
                // An editor session has one list, and selecting a list node brings it up.
                s.SelectList("LISTVIEWCOL");
                // FindForm returning the editor shows that the list is hosted in the editor's own
                // form, not in a separate window.
                Assert.Same(s.Editor, s.List.FindForm());
                Assert.True(s.List.Visible);
            });
        }

        [Fact]
        public void ARowsetAndAnSqlAtomRenamedInTheListHaveEveryReferenceUpdated()
        {
            RepEditorSession.Run(true, s =>
            {
                // The group row's GRPNAME is upper-cased, and GRPNAMECASE holds the typed name
                // that the list shows. APPQUEST and MODCARDGRP below refer to the group by
                // GRPNAME.
                s.Exec("INSERT INTO MODGRP (APPSYSTNAME, MODNAME, GRPNAME, SECTFULLPATH, GRPNAMECASE) VALUES ('SOLLAZO', 'MISAVIA', 'GRPOLD', '$ROOT.', 'GrpOld')");
                s.Exec("INSERT INTO APPQUEST (APPSYSTNAME, MODNAME, GRPNAME, QUNAME, SECTFULLPATH, QUINDEX) VALUES ('SOLLAZO', 'MISAVIA', 'GRPOLD', 'LANGUE', '$ROOT.', 10)");
                s.Exec("INSERT INTO MODCARDGRP (APPSYSTNAME, MODNAME, CARDNAME, CARDGRPID, SECTFULLPATH, GRPNAME, FATHERCARDGRPID) VALUES ('SOLLAZO', 'MISAVIA', 'ACTION', 9, '$ROOT.', 'GRPOLD', 1)");
                s.SelectList("LISTVIEWGROUP");
                RenameItem(s, "GrpOld", "GrpNew");
                // names are kept upper-cased beside the name as typed
                Assert.Equal("GRPNEW/GrpNew", s.ReadColumn("SELECT GRPNAME||'/'||GRPNAMECASE FROM MODGRP WHERE GRPNAMECASE='GrpNew'"));
                // Both referring rows must now carry GRPNEW. If either still held GRPOLD, the
                // concatenation would differ.
                Assert.Equal("GRPNEW|GRPNEW", s.ReadColumn("SELECT q.GRPNAME||'|'||c.GRPNAME FROM APPQUEST q, MODCARDGRP c WHERE q.QUNAME='LANGUE' AND q.QUINDEX=10 AND q.GRPNAME LIKE 'GRP%' AND c.CARDNAME='ACTION' AND c.CARDGRPID=9"));

                // an SQL atom: the fields that take their choices from it (LISTSQLNAME)
                s.SelectList("LISTVIEWSQL");
                RenameItem(s, "ChoiceSystemList", "SystemChoices");
                Assert.Equal("SYSTEMCHOICES/SystemChoices", s.ReadColumn("SELECT STRNAME||'/'||STRNAMECASE FROM APPSTR WHERE STRTYPE=1 AND STRNAMECASE='SystemChoices'"));
                // SUM counts the boolean comparisons. In the expected result, no field keeps the
                // old name, and the 25 fields that referred to it now name SYSTEMCHOICES.
                Assert.Equal("0|25", s.ReadColumn("SELECT SUM(LISTSQLNAME='CHOICESYSTEMLIST')||'|'||SUM(LISTSQLNAME='SYSTEMCHOICES') FROM APPQUEST"));

                // an action, whose name is its last key (no name column of its own): the menu items that run it
                s.Exec("INSERT INTO SYSTACTION (APPSYSTNAME, MODNAME, ACTIONNAME, SECTFULLPATH) VALUES ('SOLLAZO', 'MISAVIA', 'actOpen', '$ROOT.')");
                s.Exec("INSERT INTO SYSTMITEM (APPSYSTNAME, MODNAME, MITEMNAME, SECTFULLPATH, ACTIONNAME) VALUES ('SOLLAZO', 'MISAVIA', 'miOpen', '$ROOT.', 'actOpen')");
                s.SelectList("LISTVIEWACTION");
                RenameItem(s, "actOpen", "actShow");
                // The action name keeps its typed case ("actShow", not upper-cased), and the menu
                // item's ACTIONNAME follows it.
                Assert.Equal("actShow|actShow", s.ReadColumn("SELECT A.ACTIONNAME||'|'||M.ACTIONNAME FROM SYSTACTION A, SYSTMITEM M WHERE M.MITEMNAME='miOpen'"));
            });
        }

        [Fact]
        public void AModuleRenamedInTheTreeHasEveryReferenceUpdated()
        {
            RepEditorSession.Run(true, s =>
            {
                // The new module TOOLS is then included by MISAVIA through SYSTMODULELST and owns
                // one APPSTR row. Both of these references must follow the rename.
                EditorsModuleTests.NewModule(s, "Tools", "2");
                s.Exec("INSERT INTO SYSTMODULELST (APPSYSTNAME, MODNAME, INCSYSTNAME, INCMODNAME, SEQNO) VALUES ('SOLLAZO', 'MISAVIA', 'SOLLAZO', 'TOOLS', 10)");
                s.Exec("INSERT INTO APPSTR (APPSYSTNAME, MODNAME, STRNAME, STRTYPE, LANGUE, SECTFULLPATH, STRDESC, STRNAMECASE) VALUES ('SOLLAZO', 'TOOLS', 'HELLO', 3, 2, '$ROOT.', 'Hello', 'Hello')");
                TreeNodeRowset node = s.SelectNode("TREEMOD", "MODNAME", "TOOLS");
                // The name is typed as "Utils". The checks below expect MODNAME UTILS and
                // MODNAMECASE Utils.
                Rename(s, node, "Utils");
                Assert.Equal("Utils", s.ReadColumn("SELECT MODNAMECASE FROM SYSTMODULE WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='UTILS'"));
                // The rename replaces the module's key, so no row may be left under the old name.
                Assert.Equal("0", s.ReadColumn("SELECT COUNT(*) FROM SYSTMODULE WHERE MODNAME='TOOLS'"));
                Assert.Equal("UTILS", s.ReadColumn("SELECT INCMODNAME FROM SYSTMODULELST WHERE MODNAME='MISAVIA'"));
                Assert.Equal("UTILS", s.ReadColumn("SELECT MODNAME FROM APPSTR WHERE STRNAME='HELLO'"));
                // the tree shows the new name on the node renamed, the other modules as they were
                Assert.Equal("Utils", node.Text);
                // MISAVIA can still be found by name, which shows that the rename touched only the
                // node that was renamed.
                Assert.NotNull(s.SelectNode("TREEMOD", "MODNAME", "MISAVIA"));
            });
        }

        [Theory]
        [InlineData("TREESYS", "APPSYSTNAME", "SOLLAZO", "Security - SOLLAZO")]
        [InlineData("TREEMOD", "MODNAME", "MISAVIA", "Security - SOLLAZO $ROOT. MISAVIA")]
        public void TheSecurityCommandEditsTheRightsOfTheItem(string strRowset, string strField, string strName, string strTitle)
        {
            RepEditorSession.Run(true, s =>
            {
                // The expected title is "Security - " followed by the system. A module adds its
                // section path and its own name, for example "Security - SOLLAZO $ROOT. MISAVIA".
                s.SelectNode(strRowset, strField, strName);
                string strShown = null;
                // The handler is registered before the command, so it sees the form the command
                // opens. It records the form's title and returns false.
                s.Answer(f => { strShown = f.Text; return false; });
                s.Command("miSecurity");
                Assert.Equal(strTitle, strShown);
            });
        }

        [Theory]
        [InlineData("LISTVIEWCOL", "ACCESSCAT", "fldAPPSYSTNAME", "fldAPPSYSTNAME", "EMPTY", "fldCOLNAMECHOICE")]
        [InlineData("LISTVIEWACTION", null, "fldAPPSYSTNAME", "fldSECTFULLPATH", "OTHER.EMPTY.", "fldACTIONNAMECHOICE")]
        [InlineData("LISTVIEWCHAINING", null, "fldAPPOWNSYSTNAME", "fldAPPOWNSYSTNAME", "EMPTY", "lvChaining")]
        public void ACopyFromChoiceWithNothingUnderItEmptiesTheListsBelow(string strList, string strItem, string strSystemField, string strField, string strValue, string strItems)
        {
            RepEditorSession.Run(true, s =>
            {
                // OTHER gets two sections. OTHER. holds one column, one module with one action,
                // and one menu entry. OTHER.EMPTY. holds nothing. EMPTY is a system with no rows
                // under it.
                s.Exec("INSERT INTO SYSTSYST (APPSYSTNAME, APPSYSTNAMECASE, SYSTLANGUE) VALUES ('OTHER', 'OTHER', 2)");
                s.Exec("INSERT INTO SYSTSYST (APPSYSTNAME, APPSYSTNAMECASE, SYSTLANGUE) VALUES ('EMPTY', 'EMPTY', 2)");
                s.Exec("INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME) VALUES ('OTHER', 'OTHER.', 'OTHER')");
                s.Exec("INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME) VALUES ('OTHER', 'OTHER.EMPTY.', 'EMPTY')");
                s.Exec("INSERT INTO SYSTCOL (APPSYSTNAME, COLNAME, SECTFULLPATH, COLNAMECASE, COLTYPE, COLMAXSIZE) VALUES ('OTHER', 'CUSTNAME', 'OTHER.', 'CustName', 1, 40)");
                s.Exec("INSERT INTO SYSTMODULE (APPSYSTNAME, MODNAME, SECTFULLPATH, MODNAMECASE, MODTYPE) VALUES ('OTHER', 'OTHERMOD', 'OTHER.', 'OtherMod', 1)");
                s.Exec("INSERT INTO SYSTACTION (APPSYSTNAME, MODNAME, ACTIONNAME, SECTFULLPATH) VALUES ('OTHER', 'OTHERMOD', 'actOther', 'OTHER.')");
                s.Exec("INSERT INTO SYSTMENULIST (APPOWNSYSTNAME, SECTFULLPATH, MENUPROG, APPSYSTNAME, APPSUBSYSTNAME, MENUPOS, ACCESSCAT, MENU_ITEM_TYPE) VALUES ('OTHER', 'OTHER.', 'PRGOTHER', 'OTHER', 'OTHER.', 1, 0, 'P')");
                s.SelectList(strList);
                // Only the column list needs an item selected before the command. The other rows
                // pass null.
                if (strItem != null)
                    s.SelectItem(strItem);
                s.Command("miCopyFrom");
                Form f = s.Child.CopyFromForm;
                Control items = s.Find<Control>(f, strItems);
                // A ListView target is counted directly. Any other target is counted through the
                // ListBox that is its first child control.
                System.Func<int> shown = () => items is ListView ? ((ListView)items).Items.Count : ((ListBox)items.Controls[0]).Items.Count;
                s.Choose(f, strSystemField, "OTHER");
                // Choosing OTHER shows the one row of the kind the list copies: CUSTNAME, actOther
                // or PRGOTHER.
                Assert.Equal(1, shown());
                // a system without sections, or a section without modules: nothing is left to copy
                s.Choose(f, strField, strValue);
                // For the column row, the system field goes from OTHER to EMPTY and the count
                // drops from 1 to 0. For the action row, the section OTHER.EMPTY. holds no module
                // and gives 0 as well.
                Assert.Equal(0, shown());
                // With nothing listed, the copy button must be disabled.
                Assert.False(s.Find<Button>(f, "butCopy").Enabled);
            });
        }
    }
}
