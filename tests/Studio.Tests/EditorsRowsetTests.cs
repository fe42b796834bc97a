/*
 * Drives the repository editor's rowset editor through a RepEditorSession. Each test opens a
 * session with Run, seeds repository rows with Exec where it needs them, picks the group list and
 * an item, then acts on the editor's controls. Dialog handlers are registered with Answer before
 * the command or click that opens those dialogs. Results are checked against the session's
 * recorded Dialogs and against SQL read back with ReadColumn. FieldList and SelectField find the
 * field list column by the QUNAME prompt, MakeTables and NewRowset build what the foreign key
 * tests share, and EditorsTableTests supplies list choosing, tool bar clicks and the cancelled
 * delete.
 */
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;
using sollazo;
using Xunit;

namespace Studio.Tests
{
    /// <summary>The rowset editor (MODGRP with its fields APPQUEST and their texts) in the repository editor.</summary>
    public class EditorsRowsetTests
    {
        /// <summary>The names the rowset editor's field list shows.</summary>
        internal static string[] FieldList(RepEditorSession s)
        {
            // The list is found by control name under the editor form, and its column by header
            // text rather than by position, so a change in column order does not break the lookup.
            ListView list = s.Find<ListView>(s.Editor, "listViewFields");
            // FindIndex gives -1 when no header equals the prompt of GRPAPPQUEST's QUNAME field;
            // Math.Max then falls back to column 0, the item's own text.
            int iColumn = list.Columns.Cast<ColumnHeader>().ToList().FindIndex(c => c.Text == s.Repo.App.FieldDef("GRPAPPQUEST", "QUNAME").Prompt);
            // Names come back in the list's display order, which the first test compares with the
            // repository's QUINDEX then QUNAME order.
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[System.Math.Max(iColumn, 0)].Text).ToArray();
        }

        [Fact]
        public void ARowsetOpensOnItsFieldListAndAnEditIsSaved()
        {
            RepEditorSession.Run(false, s =>
            {
                // a field after the current one asks for an SQL choice list and names none
                s.Exec("INSERT INTO APPQUEST (APPSYSTNAME, MODNAME, GRPNAME, QUNAME, SECTFULLPATH, QUSTATE, QUINDEX) VALUES ('SOLLAZO', 'MISAVIA', 'ADDMODULE', 'MODNAME', '$ROOT.', 16384, 20)");
                // Opening the group list and selecting ADDMODULE loads it into a rowset child
                // editor, which must be unmodified right after loading.
                s.SelectList("LISTVIEWGROUP");
                s.SelectItem("ADDMODULE");
                Assert.IsType<frmRepEditorChildRowset>(s.Child);
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("ADDMODULE", s.Find<DalteRiaField>(s.Editor, "fldROWSETNAMECASE").Text);
                // its field options and buttons read in English, in the hierarchy's terms
                Assert.Equal("Field outside the rowset", s.Find<CheckBox>(s.Editor, "fldCBFldOutOfRowset").Text);
                Assert.Equal("Properties...", s.Find<Button>(s.Editor, "butInfo").Text);
                // The expected string is SQLite's GROUP_CONCAT over an ordered subquery, so the
                // list must show the fields in QUINDEX then QUNAME order, including the field
                // inserted above with index 20.
                Assert.Equal(s.ReadColumn("SELECT GROUP_CONCAT(QUNAME) FROM (SELECT QUNAME FROM APPQUEST WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='MISAVIA' AND GRPNAME='ADDMODULE' ORDER BY QUINDEX, QUNAME)"), string.Join(",", FieldList(s)));

                // Typing the description marks the rowset as changed before the SQL commands step
                // and the save.
                s.Type(s.Editor, "fldROWSETSDESC", "Modules to add");
                // the SQL commands of the changed rowset wait for that field's list
                Button btnSqlCmds = s.Find<Button>(s.Editor, "btnSqlCmds");
                ((TabControl)btnSqlCmds.Parent.Parent).SelectedTab = (TabPage)btnSqlCmds.Parent;
                btnSqlCmds.PerformClick();
                // Pump follows each click that raises a dialog or changes a selection, before
                // anything is read back.
                RepEditorSession.Pump();
                // The only dialog recorded is the message about the missing SQL command, so the
                // field inserted above, which names no choice list, keeps the SQL commands editor
                // from being recorded.
                Assert.Equal(new[] { "MessageBoxForm: Give the SQL command of the choice list." }, s.Dialogs);
                // The save is checked by the cleared dirty state and by reading the typed
                // description back from MODGRP.GRPSDESC.
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("Modules to add", s.ReadColumn("SELECT GRPSDESC FROM MODGRP WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='MISAVIA' AND GRPNAME='ADDMODULE'"));
            });
        }
    
        /// <summary>The table ORDERS (columns APPSYSTNAME and TABLENAME, the first its key) and, with bForeignKey, ORDERLINES whose foreign key ORDERS.</summary>
        internal static void MakeTables(RepEditorSession s, bool bForeignKey)
        {
            // Catalog rows are written directly with Exec, without the editor: ORDERS with two
            // columns at COLPOS 10 and 20, and an index PKORDERS whose only column is APPSYSTNAME.
            s.Exec("INSERT INTO SYSTTABLE (APPSYSTNAME, TABLENAME, SECTFULLPATH, TABLENAMECASE, TABLETYPE) VALUES ('SOLLAZO', 'ORDERS', '$ROOT.', 'Orders', 1)");
            s.Exec("INSERT INTO SYSTTABLECOL (APPSYSTNAME, TABLENAME, COLNAME, SECTFULLPATH, COLPOS) VALUES ('SOLLAZO', 'ORDERS', 'APPSYSTNAME', '$ROOT.', 10)");
            s.Exec("INSERT INTO SYSTTABLECOL (APPSYSTNAME, TABLENAME, COLNAME, SECTFULLPATH, COLPOS) VALUES ('SOLLAZO', 'ORDERS', 'TABLENAME', '$ROOT.', 20)");
            s.Exec("INSERT INTO SYSTTABLEIND (APPSYSTNAME, TABLENAME, INDEXNAME, SECTFULLPATH, INDEXNAMECASE, INDEXTYPE) VALUES ('SOLLAZO', 'ORDERS', 'PKORDERS', '$ROOT.', 'PkOrders', 3)");
            s.Exec("INSERT INTO SYSTTABLEINDCOL (APPSYSTNAME, TABLENAME, INDEXNAME, COLPOS, SECTFULLPATH, COLNAME, ORDERTYPE) VALUES ('SOLLAZO', 'ORDERS', 'PKORDERS', 10, '$ROOT.', 'APPSYSTNAME', 1)");
            // With bForeignKey false only ORDERS exists, which is all the new rowset test needs.
            if (!bForeignKey)
                return;
            // ORDERLINES lists COLNAME before APPSYSTNAME and has no TABLENAME column; the join
            // test adds one at COLPOS 30.
            s.Exec("INSERT INTO SYSTTABLE (APPSYSTNAME, TABLENAME, SECTFULLPATH, TABLENAMECASE, TABLETYPE) VALUES ('SOLLAZO', 'ORDERLINES', '$ROOT.', 'OrderLines', 1)");
            s.Exec("INSERT INTO SYSTTABLECOL (APPSYSTNAME, TABLENAME, COLNAME, SECTFULLPATH, COLPOS) VALUES ('SOLLAZO', 'ORDERLINES', 'COLNAME', '$ROOT.', 10)");
            s.Exec("INSERT INTO SYSTTABLECOL (APPSYSTNAME, TABLENAME, COLNAME, SECTFULLPATH, COLPOS) VALUES ('SOLLAZO', 'ORDERLINES', 'APPSYSTNAME', '$ROOT.', 20)");
            // The key FKORDERS maps ORDERLINES.APPSYSTNAME to ORDERS, the column the join and
            // choice list commands are built on.
            s.Exec("INSERT INTO SYSTTABLEFK (APPSYSTNAME, TABLENAME, FKNAME, SECTFULLPATH, FKNAMECASE, RELTABLENAME) VALUES ('SOLLAZO', 'ORDERLINES', 'FKORDERS', '$ROOT.', 'FkOrders', 'ORDERS')");
            s.Exec("INSERT INTO SYSTTABLEFKCOL (APPSYSTNAME, TABLENAME, FKNAME, COLPOS, SECTFULLPATH, COLNAME) VALUES ('SOLLAZO', 'ORDERLINES', 'FKORDERS', 10, '$ROOT.', 'APPSYSTNAME')");
        }

        /// <summary>A new rowset named in its key dialog on a table, its fields chosen in the add field dialog that opens then.</summary>
        internal static void NewRowset(RepEditorSession s, string strName, string strTable, params string[] arrFields)
        {
            // Both handlers are registered before ItemNew, which opens the key dialog and then the
            // add field dialog.
            s.SelectList("LISTVIEWGROUP");
            s.Answer(pk =>
            {
                // The name is typed in mixed case; the tests then find the rowset under its
                // upper-case GRPNAME, e.g. OrderRows is read back as ORDERROWS.
                s.Type(pk, "fldRowsetNameCase", strName);
                s.Type(pk, "fldTableName", strTable);
                s.Find<Button>(pk, "butOk").PerformClick();
                return true;
            });
            s.Answer(dlg =>
            {
                // Lines of the available list are chosen by the column headed with the prompt of
                // ADDFIELDLIST's QUNAME field, then moved with butAdd before OK.
                EditorsTableTests.Choose(s.Find<ListViewRowset>(dlg, "lvAvailable"), s.Repo.App.FieldDef("ADDFIELDLIST", "QUNAME").Prompt, arrFields);
                s.Find<Button>(dlg, "butAdd").PerformClick();
                s.Find<Button>(dlg, "butOk").PerformClick();
                return true;
            });
            s.Command("ItemNew");
        }

        [Fact]
        public void ANewRowsetOnATableGetsTheFieldsChosenInTheAddFieldDialog()
        {
            RepEditorSession.Run(false, s =>
            {
                MakeTables(s, false);
                NewRowset(s, "OrderRows", "ORDERS", "APPSYSTNAME", "TABLENAME");
                // The add field dialog's title is cut to its type name for the comparison, so only
                // the key dialog's title is checked in full.
                Assert.Equal(new[] { "frmRepEditorChildRowsetPK: New rowset", "frmRepEditorChildRowsetAddField: " }, s.Dialogs.Select(d => d.StartsWith("frmRepEditorChildRowsetAddField") ? "frmRepEditorChildRowsetAddField: " : d));
                // The field list shows the chosen columns in the order they were given.
                Assert.Equal(new[] { "APPSYSTNAME", "TABLENAME" }, FieldList(s));
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // GRPNAMECASE keeps the typed case and TABLENAME the table named in the key
                // dialog.
                Assert.Equal("OrderRows|ORDERS", s.ReadColumn("SELECT GRPNAMECASE || '|' || TABLENAME FROM MODGRP WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='MISAVIA' AND GRPNAME='ORDERROWS'"));
                // The two fields are saved under SECTFULLPATH '$ROOT.' and read back in QUINDEX
                // order.
                Assert.Equal("APPSYSTNAME,TABLENAME", s.ReadColumn("SELECT GROUP_CONCAT(QUNAME) FROM (SELECT QUNAME FROM APPQUEST WHERE APPSYSTNAME='SOLLAZO' AND GRPNAME='ORDERROWS' AND SECTFULLPATH='$ROOT.' ORDER BY QUINDEX)"));
                // Each field gets one text line for LANGUE 2, so two fields give a count of 2.
                Assert.Equal("2", s.ReadColumn("SELECT COUNT(*) FROM APPQUESTTXT WHERE APPSYSTNAME='SOLLAZO' AND GRPNAME='ORDERROWS' AND LANGUE=2"));
            });
        }

        /// <summary>Selects the field named in the rowset editor's field list.</summary>
        internal static void SelectField(RepEditorSession s, string strField)
        {
            ListView list = s.Find<ListView>(s.Editor, "listViewFields");
            int iColumn = list.Columns.Cast<ColumnHeader>().ToList().FindIndex(c => c.Text == s.Repo.App.FieldDef("GRPAPPQUEST", "QUNAME").Prompt);
            // Single throws when the name is missing or shown twice, so a wrong name fails the
            // test at the selection rather than at a later check.
            list.Items.Cast<ListViewItem>().Single(i => i.SubItems[System.Math.Max(iColumn, 0)].Text == strField).Selected = true;
            // Pump lets the editor react to the selection change before the caller reads or edits
            // the selected field's controls.
            RepEditorSession.Pump();
        }

        /// <summary>The new SQL command from the table's foreign keys, offered by the icon named: its name accepted in the key dialog, its editor closed.</summary>
        static void NewCommandFromForeignKey(RepEditorSession s, string strIcon, System.Collections.Generic.List<string> lstShown)
        {
            s.Answer(pk =>
            {
                // Each handler records the dialog's type name and the command name it shows, so
                // the caller can check which names were proposed and in what order.
                lstShown.Add(pk.GetType().Name + " " + s.Find<DalteRiaField>(pk, "fldSTRNAMECASE").Text);
                s.Find<Button>(pk, "butOk").PerformClick();
                return true;
            });
            s.Answer(dlg =>
            {
                lstShown.Add(dlg.GetType().Name + " " + s.Find<DalteRiaField>(dlg, "fldSTRNAMECASE").Text);
                // The command editor is closed without edits; the caller checks the command as
                // saved.
                dlg.Close();
                return true;
            });
            PictureBox pic = s.Find<PictureBox>(s.Editor, strIcon);
            // A PictureBox has no PerformClick, so Control's protected OnClick is called through
            // reflection.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(pic, new object[] { System.EventArgs.Empty });
            // The child editor's private ctxMenuAddSqlCmd field is read through reflection to
            // reach the menu holding the entry for a new command from a foreign key.
            ContextMenuStrip menu = (ContextMenuStrip)s.Child.GetType().GetField("ctxMenuAddSqlCmd", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(s.Child);
            // Single fails the test when the menu lacks tsMenuNewCmdFromFK.
            menu.Items.Cast<ToolStripItem>().Single(i => i.Name == "tsMenuNewCmdFromFK").PerformClick();
            // The menu is closed by hand after its entry's click, then Pump lets the key dialog
            // and command editor run.
            menu.Close();
            RepEditorSession.Pump();
        }

        [Fact]
        public void JoinsAndChoiceListsAreMadeFromTheTablesForeignKeys()
        {
            RepEditorSession.Run(false, s =>
            {
                MakeTables(s, true);
                // ORDERLINES gets a TABLENAME column so the rowset can take it as a field.
                s.Exec("INSERT INTO SYSTTABLECOL (APPSYSTNAME, TABLENAME, COLNAME, SECTFULLPATH, COLPOS) VALUES ('SOLLAZO', 'ORDERLINES', 'TABLENAME', '$ROOT.', 30)");
                NewRowset(s, "LineRows", "ORDERLINES", "APPSYSTNAME", "TABLENAME");
                // This handler closes the message box raised by the save below, which warns that
                // the rowset has no primary key field.
                s.Answer(box => { box.Close(); return true; });
                s.Command("ItemSave");
                Assert.Equal("MessageBoxForm: The rowset has no primary key field.", s.Dialogs.Last());

                // TABLENAME is a work field: the join from the key ORDERS fills it
                SelectField(s, "TABLENAME");
                // Checking fldCBNotDBField on TABLENAME makes it the field the join fills, as the
                // join text asserted below shows: SELECT TABLENAME INTO :LINEROWS.TABLENAME.
                s.Find<FldCheckBox>(s.Editor, "fldCBNotDBField").Checked = true;
                SelectField(s, "APPSYSTNAME");
                var lstShown = new System.Collections.Generic.List<string>();
                // Join first, then choice list: lstShown gets four entries in that order, each key
                // dialog followed by its command editor, with names Join_ and Choice_ followed by
                // the selected field.
                NewCommandFromForeignKey(s, "picAddSqlCmdJoin", lstShown);
                NewCommandFromForeignKey(s, "picAddSqlCmdChoice", lstShown);
                Assert.Equal(new[] { "frmRepEditorChildAtomPK Join_APPSYSTNAME", "frmSingleRepEditor Join_APPSYSTNAME", "frmRepEditorChildAtomPK Choice_APPSYSTNAME", "frmSingleRepEditor Choice_APPSYSTNAME" }, lstShown);
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());

                // SQLNAME and LISTSQLNAME are compared upper-cased, so the case they are stored in
                // does not matter.
                Assert.Equal("JOIN_APPSYSTNAME|CHOICE_APPSYSTNAME", s.ReadColumn("SELECT UPPER(SQLNAME) || '|' || UPPER(LISTSQLNAME) FROM APPQUEST WHERE APPSYSTNAME='SOLLAZO' AND GRPNAME='LINEROWS' AND QUNAME='APPSYSTNAME'"));
                // The join reads ORDERS' TABLENAME into the work field, keyed on the foreign key
                // column APPSYSTNAME.
                Assert.Equal("SELECT TABLENAME INTO :LINEROWS.TABLENAME FROM ORDERS WHERE APPSYSTNAME = :LINEROWS.APPSYSTNAME", s.ReadColumn("SELECT STRDESC FROM APPSTR WHERE APPSYSTNAME='SOLLAZO' AND STRNAME='JOIN_APPSYSTNAME' AND STRTYPE=1"));
                // Carriage returns are dropped and line feeds turned into spaces, so a choice list
                // text spread over lines compares as one line; the key column is used as both code
                // and description.
                Assert.Equal("SELECT ORDERS.APPSYSTNAME, ORDERS.APPSYSTNAME INTO :$CODE, :$DESC FROM ORDERS ORDER BY ORDERS.APPSYSTNAME", s.ReadColumn("SELECT REPLACE(REPLACE(STRDESC, char(13), ''), char(10), ' ') FROM APPSTR WHERE APPSYSTNAME='SOLLAZO' AND STRNAME='CHOICE_APPSYSTNAME' AND STRTYPE=1"));
            });
        }

        [Fact]
        public void AChoiceListIsMadeFromTwoForeignKeysToTheSameTable()
        {
            RepEditorSession.Run(false, s =>
            {
                MakeTables(s, true);
                // A second key, FKORDERS2, maps the same column to ORDERS again.
                s.Exec("INSERT INTO SYSTTABLEFK (APPSYSTNAME, TABLENAME, FKNAME, SECTFULLPATH, FKNAMECASE, RELTABLENAME) VALUES ('SOLLAZO', 'ORDERLINES', 'FKORDERS2', '$ROOT.', 'FkOrders2', 'ORDERS')");
                s.Exec("INSERT INTO SYSTTABLEFKCOL (APPSYSTNAME, TABLENAME, FKNAME, COLPOS, SECTFULLPATH, COLNAME) VALUES ('SOLLAZO', 'ORDERLINES', 'FKORDERS2', 10, '$ROOT.', 'APPSYSTNAME')");
                NewRowset(s, "LineRows", "ORDERLINES", "APPSYSTNAME");
                SelectField(s, "APPSYSTNAME");
                var lstShown = new System.Collections.Generic.List<string>();
                // the table the two keys lead to is offered once
                NewCommandFromForeignKey(s, "picAddSqlCmdChoice", lstShown);
                // Only one key dialog and one editor are recorded, so the two keys yield a single
                // choice list command.
                Assert.Equal(new[] { "frmRepEditorChildAtomPK Choice_APPSYSTNAME", "frmSingleRepEditor Choice_APPSYSTNAME" }, lstShown);
            });
        }

        /// <summary>
        /// A join of the rowset's SQL commands editor opens its options ("...") on the columns of its two tables; the pair
        /// chosen there is kept in the join.
        /// </summary>
        [Fact]
        public void TheJoinOptionsOfferTheTablesColumnsAndKeepThePairChosen()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWGROUP");
                s.SelectItem("ADDMODULE");
                // Both values are set inside the nested handlers and asserted only after the
                // dialogs have closed.
                string strOffered = null, strJoin = null;
                s.Answer(dlg =>
                {
                    DataGridView gridJoin = s.Find<DataGridView>(dlg, "gridJoin");
                    // A join row pairing SYSTMODULE with SYSTSYST is added to the SQL commands
                    // editor's join grid.
                    gridJoin.Rows.Add(new object[] { "SYSTMODULE", "SYSTSYST" });
                    s.Answer(helper =>
                    {
                        DataGridView gridJoinCols = s.Find<DataGridView>(helper, "gridJoinCols");
                        // The combo column's items are the columns the helper offers; they are
                        // captured before a pair is added.
                        strOffered = string.Join(",", ((DataGridViewComboBoxColumn)gridJoinCols.Columns["colJoinCol"]).Items.Cast<object>());
                        gridJoinCols.Rows.Add(new object[] { "APPSYSTNAME", "APPSYSTNAME" });
                        // AnswerYes is registered before OK for the message box that OK raises,
                        // the third dialog recorded.
                        s.AnswerYes();
                        s.Find<Button>(helper, "btnOK").PerformClick();
                        return true;
                    });
                    // DataGridView's protected OnCellClick is invoked through reflection on row 0
                    // of the more-options column, which opens the helper handled above.
                    typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(gridJoin, new object[] { new DataGridViewCellEventArgs(gridJoin.Columns["colMoreJoinOptions"].Index, 0) });
                    // The join cell then holds the pair kept from the helper, expected as
                    // :APPSYSTNAME;APPSYSTNAME.
                    strJoin = (string)gridJoin.Rows[0].Cells["colDestFldsAndJoinCols"].Value;
                    return false;
                });
                Button btnSqlCmds = s.Find<Button>(s.Editor, "btnSqlCmds");
                ((TabControl)btnSqlCmds.Parent.Parent).SelectedTab = (TabPage)btnSqlCmds.Parent;
                btnSqlCmds.PerformClick();
                RepEditorSession.Pump();
                // Dialog titles are split off at ':' so only the form types and their order are
                // compared.
                Assert.Equal(new[] { "frmSqlCmdsEditor", "frmSqlCmdsEditorHelper", "MessageBoxForm" }, s.Dialogs.Select(d => d.Split(':')[0]));
                // The offered columns must be SYSTSYST's, in COLPOS order.
                Assert.Equal(s.ReadColumn("SELECT GROUP_CONCAT(COLNAME) FROM (SELECT COLNAME FROM SYSTTABLECOL WHERE APPSYSTNAME='SOLLAZO' AND TABLENAME='SYSTSYST' ORDER BY COLPOS)"), strOffered);
                Assert.Equal(":APPSYSTNAME;APPSYSTNAME", strJoin);
            });
        }

        [Fact]
        public void ARowsetATreeHoldsIsNotDeletedWhenItsIntegrityDialogIsCancelled()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWGROUP");
                s.SelectItem("DELTAACTIONTXT");
                // DELTAACTIONTXT is used by a rowset tree, so the integrity dialog lists that tree
                // and the cancel leaves the MODGRP row in place.
                string strListed = EditorsTableTests.DeleteCancelledInIntegrityDialog(s);
                Assert.Equal("frmIntegrityRowset: The rowset cannot be deleted while these use it.", s.Dialogs.Last());
                Assert.Equal("SOLLAZO - $ROOT. - MISAVIA - DELTA", strListed);
                Assert.Equal("DELTAACTIONTXT", s.ReadColumn("SELECT GRPNAME FROM MODGRP WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='MISAVIA' AND GRPNAME='DELTAACTIONTXT'"));
            });
        }

        [Fact]
        public void AQuickRowsetTreeIsMadeOnTheRowset()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWGROUP");
                s.SelectItem("DELTAACTIONTXT");
                s.Answer(pk =>
                {
                    // Only OK is clicked in the rowset tree key dialog, keeping the name it shows.
                    s.Find<Button>(pk, "butOk").PerformClick();
                    return true;
                });
                s.Command("miQkCreateRowsetTree");
                Assert.Equal("frmRepEditorChildRowsetTreePK: New rowset tree", s.Dialogs.Last());
                // The new card carries the rowset's name, and its MODCARDGRP row for the rowset
                // has CARDGRPID 10 and FATHERCARDGRPID 0.
                Assert.Equal("DELTAACTIONTXT|10|0", s.ReadColumn("SELECT C.CARDNAMECASE || '|' || G.CARDGRPID || '|' || G.FATHERCARDGRPID FROM MODCARD C JOIN MODCARDGRP G ON G.APPSYSTNAME=C.APPSYSTNAME AND G.MODNAME=C.MODNAME AND G.CARDNAME=C.CARDNAME WHERE C.APPSYSTNAME='SOLLAZO' AND C.MODNAME='MISAVIA' AND C.CARDNAME='DELTAACTIONTXT' AND G.GRPNAME='DELTAACTIONTXT'"));
            });
        }

        [Fact]
        public void ALanguageAddedToTheRowsetGivesEachFieldItsTextLine()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWGROUP");
                s.SelectItem("ADDMODULE");
                string strOffered = null;
                s.Answer(dlg =>
                {
                    // The language dialog must hold exactly one ListBox; its first entry is chosen
                    // and the dialog's accept button clicked.
                    ListBox list = dlg.Controls.OfType<ListBox>().Single();
                    strOffered = string.Join(",", list.Items.Cast<object>());
                    list.SelectedIndex = 0;
                    dlg.AcceptButton.PerformClick();
                    return true;
                });
                // The language tab's New is clicked through ClickToolButton so the tool bar's
                // ItemClicked handling runs.
                EditorsTableTests.ClickToolButton(s.Find<ToolStrip>(s.Editor, "tabLang"), "butNew");
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // French is the first entry offered and is the one chosen.
                Assert.Equal("French,Spanish,German,Italian", strOffered);
                // Every ADDMODULE field must get a text line in the new language: the APPQUEST
                // count must equal the APPQUESTTXT count for LANGUE 1.
                Assert.Equal(s.ReadColumn("SELECT COUNT(*) FROM APPQUEST WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='MISAVIA' AND GRPNAME='ADDMODULE'"), s.ReadColumn("SELECT COUNT(*) FROM APPQUESTTXT WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='MISAVIA' AND GRPNAME='ADDMODULE' AND LANGUE=1"));
            });
        }

        [Fact]
        public void PasteFieldCopiesTheSystemFieldsTextIntoTheRowsetFieldsText()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWGROUP");
                s.SelectItem("ADDMODULE");
                SelectField(s, "APPSYSTNAME");
                // The field's description is edited first, marking the rowset changed before the
                // paste.
                s.Type(s.Editor, "fldQUDESC", "Its system");
                DalteRiaField fldQUDESC = s.Find<DalteRiaField>(s.Editor, "fldQUDESC");
                // Every tab page on the way up from the field is made current, so the field is
                // shown and can take focus.
                for (Control c = fldQUDESC; c != null; c = c.Parent)
                    if (c is TabPage)
                        ((TabControl)c.Parent).SelectedTab = (TabPage)c;
                RepEditorSession.Pump();
                fldQUDESC.Focus();
                RepEditorSession.Pump();
                // With QUDESC focused, miPasteField brings in the system field's description; the
                // assertion compares SYSTQUESTTXT with APPQUESTTXT for LANGUE 2.
                s.Command("miPasteField");
                s.Command("ItemSave");
                Assert.Equal(s.ReadColumn("SELECT QUDESC FROM SYSTQUESTTXT WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='APPSYSTNAME' AND LANGUE=2"), s.ReadColumn("SELECT QUDESC FROM APPQUESTTXT WHERE APPSYSTNAME='SOLLAZO' AND GRPNAME='ADDMODULE' AND QUNAME='APPSYSTNAME' AND LANGUE=2"));
            });
        }

        [Fact]
        public void TheKeyDialogRefusesARowsetNameTheModuleHolds()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWGROUP");
                bool bStaysOpen = false;
                s.Answer(pk =>
                {
                    // AddModule differs from the existing ADDMODULE only in case, and the key
                    // dialog still refuses it.
                    s.Type(pk, "fldRowsetNameCase", "AddModule");
                    s.Find<Button>(pk, "butOk").PerformClick();
                    // Visible is read right after OK to show the dialog stayed open after the
                    // refusal; Cancel then closes it.
                    bStaysOpen = pk.Visible;
                    s.Find<Button>(pk, "butCancel").PerformClick();
                    return true;
                });
                s.Command("ItemNew");
                Assert.Equal("MessageBoxForm: This item already exists.", s.Dialogs.Last());
                Assert.True(bStaysOpen);
                // No second row is written: MODGRP still holds one ADDMODULE.
                Assert.Equal("1", s.ReadColumn("SELECT COUNT(*) FROM MODGRP WHERE APPSYSTNAME='SOLLAZO' AND GRPNAME='ADDMODULE'"));
            });
        }

        [Fact]
        public void AFieldRemovedFromTheFieldListIsDeletedWithItsTextLines()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWGROUP");
                s.SelectItem("DELTAACTIONTXT");
                SelectField(s, "TOOLTIPTEXT");
                // The removal confirmation is answered by setting DialogResult to Yes directly.
                s.Answer(box => { box.DialogResult = DialogResult.Yes; return true; });
                s.Find<Button>(s.Editor, "butRemove").PerformClick();
                RepEditorSession.Pump();
                Assert.Equal("MessageBoxForm: Remove the selected field from the rowset?", s.Dialogs.Last());
                Assert.DoesNotContain("TOOLTIPTEXT", FieldList(s));
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // Both the field row and its text lines must be gone after the save, giving 0|0.
                Assert.Equal("0|0", s.ReadColumn("SELECT (SELECT COUNT(*) FROM APPQUEST WHERE APPSYSTNAME='SOLLAZO' AND GRPNAME='DELTAACTIONTXT' AND QUNAME='TOOLTIPTEXT') || '|' || (SELECT COUNT(*) FROM APPQUESTTXT WHERE APPSYSTNAME='SOLLAZO' AND GRPNAME='DELTAACTIONTXT' AND QUNAME='TOOLTIPTEXT')"));
            });
        }

        [Fact]
        public void ARowsetsLastFieldRemovedIsSaved()
        {
            RepEditorSession.Run(false, s =>
            {
                // A rowset with one field and one text line is made directly, so removing that
                // field leaves it empty.
                s.Exec("INSERT INTO MODGRP (APPSYSTNAME, MODNAME, GRPNAME, SECTFULLPATH, GRPNAMECASE) VALUES ('SOLLAZO', 'MISAVIA', 'ONEFIELD', '$ROOT.', 'OneField')");
                s.Exec("INSERT INTO APPQUEST (APPSYSTNAME, MODNAME, GRPNAME, QUNAME, SECTFULLPATH, QUINDEX) VALUES ('SOLLAZO', 'MISAVIA', 'ONEFIELD', 'LANGUE', '$ROOT.', 10)");
                s.Exec("INSERT INTO APPQUESTTXT (APPSYSTNAME, MODNAME, GRPNAME, QUNAME, LANGUE, SECTFULLPATH) VALUES ('SOLLAZO', 'MISAVIA', 'ONEFIELD', 'LANGUE', 2, '$ROOT.')");
                s.SelectList("LISTVIEWGROUP");
                s.SelectItem("OneField");
                SelectField(s, "LANGUE");
                s.AnswerYes();
                s.Find<Button>(s.Editor, "butRemove").PerformClick();
                RepEditorSession.Pump();
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // The field and its text are gone but the MODGRP row stays, giving 0|0|1.
                Assert.Equal("0|0|1", s.ReadColumn("SELECT (SELECT COUNT(*) FROM APPQUEST WHERE GRPNAME='ONEFIELD') || '|' || (SELECT COUNT(*) FROM APPQUESTTXT WHERE GRPNAME='ONEFIELD') || '|' || (SELECT COUNT(*) FROM MODGRP WHERE GRPNAME='ONEFIELD')"));
            });
        }
    }
}
