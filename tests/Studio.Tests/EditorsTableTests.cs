/*
 * Drives the repository editor's table editor through a RepEditorSession and supplies helpers the
 * rowset tests share. Choose selects list lines by a column's text, ClickToolButton raises a tool
 * bar's ItemClicked through reflection and pumps, DeleteCancelledInIntegrityDialog answers the
 * delete confirmation and the integrity dialog and returns what the latter listed, and NewTable
 * registers handlers for the key and column dialogs before ItemNew opens them. The tests cover the
 * column, index and foreign key dialogs, the column tool bar's moves and deletes, integrity
 * checks, moves, copies and the update wizard. Results are checked against recorded dialogs and
 * SQL read back from the repository.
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
    /// <summary>The table editor (SYSTTABLE with its columns, indexes and foreign keys) in the repository editor.</summary>
    public class EditorsTableTests
    {
        /// <summary>Chooses lines of a list by the text of a column, as a click with Ctrl does.</summary>
        internal static void Choose(ListViewRowset list, string strColumn, params string[] arrValues)
        {
            // FindIndex gives -1 when no header is strColumn, and SubItems[-1] then throws, so a
            // wrong header fails the test.
            int iColumn = list.Columns.Cast<ColumnHeader>().ToList().FindIndex(c => c.Text == strColumn);
            foreach (ListViewItem item in list.Items)
                item.Selected = arrValues.Contains(item.SubItems[iColumn].Text);
        }

        /// <summary>A click on a tool bar's button as the mouse gives it (Mono's PerformClick does not tell the tool bar).</summary>
        internal static void ClickToolButton(ToolStrip bar, string strButton)
        {
            ToolStripItem item = bar.Items[strButton];
            // The button must be enabled, as it must be for a user's click; the assertion message
            // names it.
            Assert.True(item.Enabled, strButton);
            // OnItemClicked is protected, so it is called through reflection with click arguments
            // for the item.
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { new ToolStripItemClickedEventArgs(item) });
            RepEditorSession.Pump();
        }

        /// <summary>The item's delete confirmed, then its integrity dialog cancelled (closed when it offers no Cancel): the references the dialog listed (under its heading).</summary>
        internal static string DeleteCancelledInIntegrityDialog(RepEditorSession s)
        {
            string strListed = null;
            // Yes goes to the delete confirmation; the second handler takes the integrity dialog
            // that follows.
            s.Answer(box => { box.DialogResult = DialogResult.Yes; return true; });
            s.Answer(dlg =>
            {
                // the heading as laid out once shown
                Control lblHeading = dlg.Controls.Find("lblIntegMessage", true)[0];
                // Layout is forced on the heading's parent so its Height tells whether it is
                // shown; a zero height puts '(no heading) ' before the result.
                lblHeading.Parent.PerformLayout();
                strListed = (lblHeading.Height > 0 ? "" : "(no heading) ")
                    + string.Join(",", dlg.Controls.Find("pnlMain", true)[0].Controls.OfType<ListBox>().SelectMany(l => l.Items.Cast<object>()));
                Control[] arrCancel = dlg.Controls.Find("butCancel", true);
                // Cancel is clicked when the dialog has exactly one butCancel; otherwise the
                // dialog is closed.
                if (arrCancel.Length == 1)
                    ((Button)arrCancel[0]).PerformClick();
                else
                    dlg.Close();
                return true;
            });
            // ItemDel opens both dialogs; the text captured inside the handler is then returned.
            s.Command("ItemDel");
            return strListed;
        }

        /// <summary>A new table named in its key dialog, its columns chosen in the column dialog that opens then.</summary>
        internal static void NewTable(RepEditorSession s, string strName, params string[] arrColumns)
        {
            // Handlers for the table key dialog and the column dialog are registered before
            // ItemNew opens them.
            s.SelectList("LISTVIEWTABLE");
            s.Answer(pk =>
            {
                s.Type(pk, "fldTABLENAMECASE", strName);
                s.Find<Button>(pk, "butOk").PerformClick();
                return true;
            });
            s.Answer(dlg =>
            {
                Choose(s.Find<ListViewRowset>(dlg, "lvAvailableCol"), "COLNAME", arrColumns);
                // butLeft moves the chosen available columns to the selected side before OK.
                s.Find<Button>(dlg, "butLeft").PerformClick();
                s.Find<Button>(dlg, "butOk").PerformClick();
                return true;
            });
            s.Command("ItemNew");
        }

        [Fact]
        public void ANewTableIsCreatedThroughItsKeyDialogWithItsColumnsAndSaved()
        {
            RepEditorSession.Run(false, s =>
            {
                NewTable(s, "Orders", "APPSYSTNAME", "TABLENAME", "COLNAME");
                // The key dialog comes first and the column dialog second.
                Assert.Equal(new[] { "frmRepEditorChildTablePK: New table", "frmTableColumn: Add a column to the table" }, s.Dialogs);
                frmRepEditorChildTable table = Assert.IsType<frmRepEditorChildTable>(s.Child);
                // The root rowset holds the table line: the typed Orders becomes TABLENAME ORDERS
                // and TABLENAMECASE Orders, and its first child rowset holds the three columns.
                Rowset rsTable = table.RowsetTree.RootRowset;
                Assert.Equal("ORDERS", rsTable.Fields["TABLENAME"].Value);
                Assert.Equal("Orders", rsTable.Fields["TABLENAMECASE"].Value);
                Assert.Equal("SOLLAZO", rsTable.Fields["APPSYSTNAME"].Value);
                Assert.Equal(3, rsTable.ChildRowsets[0].LineCount);

                // a table without a primary key index is saved with a warning
                s.Command("ItemSave");
                Assert.Equal("MessageBoxForm: The table has no primary key.", s.Dialogs.Last());
                Assert.False(table.IsDirtyB(), "saved");
                Assert.Equal("Orders", s.ReadColumn("SELECT TABLENAMECASE FROM SYSTTABLE WHERE APPSYSTNAME='SOLLAZO' AND TABLENAME='ORDERS'"));
                // The saved table row has TABLECREATION set.
                Assert.Equal("1", s.ReadColumn("SELECT COUNT(*) FROM SYSTTABLE WHERE TABLENAME='ORDERS' AND TABLECREATION IS NOT NULL"));
                Assert.Equal("3", s.ReadColumn("SELECT COUNT(*) FROM SYSTTABLECOL WHERE APPSYSTNAME='SOLLAZO' AND TABLENAME='ORDERS' AND SECTFULLPATH='$ROOT.'"));
                // The first column chosen is saved with COLPOS 10.
                Assert.Equal("10", s.ReadColumn("SELECT COLPOS FROM SYSTTABLECOL WHERE TABLENAME='ORDERS' AND COLNAME='APPSYSTNAME'"));
                // each column shows the type and size of its column definition
                Assert.Equal("VARCHAR(254)", s.ReadColumn("SELECT COLTYPEDESC FROM SYSTTABLECOL WHERE TABLENAME='ORDERS' AND COLNAME='APPSYSTNAME'"));

                // the list shows the new table; opened again, it holds what was saved
                s.SelectList("LISTVIEWCOL");
                // Going to another list and back reads the table list again before ORDERS is
                // selected.
                s.SelectList("LISTVIEWTABLE");
                s.SelectItem("ORDERS");
                table = Assert.IsType<frmRepEditorChildTable>(s.Child);
                Assert.Equal(3, table.RowsetTree.RootRowset.ChildRowsets[0].LineCount);
                Assert.False(table.IsDirtyB(), "opened");
            });
        }

        /// <summary>A saved table of three columns, its column tool bar on the first one.</summary>
        private static DalteRia.Framework.Window.RowsetTreeDefNodeToolbar SavedTablesColumnBar(RepEditorSession s)
        {
            // The table is saved before its tool bar is used, so the moves and deletes work on
            // saved lines; the tests below show the lines run APPSYSTNAME, COLNAME, TABLENAME, and
            // butFirst puts the bar on APPSYSTNAME.
            NewTable(s, "Orders", "APPSYSTNAME", "TABLENAME", "COLNAME");
            s.Command("ItemSave");
            DalteRia.Framework.Window.RowsetTreeDefNodeToolbar bar = s.Find<DalteRia.Framework.Window.RowsetTreeDefNodeToolbar>(s.Editor, "tbTableColumn");
            ClickToolButton(bar, "butFirst");
            return bar;
        }

        [Fact]
        public void TheColumnDialogsListsStayApartAfterTheColumnEditorAndOkAddsTheChosenColumnsOnly()
        {
            RepEditorSession.Run(false, s =>
            {
                string strShown = null;
                s.SelectList("LISTVIEWTABLE");
                s.Answer(pk =>
                {
                    s.Type(pk, "fldTABLENAMECASE", "Orders");
                    s.Find<Button>(pk, "butOk").PerformClick();
                    return true;
                });
                s.Answer(dlg =>
                {
                    Choose(s.Find<ListViewRowset>(dlg, "lvAvailableCol"), "COLNAME", "APPSYSTNAME", "TABLENAME");
                    s.Find<Button>(dlg, "butLeft").PerformClick();
                    // the column editor, opened by the selected list's link and closed, has the lists read again
                    LinkLabel link = s.Find<LinkLabel>(dlg, "linkSelectedCol");
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    strShown = string.Join(",", s.Find<ListViewRowset>(dlg, "lvSelectedCol").Items.Cast<ListViewItem>().Select(i => i.Text))
                        + "; available: " + s.Find<ListViewRowset>(dlg, "lvAvailableCol").Items.Cast<ListViewItem>().Count(i => i.Text == "APPSYSTNAME" || i.Text == "TABLENAME");
                    s.Find<Button>(dlg, "butOk").PerformClick();
                    return true;
                });
                s.Command("ItemNew");
                Assert.Equal("APPSYSTNAME,TABLENAME; available: 0", strShown);
                Assert.Equal(2, s.Child.RowsetTree.RootRowset.ChildRowsets[0].LineCount);
            });
        }

        [Fact]
        public void TheColumnDialogListsTheSystemsColumnsByTheirNames()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWTABLE");
                s.SelectItem("APPBLOB");
                // the grid shows the type of the studio's own columns
                Assert.Equal("VARCHAR(254)", Assert.IsType<frmRepEditorChildTable>(s.Child).RowsetTree.RootRowset.ChildRowsets[0].Fields["COLTYPEDESC"].Value);
                string strShown = null;
                s.Answer(dlg =>
                {
                    ListViewRowset list = s.Find<ListViewRowset>(dlg, "lvAvailableCol");
                    strShown = string.Join(",", list.Columns.Cast<ColumnHeader>().Select(c => c.Text)) + ": " + list.Items[0].Text;
                    return false;
                });
                ClickToolButton(s.Find<ToolStrip>(s.Editor, "tbTableColumn"), "butNew");
                Assert.Equal("COLNAME,Full name: ACCESSCAT", strShown);
            });
        }

        [Fact]
        public void ASavedColumnDeletedInTheToolBarGivesWayToTheNextOneAndTheLastOneToNone()
        {
            RepEditorSession.Run(false, s =>
            {
                DalteRia.Framework.Window.RowsetTreeDefNodeToolbar bar = SavedTablesColumnBar(s);
                // butNext moves to COLNAME; the three deletes then show TABLENAME (the next line),
                // APPSYSTNAME (the only one left) and none, when CurrentLine is negative.
                ClickToolButton(bar, "butNext");
                string strShown = "";
                for (int i = 0; i < 3; i++)
                {
                    ClickToolButton(bar, "butDelete");
                    Rowset rs = bar.RowsetTreeDefNodeHandler.Rowset;
                    strShown += (rs.CurrentLine < 0 ? "none" : rs.Fields["COLNAME"].Value) + ";";
                }
                Assert.Equal("TABLENAME;APPSYSTNAME;none;", strShown);
                // With no line left, butFirst is disabled.
                Assert.False(bar.Items["butFirst"].Enabled);
            });
        }

        [Fact]
        public void TheToolBarsMovesGoOverADeletedColumn()
        {
            RepEditorSession.Run(false, s =>
            {
                DalteRia.Framework.Window.RowsetTreeDefNodeToolbar bar = SavedTablesColumnBar(s);
                // Deleting APPSYSTNAME leaves COLNAME current; then Next gives TABLENAME, Previous
                // COLNAME, Last TABLENAME and First COLNAME, as the expected string traces.
                ClickToolButton(bar, "butDelete");
                string strShown = "";
                foreach (string strButton in new[] { "butNext", "butPrevious", "butLast", "butFirst" })
                {
                    ClickToolButton(bar, strButton);
                    strShown += bar.RowsetTreeDefNodeHandler.Rowset.Fields["COLNAME"].Value + ";";
                }
                Assert.Equal("TABLENAME;COLNAME;TABLENAME;COLNAME;", strShown);
                // the first column left: none before it
                Assert.False(bar.Items["butPrevious"].Enabled);
            });
        }

        [Fact]
        public void AColumnGoneFromTheCatalogIsDeletedFromItsTableAndTheTableSaved()
        {
            RepEditorSession.Run(false, s =>
            {
                // TMPCOL is added to SYSTCOL so the column dialog can offer it.
                s.Exec("INSERT INTO SYSTCOL (APPSYSTNAME, SECTFULLPATH, COLNAME, COLNAMECASE, COLTYPE, COLMAXSIZE) VALUES ('SOLLAZO', '$ROOT.', 'TMPCOL', 'TMPCOL', 1, 10)");
                NewTable(s, "Orders", "APPSYSTNAME", "TMPCOL");
                s.Command("ItemSave");
                // the column leaves the catalog; its line in the table is deleted and the table saved
                s.Exec("DELETE FROM SYSTCOL WHERE COLNAME='TMPCOL'");
                DalteRia.Framework.Window.RowsetTreeDefNodeToolbar bar = s.Find<DalteRia.Framework.Window.RowsetTreeDefNodeToolbar>(s.Editor, "tbTableColumn");
                ClickToolButton(bar, "butFirst");
                // The lines are APPSYSTNAME then TMPCOL, so butFirst then butNext reaches TMPCOL.
                ClickToolButton(bar, "butNext");
                Assert.Equal("TMPCOL", bar.RowsetTreeDefNodeHandler.Rowset.Fields["COLNAME"].Value);
                ClickToolButton(bar, "butDelete");
                s.Command("ItemSave");
                // If the save leaves the table changed, the recorded dialogs become the assertion
                // message.
                Assert.False(s.Child.IsDirtyB(), string.Join(" | ", s.Dialogs));
                // Only APPSYSTNAME remains in SYSTTABLECOL for ORDERS.
                Assert.Equal("APPSYSTNAME", s.ReadColumn("SELECT GROUP_CONCAT(COLNAME) FROM SYSTTABLECOL WHERE TABLENAME='ORDERS'"));
            });
        }

        [Fact]
        public void ATablesPrimaryKeyAndForeignKeyAreMadeInTheirDialogs()
        {
            RepEditorSession.Run(false, s =>
            {
                NewTable(s, "Orders", "APPSYSTNAME", "TABLENAME");
                // the primary key: the index tool bar's New opens the index dialog, its columns chosen there
                bool bEditable = false;
                s.Answer(dlg =>
                {
                    // the table may be updated, so the dialog's column list and grid are editable
                    bEditable = s.Find<ListViewRowset>(dlg, "lvAvailableCol").Enabled && !s.Find<DataGrid>(dlg, "dgSelectedCol").ReadOnly;
                    s.Type(dlg, "fldINDEXNAMECASE", "PkOrders");
                    // The text Primary key typed into INDEXTYPE is saved as INDEXTYPE 3, as
                    // asserted below.
                    s.Type(dlg, "fldINDEXTYPE", "Primary key");
                    Choose(s.Find<ListViewRowset>(dlg, "lvAvailableCol"), "COLNAME", "APPSYSTNAME", "TABLENAME");
                    s.Find<Button>(dlg, "butLeft").PerformClick();
                    s.Find<Button>(dlg, "butOk").PerformClick();
                    return true;
                });
                ClickToolButton(s.Find<ToolStrip>(s.Editor, "tbTableIndex"), "butNew");
                s.Command("ItemSave");
                Assert.Equal("frmTableIndex: New index", s.Dialogs.Last());
                Assert.True(bEditable, "index dialog editable");
                Assert.Equal("3", s.ReadColumn("SELECT INDEXTYPE FROM SYSTTABLEIND WHERE TABLENAME='ORDERS' AND INDEXNAME='PKORDERS'"));
                // The index columns are read back in COLPOS order.
                Assert.Equal("APPSYSTNAME,TABLENAME", s.ReadColumn("SELECT GROUP_CONCAT(COLNAME) FROM (SELECT COLNAME FROM SYSTTABLEINDCOL WHERE TABLENAME='ORDERS' ORDER BY COLPOS)"));

                // a foreign key of another table to it: the foreign key tool bar's New opens its dialog
                NewTable(s, "OrderLines", "APPSYSTNAME", "TABLENAME", "COLNAME");
                s.Answer(dlg =>
                {
                    s.Type(dlg, "fldFKNAMECASE", "FkOrders");
                    // RELTABLENAME names ORDERS, the table made and saved above.
                    s.Type(dlg, "fldRELTABLENAME", "ORDERS");
                    Choose(s.Find<ListViewRowset>(dlg, "lvAvailableCol"), "COLNAME", "APPSYSTNAME", "TABLENAME");
                    s.Find<Button>(dlg, "butLeft").PerformClick();
                    s.Find<Button>(dlg, "butOk").PerformClick();
                    return true;
                });
                ClickToolButton(s.Find<ToolStrip>(s.Editor, "tbTableFK"), "butNew");
                Assert.Equal("frmTableFK: New foreign key", s.Dialogs.Last());
                s.Command("ItemSave");
                Assert.Equal("ORDERS", s.ReadColumn("SELECT RELTABLENAME FROM SYSTTABLEFK WHERE TABLENAME='ORDERLINES' AND FKNAME='FKORDERS'"));
                // The foreign key columns are read back in COLPOS order.
                Assert.Equal("APPSYSTNAME,TABLENAME", s.ReadColumn("SELECT GROUP_CONCAT(COLNAME) FROM (SELECT COLNAME FROM SYSTTABLEFKCOL WHERE TABLENAME='ORDERLINES' ORDER BY COLPOS)"));
            });
        }
    
        [Fact]
        public void AForeignKeyNamedLikeAnotherOneInOtherCaseIsRefused()
        {
            RepEditorSession.Run(false, s =>
            {
                EditorsRowsetTests.MakeTables(s, true);
                s.SelectList("LISTVIEWTABLE");
                s.SelectItem("ORDERLINES");
                s.Answer(dlg =>
                {
                    // fkOrders differs from the existing FkOrders only in case.
                    s.Type(dlg, "fldFKNAMECASE", "fkOrders");
                    s.Type(dlg, "fldRELTABLENAME", "ORDERS");
                    Choose(s.Find<ListViewRowset>(dlg, "lvAvailableCol"), "COLNAME", "APPSYSTNAME");
                    s.Find<Button>(dlg, "butLeft").PerformClick();
                    s.Find<Button>(dlg, "butOk").PerformClick();
                    // When OK is refused the dialog stays visible and is cancelled, so it is
                    // closed either way.
                    if (dlg.Visible)
                        s.Find<Button>(dlg, "butCancel").PerformClick();
                    return true;
                });
                ClickToolButton(s.Find<ToolStrip>(s.Editor, "tbTableFK"), "butNew");
                Assert.Equal("MessageBoxForm: Another foreign key of the table has this name.", s.Dialogs.Last());
                s.Command("ItemSave");
                // Only the FKORDERS made by MakeTables is saved.
                Assert.Equal("FKORDERS", s.ReadColumn("SELECT GROUP_CONCAT(FKNAME) FROM SYSTTABLEFK WHERE TABLENAME='ORDERLINES'"));
            });
        }

        [Fact]
        public void ATableARowsetReadsIsNotDeletedWhenItsIntegrityDialogIsCancelled()
        {
            RepEditorSession.Run(false, s =>
            {
                NewTable(s, "Orders", "APPSYSTNAME", "TABLENAME");
                s.Command("ItemSave");
                Connection cnx = s.Repo.App.DataConnection;
                // The rowset reading ORDERS is written through the application's data connection
                // and committed; Execute and Commit must each return 0.
                Assert.Equal(0, cnx.Execute("INSERT INTO MODGRP (APPSYSTNAME, SECTFULLPATH, MODNAME, GRPNAME, GRPNAMECASE, TABLENAME) VALUES ('SOLLAZO', '$ROOT.', 'MISAVIA', 'ORDERROWS', 'OrderRows', 'ORDERS')"));
                Assert.Equal(0, cnx.Commit());

                // the delete is confirmed, then the integrity dialog lists the rowset reading the table
                string strListed = EditorsTableTests.DeleteCancelledInIntegrityDialog(s);
                Assert.Equal("frmIntegrityTable: The table cannot be deleted while these use it.", s.Dialogs.Last());
                // The listed entry gives the section, module and name of ORDERROWS.
                Assert.Equal("$ROOT. - MISAVIA - ORDERROWS", strListed);
                Assert.Equal("ORDERS", s.ReadColumn("SELECT TABLENAME FROM SYSTTABLE WHERE TABLENAME='ORDERS'"));
                // The editor still holds the table after the cancel.
                Assert.Equal("ORDERS", s.Child.RowsetTree.RootRowset.Fields["TABLENAME"].Value);
            });
        }
    
        [Fact]
        public void ATableIsMovedToAnotherSectionAndMadeInTheDatabaseByTheUpdateWizard()
        {
            RepEditorSession.Run(false, s =>
            {
                Connection cnx = s.Repo.App.DataConnection;
                // A SALES section under $ROOT is added as the target of the move.
                Assert.Equal(0, cnx.Execute("INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME, FATHERSECT) VALUES ('SOLLAZO', '$ROOT.SALES.', 'SALES', '$ROOT')"));
                Assert.Equal(0, cnx.Commit());
                NewTable(s, "Orders", "APPSYSTNAME", "TABLENAME");
                s.Command("ItemSave");

                // Move to: the sections the table may go to
                s.Answer(dlg =>
                {
                    // The target section is set in the Move To dialog's field before OK.
                    s.Find<FldGeneric>(dlg, "fldSECTFULLPATH").Text = "$ROOT.SALES.";
                    s.Find<Button>(dlg, "butOK").PerformClick();
                    return true;
                });
                s.Command("miMoveTo");
                Assert.Equal("frmMoveTo: Move To", s.Dialogs.Last());
                Assert.Equal("$ROOT.SALES.", s.ReadColumn("SELECT SECTFULLPATH FROM SYSTTABLE WHERE TABLENAME='ORDERS'"));

                // the tree is read again: the table is gone from its old section's list and shows in the new one's
                Assert.False(s.ListShows("ORDERS"));
                // EditorsLevelTests.SectionList gives the tree node of the table list in
                // $ROOT.SALES.
                s.Editor.TreeView.SelectedNode = EditorsLevelTests.SectionList(s, "$ROOT.SALES.", "LISTVIEWTABLE");
                RepEditorSession.Pump();
                // the update wizard makes the table in the data connection (here the repository's) and offers the normalization
                s.SelectItem("ORDERS");
                // The normalization question is answered No.
                s.Answer(box => { box.DialogResult = DialogResult.No; return true; });
                s.Command("miUpdateWizard");
                Assert.Equal("MessageBoxForm: " + s.Repo.App.GetAtomText("lblAskToNormalize"), s.Dialogs.Last());
                // The table is looked up in the data connection's sqlite_master.
                Assert.Equal("ORDERS", s.ReadColumn("SELECT UPPER(name) FROM sqlite_master WHERE type='table' AND UPPER(name)='ORDERS'"));
            });
        }
    
        [Fact]
        public void ATableMovedToASystemWithoutItsColumnsStaysAsItWas()
        {
            RepEditorSession.Run(false, s =>
            {
                // A second system OTHER is made with its own section, the target of the move.
                s.Exec("INSERT INTO SYSTSYST (APPSYSTNAME, APPSYSTNAMECASE, SYSTLANGUE) VALUES ('OTHER', 'OTHER', 2)");
                s.Exec("INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME) VALUES ('OTHER', 'OTHER.', 'OTHER')");
                NewTable(s, "Orders", "APPSYSTNAME");
                s.Command("ItemSave");
                // dropped on the other system's section (as the tree's drop gives it): its catalog lacks the column
                sollazo.BusinessObjets.StudioTypedRowsetTreeBase table = (sollazo.BusinessObjets.StudioTypedRowsetTreeBase)s.Child.RowsetTree;
                // Move is called directly with field and value pairs; it returns false and the
                // root rowset keeps its single line under SOLLAZO, unchanged.
                Assert.False(table.Move(new[] { new[] { "APPSYSTNAME", "OTHER" }, new[] { "SECTFULLPATH", "OTHER." } }));
                Assert.Equal("1 SOLLAZO", table.RootRowset.LineCount + " " + table.RootRowset.Fields["APPSYSTNAME"].Value);
                Assert.False(s.Child.IsDirtyB());
            });
        }

        [Fact]
        public void ATableOfAnotherSystemIsCopiedFromWithItsColumns()
        {
            RepEditorSession.Run(false, s =>
            {
                s.Exec("INSERT INTO SYSTSYST (APPSYSTNAME, APPSYSTNAMECASE, SYSTLANGUE) VALUES ('OTHER', 'OTHER', 2)");
                s.Exec("INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME) VALUES ('OTHER', 'OTHER.', 'OTHER')");
                // OTHER holds CUSTOMERS with two columns, the source of the copy.
                s.Exec("INSERT INTO SYSTTABLE (APPSYSTNAME, TABLENAME, SECTFULLPATH, TABLENAMECASE, TABLETYPE) VALUES ('OTHER', 'CUSTOMERS', 'OTHER.', 'Customers', 1)");
                s.Exec("INSERT INTO SYSTTABLECOL (APPSYSTNAME, TABLENAME, COLNAME, SECTFULLPATH, COLPOS) VALUES ('OTHER', 'CUSTOMERS', 'APPSYSTNAME', 'OTHER.', 10)");
                s.Exec("INSERT INTO SYSTTABLECOL (APPSYSTNAME, TABLENAME, COLNAME, SECTFULLPATH, COLPOS) VALUES ('OTHER', 'CUSTOMERS', 'TABLENAME', 'OTHER.', 20)");
                NewTable(s, "Orders", "APPSYSTNAME");
                // miCopyFrom opens the child's CopyFromForm, where system, section and table are
                // chosen in that order before butCopy.
                s.Command("miCopyFrom");
                Form f = s.Child.CopyFromForm;
                s.Choose(f, "fldAPPSYSTNAME", "OTHER");
                s.Choose(f, "fldSECTFULLPATH", "OTHER.");
                s.Choose(f, "fldTABLENAMECHOICE", "CUSTOMERS");
                s.Find<Button>(f, "butCopy").PerformClick();
                RepEditorSession.Pump();
                // The copy takes CUSTOMERS' name but keeps the current system SOLLAZO.
                Assert.Equal("CUSTOMERS|SOLLAZO", s.Child.RowsetTree.RootRowset.Fields["TABLENAME"].Value + "|" + s.Child.RowsetTree.RootRowset.Fields["APPSYSTNAME"].Value);
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("Customers", s.ReadColumn("SELECT TABLENAMECASE FROM SYSTTABLE WHERE APPSYSTNAME='SOLLAZO' AND TABLENAME='CUSTOMERS'"));
                // The copied columns keep their COLPOS order.
                Assert.Equal("APPSYSTNAME,TABLENAME", s.ReadColumn("SELECT GROUP_CONCAT(COLNAME) FROM (SELECT COLNAME FROM SYSTTABLECOL WHERE APPSYSTNAME='SOLLAZO' AND TABLENAME='CUSTOMERS' ORDER BY COLPOS)"));
                // ORDERS, the name typed in NewTable, is not saved: the copied name replaces it.
                Assert.Null(s.ReadColumn("SELECT TABLENAME FROM SYSTTABLE WHERE APPSYSTNAME='SOLLAZO' AND TABLENAME='ORDERS'"));
            });
        }
    }
}
