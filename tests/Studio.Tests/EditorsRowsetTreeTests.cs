/*
 * Drives the rowset tree editor through a RepEditorSession. Each test picks a card from the card
 * list, then works the editor's tree view, buttons, context menu or fields. It then checks what
 * the screen shows and the MODCARD and MODCARDGRP rows read back with SQL. Nodes flattens the tree
 * view into one comma-separated string so a test can compare the whole tree in one assertion. A
 * dialog that a command opens is handled by a callback registered with Answer before that command
 * or click runs.
 */
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using sollazo;
using Xunit;

namespace Studio.Tests
{
    /// <summary>The rowset tree editor (MODCARD with its nodes MODCARDGRP) in the repository editor.</summary>
    public class EditorsRowsetTreeTests
    {
        /// <summary>The rowsets of the editor's tree view, a father before its children.</summary>
        static string Nodes(RepEditorSession s)
        {
            // The tree view is found by its control name on the editor form.
            TreeView tree = s.Find<TreeView>(s.Editor, "treeViewRowsetTree");
            System.Collections.Generic.List<string> lst = new System.Collections.Generic.List<string>();
            // The delegate is declared as null first so the lambda can call itself: a lambda
            // cannot refer to the variable it initializes. Each node's text is added before its
            // children are walked. A father therefore comes before his children and brothers keep
            // their order on screen, so SYSTACTION with its child SYSTACTIONTXT gives
            // "SYSTACTION,SYSTACTIONTXT". An empty tree gives an empty string.
            System.Action<TreeNodeCollection> walk = null;
            walk = nodes => { foreach (TreeNode n in nodes) { lst.Add(n.Text); walk(n.Nodes); } };
            walk(tree.Nodes);
            return string.Join(",", lst);
        }

        [Fact]
        public void ARowsetTreeOpensOnItsNodesAndAnEditIsSaved()
        {
            RepEditorSession.Run(false, s =>
            {
                // Opening card ACTION must show the rowset tree child, not dirty, with root
                // SYSTACTION followed by its child SYSTACTIONTXT.
                s.SelectList("LISTVIEWCARD");
                s.SelectItem("ACTION");
                Assert.IsType<frmRepEditorChildRowsetTree>(s.Child);
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("SYSTACTION,SYSTACTIONTXT", Nodes(s));

                // Typing the description makes the record dirty, and ItemSave clears that and
                // writes CARDSDESC of the row keyed by system, module and card.
                s.Type(s.Editor, "fldROWSETTREESDESC", "Actions");
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("Actions", s.ReadColumn("SELECT CARDSDESC FROM MODCARD WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='MISAVIA' AND CARDNAME='ACTION'"));
            });
        }

        [Fact]
        public void ShowRowsetTreeDrawsTheHeaderOfEachBox()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWCARD");
                s.SelectItem("ACTION");
                string strHeaders = null;
                // Controls.Find searches all children and can return several controls with the
                // same name, so each box found adds one entry. The pixel read is centred across
                // the box and one pixel below its top edge, in the header strip, and is written as
                // hex ARGB.
                s.Answer(dlg =>
                {
                    // the header's colour above its name (the list's own colour where it is not drawn)
                    strHeaders = string.Join(",", dlg.Controls.Find("SYSTACTION", true).Concat(dlg.Controls.Find("SYSTACTIONTXT", true))
                        .Select(box => box.Name + " " + RepEditorSession.ScreenColor(box, new System.Drawing.Point(box.ClientSize.Width / 2, 1)).ToArgb().ToString("X")));
                    return false;
                });
                s.Find<Button>(s.Editor, "btnShowRowsetTree").PerformClick();
                // Three boxes are found for each rowset, and every box shows the same header
                // colour.
                Assert.Equal("SYSTACTION FFD4DDEF,SYSTACTION FFD4DDEF,SYSTACTION FFD4DDEF,SYSTACTIONTXT FFD4DDEF,SYSTACTIONTXT FFD4DDEF,SYSTACTIONTXT FFD4DDEF", strHeaders);
            });
        }

        [Fact]
        public void ANewRowsetTreeIsNamedInItsKeyDialogOnItsRootRowsetAndSaved()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWCARD");
                // The key dialog is answered with the tree's name as typed and its root rowset,
                // then confirmed with OK. It must be registered before ItemNew, because the
                // command opens the dialog.
                s.Answer(pk =>
                {
                    s.Type(pk, "fldROWSETTREENAMECASE", "ActionTree");
                    s.Type(pk, "fldROWSETNAME", "SYSTACTION");
                    s.Find<Button>(pk, "butOk").PerformClick();
                    return true;
                });
                s.Command("ItemNew");
                Assert.IsType<frmRepEditorChildRowsetTree>(s.Child);
                // A new tree holds only its root rowset.
                Assert.Equal("SYSTACTION", Nodes(s));
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // The card's key is stored upper-cased as ACTIONTREE, while CARDNAMECASE keeps
                // "ActionTree" as typed.
                Assert.Equal("ActionTree", s.ReadColumn("SELECT CARDNAMECASE FROM MODCARD WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='MISAVIA' AND CARDNAME='ACTIONTREE'"));
                // The root node is saved with CARDGRPID 10 and father 0, the father value that the
                // other root rows also carry.
                Assert.Equal("10|SYSTACTION|0", s.ReadColumn("SELECT CARDGRPID || '|' || GRPNAME || '|' || FATHERCARDGRPID FROM MODCARDGRP WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='MISAVIA' AND CARDNAME='ACTIONTREE'"));
            });
        }

        [Fact]
        public void ARowsetTreeAMacroReadsIsNotDeleted()
        {
            RepEditorSession.Run(false, s =>
            {
                // A macro row that names card ACTION gives the integrity check a user of this
                // rowset tree.
                s.Exec("INSERT INTO APPMACRO (APPSYSTNAME, APPNAME, MACROUNIQUENAME, SECTFULLPATH, MACROTYPE, CARDNAME) VALUES ('SOLLAZO', 'MISAVIA', 'FINDACTION', '$ROOT.', 1, 'ACTION')");
                s.SelectList("LISTVIEWCARD");
                s.SelectItem("ACTION");
                // A shared helper tries the delete, cancels it in the integrity dialog and returns
                // what that dialog listed.
                string strListed = EditorsTableTests.DeleteCancelledInIntegrityDialog(s);
                Assert.Equal("CheckIntegrityUI: The RowsetTree cannot be deleted while these use it.", s.Dialogs.Last());
                // The user is listed as system, section path, program and macro name, joined by "
                // - ".
                Assert.Equal("SOLLAZO - $ROOT. - MISAVIA - FINDACTION", strListed);
                // Both nodes of ACTION are still stored after the cancelled delete.
                Assert.Equal("2", s.ReadColumn("SELECT COUNT(*) FROM MODCARDGRP WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='MISAVIA' AND CARDNAME='ACTION'"));
            });
        }

        [Fact]
        public void ANodeIsAddedUnderTheNodeChosenAndSaved()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWCARD");
                s.SelectItem("ACTION");
                TreeView tree = s.Find<TreeView>(s.Editor, "treeViewRowsetTree");
                // The root is selected in code, and Pump runs before the context menu item is
                // clicked, so the new node is added under SYSTACTION.
                tree.SelectedNode = tree.Nodes[0];
                RepEditorSession.Pump();
                tree.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Name == "miItemNewNode").PerformClick();
                RepEditorSession.Pump();
                // Naming the new node's rowset makes the tree dirty.
                s.Type(s.Editor, "fldROWSETNAME", "GRPAPPCTL");
                Assert.True(s.Child.IsDirtyB());
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // The rows are concatenated in CARDGRPID order. The existing nodes keep ids 1 and
                // 2, and the new GRPAPPCTL gets id 12 with father 1, which is SYSTACTION.
                Assert.Equal("1|SYSTACTION|0,2|SYSTACTIONTXT|1,12|GRPAPPCTL|1", s.ReadColumn("SELECT GROUP_CONCAT(R) FROM (SELECT CARDGRPID || '|' || GRPNAME || '|' || FATHERCARDGRPID AS R FROM MODCARDGRP WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='MISAVIA' AND CARDNAME='ACTION' ORDER BY CARDGRPID)"));
            });
        }

        [Fact]
        public void ANodeIsDeletedWithItsChildrenAndSaved()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWCARD");
                s.SelectItem("GROUP");
                TreeView tree = s.Find<TreeView>(s.Editor, "treeViewRowsetTree");
                // GRPAPPQUEST is a child of the root GRPMODGRP and has children of its own.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "GRPAPPQUEST");
                RepEditorSession.Pump();
                tree.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Name == "miDelNode").PerformClick();
                RepEditorSession.Pump();
                // GRPAPPQUEST goes together with its descendants GRPAPPQUESTTXT and SYSQUESTTXT,
                // both in the tree and, after the save, in the stored rows.
                Assert.Equal("GRPMODGRP,GRPMODGRPTXT,GRPAPPCTL", Nodes(s));
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("GRPMODGRP,GRPMODGRPTXT,GRPAPPCTL", s.ReadColumn("SELECT GROUP_CONCAT(GRPNAME) FROM (SELECT GRPNAME FROM MODCARDGRP WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='MISAVIA' AND CARDNAME='GROUP' ORDER BY CARDGRPID)"));
            });
        }

        [Fact]
        public void ANodeMovedUpTakesItsBrothersNumberAndItsChildrenFollowTheirFather()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWCARD");
                s.SelectItem("GROUP");
                TreeView tree = s.Find<TreeView>(s.Editor, "treeViewRowsetTree");
                // GRPAPPCTL starts below its brother GRPAPPQUEST under the root.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "GRPAPPCTL");
                RepEditorSession.Pump();
                s.Find<Button>(s.Editor, "butUp").PerformClick();
                RepEditorSession.Pump();
                // After butUp, GRPAPPCTL shows before GRPAPPQUEST, whose subtree moves with it.
                Assert.Equal("GRPMODGRP,GRPMODGRPTXT,GRPAPPCTL,GRPAPPQUEST,GRPAPPQUESTTXT,SYSQUESTTXT", Nodes(s));
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // GRPAPPCTL takes id 3, its brother's old number, and GRPAPPQUEST gets 5. The
                // children's father ids are rewritten to match: GRPAPPQUESTTXT (4) points to 5,
                // and SYSQUESTTXT (6) points to 4.
                Assert.Equal("1|GRPMODGRP|0,2|GRPMODGRPTXT|1,3|GRPAPPCTL|1,4|GRPAPPQUESTTXT|5,5|GRPAPPQUEST|1,6|SYSQUESTTXT|4", s.ReadColumn("SELECT GROUP_CONCAT(R) FROM (SELECT CARDGRPID || '|' || GRPNAME || '|' || FATHERCARDGRPID AS R FROM MODCARDGRP WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='MISAVIA' AND CARDNAME='GROUP' ORDER BY CARDGRPID)"));
            });
        }
    }
}
