/*
 * Drives the repository editor's field list through a RepEditorSession. Each test selects
 * LISTVIEWFIELD, opens or creates a field, works its editor controls and dialogs, and saves with
 * the ItemSave command. It then reads SYSTQUEST, SYSTQUESTTXT or APPQUEST back with SQL to check
 * what reached the database. Dialog handlers are queued with Answer before the command or click
 * that opens the dialog, and they are used in the order the dialogs appear. Some tests first write
 * rows straight into the repository with Exec or the data connection, so the editor opens on a
 * prepared state. SelectColumn is the shared helper that picks one row of the generator's virtual
 * column list.
 */
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;
using sollazo;
using Xunit;

namespace Studio.Tests
{
    /// <summary>The field editor (SYSTQUEST and its language texts) in the repository editor.</summary>
    public class EditorsFieldTests
    {
        [Fact]
        public void AFieldOpensShowsItsFieldsAndAnEditIsSaved()
        {
            // Each test runs in its own session; the lambda's s is the handle through which
            // controls are found by name, commands are sent and the database is read back.
            RepEditorSession.Run(false, s =>
            {
                // ACCESSCAT is a field already in the repository the session opens, so its editor
                // shows without any setup.
                s.SelectList("LISTVIEWFIELD");
                s.SelectItem("ACCESSCAT");
                Assert.IsType<frmRepEditorChildField>(s.Child);
                // A field just opened has no pending edits; this is the baseline against which the
                // save at the end is checked.
                Assert.False(s.Child.IsDirtyB());
                // Both the case-preserving name and the column show ACCESSCAT, so this field sits
                // on a column of the same name.
                Assert.Equal("ACCESSCAT", s.Find<DalteRiaField>(s.Editor, "fldQUNAMECASE").Text);
                Assert.Equal("ACCESSCAT", s.Find<DalteRiaField>(s.Editor, "fldCOLNAME").Text);

                // Typing the short description and the prompt makes the child dirty; the save
                // below must clear that state again.
                s.Type(s.Editor, "fldQUSDESC", "Access category");
                s.Type(s.Editor, "fldQUDESC", "Category:");
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // One save writes two tables: the short description goes to SYSTQUEST, and the
                // prompt goes to the LANGUE=2 line of SYSTQUESTTXT.
                Assert.Equal("Access category", s.ReadColumn("SELECT QUSDESC FROM SYSTQUEST WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='ACCESSCAT'"));
                Assert.Equal("Category:", s.ReadColumn("SELECT QUDESC FROM SYSTQUESTTXT WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='ACCESSCAT' AND LANGUE=2"));
            });
        }

        [Fact]
        public void ANewFieldIsNamedInItsKeyDialogAndSavedOnItsColumn()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWFIELD");
                // New types Amount into the key dialog; the key is stored upper-cased as AMOUNT,
                // while the mixed case survives in QUNAMECASE, as the final query shows.
                s.New("fldFldNameCase", "Amount");
                // The last dialog logged is the key dialog, recorded as its form name and title
                // joined by a colon.
                Assert.Equal("frmRepEditorChildFieldPK: New field", s.Dialogs.Last());
                Assert.Equal("AMOUNT", s.Child.RowsetTree.RootRowset.Fields["QUNAME"].Value);
                // COLMAXSIZE is typed as the new field's column name, and it is read back from
                // COLNAME at the end.
                s.Type(s.Editor, "fldCOLNAME", "COLMAXSIZE");
                // its prompt in the system's language: the language tool bar's New offers the languages missing
                string strOffered = null;
                // Queued before the toolbar click because the language dialog opens during it; the
                // handler records the language preselected in the list and accepts it.
                s.Answer(dlg =>
                {
                    ListBox list = dlg.Controls.OfType<ListBox>().Single();
                    strOffered = (string)list.SelectedItem;
                    dlg.AcceptButton.PerformClick();
                    return true;
                });
                // Clicking butNew on tbFieldLang opens the language dialog answered above; the
                // click helper is shared with the table editor tests.
                EditorsTableTests.ClickToolButton(s.Find<ToolStrip>(s.Editor, "tbFieldLang"), "butNew");
                // English is the language preselected for the new prompt line.
                Assert.Equal("English", strOffered);
                s.Type(s.Editor, "fldQUDESC", "Amount:");
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // Concatenating with '|' packs two columns into one value, so ReadColumn checks
                // both with a single query: Amount|COLMAXSIZE.
                Assert.Equal("Amount|COLMAXSIZE", s.ReadColumn("SELECT QUNAMECASE || '|' || COLNAME FROM SYSTQUEST WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='AMOUNT'"));
                Assert.Equal("Amount:", s.ReadColumn("SELECT QUDESC FROM SYSTQUESTTXT WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='AMOUNT' AND LANGUE=2"));
                // Saving also adds the new field to the list.
                Assert.True(s.ListShows("AMOUNT"));
            });
        }

        [Fact]
        public void AFieldARowsetHoldsIsNotDeletedWhenItsIntegrityDialogIsCancelled()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWFIELD");
                s.SelectItem("ACCESSCAT");
                // The shared helper deletes the current field, cancels in the integrity dialog and
                // returns the text that dialog listed.
                string strListed = EditorsTableTests.DeleteCancelledInIntegrityDialog(s);
                Assert.Equal("frmIntegrityField: The field cannot be deleted while these use it.", s.Dialogs.Last());
                // The listing must equal the APPQUEST rows using the field, each given as section,
                // module and group joined by ' - ', and all of them joined by GROUP_CONCAT's
                // commas.
                Assert.Equal(s.ReadColumn("SELECT GROUP_CONCAT(SECTFULLPATH || ' - ' || MODNAME || ' - ' || GRPNAME) FROM APPQUEST WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='ACCESSCAT'"), strListed);
                // Cancelling keeps the SYSTQUEST row in place.
                Assert.Equal("ACCESSCAT", s.ReadColumn("SELECT QUNAME FROM SYSTQUEST WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='ACCESSCAT'"));
            });
        }
    
        /// <summary>Selects the line of the generator's column list that shows the name.</summary>
        private static void SelectColumn(ListView list, string strName)
        {
            // Clearing first leaves only the named line selected, so the generator acts on that
            // one column.
            list.SelectedIndices.Clear();
            // The list is virtual, so its lines are reached by index up to VirtualListSize; First
            // throws when no line shows the name, which fails the test.
            int iIndex = Enumerable.Range(0, list.VirtualListSize).First(i => list.Items[i].Text == strName);
            list.Items[iIndex].Selected = true;
        }

        [Fact]
        public void TheFieldGeneratorMakesFieldsFromColumnsAndRenamesOneWhoseNameIsTaken()
        {
            RepEditorSession.Run(false, s =>
            {
                Connection cnx = s.Repo.App.DataConnection;
                // Execute and Commit are each expected to return 0. The new SYSTCOL row AMOUNT has
                // no field yet, so the generator lists it among the columns without a field.
                Assert.Equal(0, cnx.Execute("INSERT INTO SYSTCOL (APPSYSTNAME, COLNAME, SECTFULLPATH, COLNAMECASE, COLFULLNAME, COLTYPE, COLMAXSIZE, COLNUMDEC) VALUES ('SOLLAZO', 'AMOUNT', '$ROOT.', 'Amount', 'Order amount', 3, 10, 2)"));
                Assert.Equal(0, cnx.Commit());
                s.SelectList("LISTVIEWFIELD");
                s.SelectItem("ACCESSCAT");

                string strOrphans = null;
                // Four answers are queued in the order the dialogs appear: the generator itself,
                // the count box after its first creation, the rename dialog for the name clash,
                // and the count box after the second creation.
                s.Answer(gen =>
                {
                    // the columns without a field are listed first: one is made a field
                    ListView list = s.Find<ListView>(gen, "lvColumn");
                    // Records the list as first shown, before any field is made from it.
                    strOrphans = string.Join(",", Enumerable.Range(0, list.VirtualListSize).Select(i => list.Items[i].Text));
                    SelectColumn(list, "Amount");
                    s.Find<Button>(gen, "butCreateFields").PerformClick();
                    // all the columns: one whose field exists asks for another name
                    s.Find<RadioButton>(gen, "fldAllCols").Checked = true;
                    // Switching to all columns refills the list, and Pump lets the form process
                    // that before a line is searched for.
                    RepEditorSession.Pump();
                    // ACCESSCAT already has a field of that name, so creating from it raises the
                    // rename dialog, which the third handler answers.
                    SelectColumn(list, "ACCESSCAT");
                    s.Find<Button>(gen, "butCreateFields").PerformClick();
                    s.Find<Button>(gen, "butClose").PerformClick();
                    return true;
                });
                // The count box is closed by setting its DialogResult to OK.
                s.Answer(box => { box.DialogResult = DialogResult.OK; return true; });
                s.Answer(rename =>
                {
                    // AccessCat2 becomes the key ACCESSCAT2 on the same ACCESSCAT column, as the
                    // last query checks.
                    s.Type(rename, "fldNEWFLDNAME", "AccessCat2");
                    s.Find<Button>(rename, "butOk").PerformClick();
                    return true;
                });
                s.Answer(box => { box.DialogResult = DialogResult.OK; return true; });
                // The command opens the generator, and every queued answer runs before the command
                // returns.
                s.Command("miGenerateField");

                // with two columns of the studio's own tables that no field is made on (its fields of those names read COLNAME and MODTYPE)
                Assert.Equal("Amount,COLNAME_LOGICAL,MODTYPECREATE", strOrphans);
                // Only the last four logged dialogs are compared, and the generator's entry is cut
                // to its form name so its title text does not matter.
                Assert.Equal(new[] { "frmFieldGenerator: ", "MessageBoxForm: 1 field was created.", "frmFieldRename: Rename the field", "MessageBoxForm: 1 field was created." }, s.Dialogs.Skip(s.Dialogs.Count - 4).Select(d => d.StartsWith("frmFieldGenerator") ? "frmFieldGenerator: " : d));
                // The generated field takes its case name, column, size, decimals and prompt from
                // the SYSTCOL row (Amount, AMOUNT, 10, 2 and Order amount), and its column type 3
                // gives FieldType_Double.
                Assert.Equal("Amount|AMOUNT|" + (int)FieldType.FieldType_Double + "|10|2|Order amount", s.ReadColumn("SELECT Q.QUNAMECASE || '|' || Q.COLNAME || '|' || Q.QUTYPE || '|' || Q.ANSMAXCHR || '|' || Q.ANSNUMDEC || '|' || T.QUDESC FROM SYSTQUEST Q, SYSTQUESTTXT T WHERE Q.APPSYSTNAME='SOLLAZO' AND Q.QUNAME='AMOUNT' AND T.APPSYSTNAME=Q.APPSYSTNAME AND T.QUNAME=Q.QUNAME AND T.LANGUE=2"));
                Assert.Equal("AccessCat2|ACCESSCAT", s.ReadColumn("SELECT QUNAMECASE || '|' || COLNAME FROM SYSTQUEST WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='ACCESSCAT2'"));
            });
        }
    
        [Fact]
        public void TheFieldGeneratorsTreeChecksAColumnNamedLikeItsTable()
        {
            RepEditorSession.Run(false, s =>
            {
                // AMOUNT is made both a column and a table holding that column, which is the case
                // the tree must mark.
                s.Exec("INSERT INTO SYSTCOL (APPSYSTNAME, COLNAME, SECTFULLPATH, COLNAMECASE, COLTYPE, COLMAXSIZE) VALUES ('SOLLAZO', 'AMOUNT', '$ROOT.', 'Amount', 3, 10)");
                s.Exec("INSERT INTO SYSTTABLECOL (APPSYSTNAME, TABLENAME, COLNAME, SECTFULLPATH, COLPOS) VALUES ('SOLLAZO', 'AMOUNT', 'AMOUNT', '$ROOT.', 10)");
                s.SelectList("LISTVIEWFIELD");
                s.SelectItem("ACCESSCAT");
                string strChecked = null;
                s.Answer(gen =>
                {
                    // The finally closes the generator even when a lookup throws, so the command
                    // below can return and the failure surfaces.
                    try
                    {
                        // the tree of the tables' columns shown, the column chosen in the list
                        TabControl tabs = s.Find<TabControl>(gen, "tabControlFilterCol");
                        // The by-table tab is shown and pumped so that its tree is filled before
                        // it is read.
                        tabs.SelectedTab = tabs.TabPages["tabByTable"];
                        RepEditorSession.Pump();
                        SelectColumn(s.Find<ListView>(gen, "lvColumn"), "Amount");
                        // Nodes["AMOUNT"] finds the table node by its key, and its first child is
                        // taken as the column.
                        TreeNode table = s.Find<TreeView>(gen, "tvColumnList").Nodes["AMOUNT"];
                        strChecked = table.Checked + " " + table.Nodes[0].Checked;
                    }
                    finally
                    {
                        s.Find<Button>(gen, "butClose").PerformClick();
                    }
                    return true;
                });
                s.Command("miGenerateField");
                // Selecting the column in the list checks both the table node and its column node.
                Assert.Equal("True True", strChecked);
            });
        }

        [Fact]
        public void AFieldOnAnObjectColumnOfAtMost240CharactersTakesTheMemoType()
        {
            RepEditorSession.Run(false, s =>
            {
                // the field's column an object column of 200 characters (its type and size as the column's join fills them)
                s.Exec("UPDATE SYSTQUEST SET COLTYPE=4, COLMAXSIZE=200 WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='ACCESSCAT'");
                s.SelectList("LISTVIEWFIELD");
                s.SelectItem("ACCESSCAT");
                // Choose picks Memo by its number in fldQUTYPE; the save must accept it and store
                // that same number.
                s.Choose(s.Editor, "fldQUTYPE", ((int)FieldType.FieldType_Memo).ToString());
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal(((int)FieldType.FieldType_Memo).ToString(), s.ReadColumn("SELECT QUTYPE FROM SYSTQUEST WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='ACCESSCAT'"));
            });
        }

        [Fact]
        public void AFieldsChoiceListIsWrittenInTheChoiceListEditor()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWFIELD");
                s.SelectItem("ACCESSCAT");
                // The choice list editor's handler types each choice into its grid and then
                // confirms the dialog.
                s.Answer(dlg =>
                {
                    DataGridView grid = s.Find<DataGridView>(dlg, "dgVirtual");
                    string[][] arrChoices = { new[] { "1", "R", "Read" }, new[] { "2", "W", "Write" } };
                    // each choice typed in the grid's row of new lines
                    foreach (string[] choice in arrChoices)
                    {
                        // The last row is the grid's new-row line, and each finished row pushes it
                        // down, so it is read again for every choice.
                        int iRow = grid.RowCount - 1;
                        string[] arrColumns = { "CHOICEVALUE", "CHOICECODE", "CHOICEDESC" };
                        for (int i = 0; i < arrColumns.Length; i++)
                        {
                            // Each cell is made current, put in edit mode, given its text and
                            // committed, as a user's typing would be.
                            grid.CurrentCell = grid.Rows[iRow].Cells[arrColumns[i]];
                            grid.BeginEdit(true);
                            grid.EditingControl.Text = choice[i];
                            grid.EndEdit();
                        }
                    }
                    s.Find<Button>(dlg, "butOk").PerformClick();
                    return true;
                });
                // the language tab's choice list button
                TabControl tabs = s.Find<TabControl>(s.Editor, "tabField");
                // The choice list button sits on the language tab, which is shown and pumped
                // before the button is clicked.
                tabs.SelectedTab = tabs.TabPages["tabPageLang"];
                RepEditorSession.Pump();
                s.Find<Button>(s.Editor, "btnEditor").PerformClick();
                RepEditorSession.Pump();
                // Only the dialog's form-name prefix is compared.
                Assert.Equal("frmChoiceListEditor: ", s.Dialogs.Last().Substring(0, "frmChoiceListEditor: ".Length));
                // Confirming the choice list marks the field dirty without saving it.
                Assert.True(s.Child.IsDirtyB());
                s.Command("ItemSave");
                // The grid rows are stored as one string, each as value=code:description and
                // separated by commas, so 1, R, Read becomes 1=R:Read.
                Assert.Equal("1=R:Read,2=W:Write", s.ReadColumn("SELECT ANSCHOICE FROM SYSTQUESTTXT WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='ACCESSCAT' AND LANGUE=2"));
            });
        }
    
        [Fact]
        public void AFieldOfAnotherSystemIsCopiedFromWithItsLanguageText()
        {
            RepEditorSession.Run(false, s =>
            {
                // A second system OTHER, with a section and an ACCESSCAT field, is built as the
                // copy's source.
                s.Exec("INSERT INTO SYSTSYST (APPSYSTNAME, APPSYSTNAMECASE, SYSTLANGUE) VALUES ('OTHER', 'OTHER', 2)");
                s.Exec("INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME) VALUES ('OTHER', 'OTHER.', 'OTHER')");
                s.Exec("INSERT INTO SYSTQUEST (APPSYSTNAME, QUNAME, SECTFULLPATH, QUNAMECASE, COLNAME, QUTYPE, ANSMAXCHR) VALUES ('OTHER', 'ACCESSCAT', 'OTHER.', 'AccessCat', 'ACCESSCAT', 8, 20)");
                // SOLLAZO's own ACCESSCAT is removed, its APPQUEST uses and texts before its
                // SYSTQUEST row, so the copy can take that key without a clash.
                s.Exec("DELETE FROM APPQUEST WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='ACCESSCAT'");
                s.Exec("DELETE FROM SYSTQUESTTXT WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='ACCESSCAT'");
                s.Exec("DELETE FROM SYSTQUEST WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='ACCESSCAT'");
                // The source field's prompt, which the copy must carry along.
                s.Exec("INSERT INTO SYSTQUESTTXT (APPSYSTNAME, QUNAME, SECTFULLPATH, LANGUE, QUDESC) VALUES ('OTHER', 'ACCESSCAT', 'OTHER.', 2, 'Category:')");
                s.SelectList("LISTVIEWFIELD");
                // Another field is selected, since ACCESSCAT no longer exists in SOLLAZO.
                s.SelectItem("ACTIONALIVE");
                s.Command("miCopyFrom");
                // The copy dialog is reached through the child's CopyFromForm once the command has
                // opened it.
                Form f = s.Child.CopyFromForm;
                // System, section and field are chosen in that order before the copy is made.
                s.Choose(f, "fldAPPSYSTNAME", "OTHER");
                s.Choose(f, "fldSECTFULLPATH", "OTHER.");
                s.Choose(f, "fldQUNAMECHOICE", "ACCESSCAT");
                s.Find<Button>(f, "butCopy").PerformClick();
                RepEditorSession.Pump();
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // The copy lands in $ROOT. rather than the source's OTHER. section, and it keeps
                // the case name, the size 20 and the prompt.
                Assert.Equal("$ROOT.|AccessCat|20|Category:", s.ReadColumn("SELECT Q.SECTFULLPATH || '|' || Q.QUNAMECASE || '|' || Q.ANSMAXCHR || '|' || T.QUDESC FROM SYSTQUEST Q, SYSTQUESTTXT T WHERE Q.APPSYSTNAME='SOLLAZO' AND Q.QUNAME='ACCESSCAT' AND T.APPSYSTNAME=Q.APPSYSTNAME AND T.QUNAME=Q.QUNAME"));
            });
        }
    
        [Fact]
        public void AFieldIsMovedToAnotherSection()
        {
            RepEditorSession.Run(false, s =>
            {
                // A SALES section under $ROOT gives the move a target.
                s.Exec("INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME, FATHERSECT) VALUES ('SOLLAZO', '$ROOT.SALES.', 'SALES', '$ROOT')");
                s.SelectList("LISTVIEWFIELD");
                s.SelectItem("ACCESSCAT");
                // The Move To dialog gets the target path typed and confirmed.
                s.Answer(dlg =>
                {
                    s.Find<FldGeneric>(dlg, "fldSECTFULLPATH").Text = "$ROOT.SALES.";
                    s.Find<Button>(dlg, "butOK").PerformClick();
                    return true;
                });
                s.Command("miMoveTo");
                // The move is written once the dialog closes; no ItemSave comes before the row is
                // read.
                Assert.Equal("frmMoveTo: Move To", s.Dialogs.Last());
                Assert.Equal("$ROOT.SALES.", s.ReadColumn("SELECT SECTFULLPATH FROM SYSTQUEST WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='ACCESSCAT'"));
            });
        }
    }
}
