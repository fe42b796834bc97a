/*
 * Exercises the repository editor's column page through RepEditorSession. Each test opens the
 * column list and acts on a column as a user would: typing into fields, running menu commands and
 * answering dialogs. It then checks both the editor state and the SYSTCOL rows in the repository
 * database. Dialog handlers are registered with s.Answer or s.AnswerYes before the s.Command that
 * opens the dialog. s.Dialogs records each dialog as "form type: caption", and the asserts read
 * its last entry. Helpers from EditorsTableTests create tables and cancel deletes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;
using sollazo;
using Xunit;

namespace Studio.Tests
{
    /// <summary>The column editor (SYSTCOL) in the repository editor.</summary>
    public class EditorsColumnTests
    {
        [Fact]
        public void AColumnOpensShowsItsFieldsAndAnEditIsSaved()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWCOL");
                s.SelectItem("ACCESSCAT");
                Assert.IsType<frmRepEditorChildColumn>(s.Child);
                Assert.Equal("ACCESSCAT", s.Find<DalteRiaField>(s.Editor, "fldCOLNAMECASE").Text);
                Assert.Equal("Name", s.Find<DalteRiaStat>(s.Editor, "staCOLNAMECASE").Text);
                // Joins the system and section with '|' so both key fields are checked in one
                // assert. SOLLAZO is the system and $ROOT. its root section.
                Assert.Equal("SOLLAZO|$ROOT.", s.Find<DalteRiaField>(s.Editor, "fldAPPSYSTNAME").Text + "|" + s.Find<DalteRiaField>(s.Editor, "fldSECTFULLPATH").Text);

                s.Type(s.Editor, "fldCOLFULLNAME", "Access category");
                s.Command("ItemSave");
                // Saving clears the dirty flag, and the new full name is then read straight from
                // SYSTCOL.
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("Access category", s.ReadColumn("SELECT COLFULLNAME FROM SYSTCOL WHERE APPSYSTNAME='SOLLAZO' AND COLNAME='ACCESSCAT'"));
            });
        }

        [Fact]
        public void ANewColumnIsNamedInItsKeyDialogAndSavedWithItsTypeAndSize()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWCOL");
                string strSections = null;
                // New types Amount into the key dialog. Its callback receives that dialog, and
                // here it collects the items of the section combo box, which offers only $ROOT.
                s.New("fldCOLNAMECASE", "Amount", f => strSections = string.Join(",", ((ComboBox)s.Find<DalteRiaField>(f, "fldSECTFULLPATH").Controls[0]).Items.Cast<object>()));
                Assert.Equal("frmRepEditorChildColumnPK: New column", s.Dialogs.Last());
                Assert.Equal("$ROOT.", strSections);
                // The key COLNAME is stored upper-cased, so Amount becomes AMOUNT, while
                // COLNAMECASE keeps the typed case.
                Assert.Equal("AMOUNT", s.Child.RowsetTree.RootRowset.Fields["COLNAME"].Value);
                s.Type(s.Editor, "fldCOLTYPE", "Decimal");
                s.Type(s.Editor, "fldCOLMAXSIZE", "10");
                s.Type(s.Editor, "fldCOLNUMDEC", "2");
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // Decimal is stored as COLTYPE 3. The SQL || operator concatenates the four values
                // into 'Amount|3|10|2'.
                Assert.Equal("Amount|3|10|2", s.ReadColumn("SELECT COLNAMECASE || '|' || COLTYPE || '|' || COLMAXSIZE || '|' || COLNUMDEC FROM SYSTCOL WHERE APPSYSTNAME='SOLLAZO' AND COLNAME='AMOUNT'"));
                // The insert must also set COLCREATION, counted here as exactly one row.
                Assert.Equal("1", s.ReadColumn("SELECT COUNT(*) FROM SYSTCOL WHERE COLNAME='AMOUNT' AND COLCREATION IS NOT NULL"));
                Assert.True(s.ListShows("AMOUNT"));
            });
        }

        [Fact]
        public void AColumnAFieldUsesIsNotDeletedWhenItsIntegrityDialogIsCancelled()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWCOL");
                s.SelectItem("ACCESSCAT");
                // Starts a delete, cancels the integrity dialog and returns what the dialog
                // listed.
                string strListed = EditorsTableTests.DeleteCancelledInIntegrityDialog(s);
                Assert.Equal("frmIntegrityColumn: The column cannot be deleted while these use it.", s.Dialogs.Last());
                // Each user is listed as "section - name". ACCESSCAT is used both by SYSTMENULIST
                // and by a field of the same name.
                Assert.Equal("$ROOT. - SYSTMENULIST,$ROOT. - ACCESSCAT", strListed);
                // After the cancel, the column row is still there.
                Assert.Equal("ACCESSCAT", s.ReadColumn("SELECT COLNAME FROM SYSTCOL WHERE APPSYSTNAME='SOLLAZO' AND COLNAME='ACCESSCAT'"));
            });
        }
    
        /// <summary>A column TMPCOL, given its user, deleted with its integrity dialog confirmed: the column is gone.</summary>
        private static void DeletedWhenItsIntegrityDialogIsConfirmed(RepEditorSession s, Action use)
        {
            // Inserts a throwaway column straight into SYSTCOL, so the caller's action can make
            // something depend on it.
            s.Exec("INSERT INTO SYSTCOL (APPSYSTNAME, SECTFULLPATH, COLNAME, COLNAMECASE, COLTYPE, COLMAXSIZE) VALUES ('SOLLAZO', '$ROOT.', 'TMPCOL', 'TMPCOL', 1, 10)");
            // Because something now uses TMPCOL, the delete goes through the integrity dialog.
            use();
            s.SelectList("LISTVIEWCOL");
            s.SelectItem("TMPCOL");
            // Both answers must be set before ItemDel: yes to the delete confirmation, then OK in
            // the integrity dialog.
            s.AnswerYes();
            s.Answer(dlg => { s.Find<Button>(dlg, "btnOK").PerformClick(); return true; });
            s.Command("ItemDel");
            Assert.Equal("frmIntegrityColumn: The column cannot be deleted while these use it.", s.Dialogs.Last());
            // ReadColumn returns null when no row matches, which proves the column was deleted.
            Assert.Null(s.ReadColumn("SELECT COLNAME FROM SYSTCOL WHERE APPSYSTNAME='SOLLAZO' AND COLNAME='TMPCOL'"));
        }

        [Fact]
        public void AColumnAFieldUsesIsDeletedWhenItsIntegrityDialogIsConfirmed()
        {
            RepEditorSession.Run(false, s =>
            {
                // Points the ACCESSCAT field at TMPCOL. After the confirmed delete, that field's
                // COLNAME is null.
                DeletedWhenItsIntegrityDialogIsConfirmed(s, () => s.Exec("UPDATE SYSTQUEST SET COLNAME='TMPCOL' WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='ACCESSCAT'"));
                Assert.Null(s.ReadColumn("SELECT COLNAME FROM SYSTQUEST WHERE APPSYSTNAME='SOLLAZO' AND QUNAME='ACCESSCAT'"));
            });
        }

        [Fact]
        public void AColumnATableUsesIsDeletedWithItsTableColumnWhenItsIntegrityDialogIsConfirmed()
        {
            RepEditorSession.Run(false, s =>
            {
                DeletedWhenItsIntegrityDialogIsConfirmed(s, () =>
                {
                    // The new table Orders uses APPSYSTNAME and TMPCOL, and saving it records both
                    // in SYSTTABLECOL.
                    EditorsTableTests.NewTable(s, "Orders", "APPSYSTNAME", "TMPCOL");
                    s.Command("ItemSave");
                });
                // GROUP_CONCAT joins the table's remaining columns, and only APPSYSTNAME is left
                // after TMPCOL is deleted.
                Assert.Equal("APPSYSTNAME", s.ReadColumn("SELECT GROUP_CONCAT(COLNAME) FROM SYSTTABLECOL WHERE TABLENAME='ORDERS'"));
                Assert.False(s.ListShows("TMPCOL"));
            });
        }

        [Fact]
        public void AColumnOpensInANewWindowAndIsMovedToAnotherSection()
        {
            RepEditorSession.Run(false, s =>
            {
                Connection cnx = s.Repo.App.DataConnection;
                // Adds a SALES section under $ROOT. Execute and Commit both return 0 here, and the
                // commit makes the section available to the move dialog.
                Assert.Equal(0, cnx.Execute("INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME, FATHERSECT) VALUES ('SOLLAZO', '$ROOT.SALES.', 'SALES', '$ROOT')"));
                Assert.Equal(0, cnx.Commit());
                s.SelectList("LISTVIEWCOL");
                s.SelectItem("ACCESSCAT");

                // open in new window: a window of its own on the column
                string strShown = null;
                s.Answer(dlg =>
                {
                    // Records the window's form type and the column it shows, then closes it so
                    // the command can return.
                    strShown = dlg.GetType().Name + " " + s.Find<DalteRiaField>(dlg, "fldCOLNAMECASE").Text;
                    dlg.Close();
                    return true;
                });
                s.Command("miOpenInNewWindow");
                Assert.Equal("frmSingleRepEditor ACCESSCAT", strShown);

                // move to: another section of the system
                s.Answer(dlg =>
                {
                    // Sets the target section and confirms with butOK.
                    s.Find<FldGeneric>(dlg, "fldSECTFULLPATH").Text = "$ROOT.SALES.";
                    s.Find<Button>(dlg, "butOK").PerformClick();
                    return true;
                });
                s.Command("miMoveTo");
                Assert.Equal("frmMoveTo: Move To", s.Dialogs.Last());
                Assert.Equal("$ROOT.SALES.", s.ReadColumn("SELECT SECTFULLPATH FROM SYSTCOL WHERE APPSYSTNAME='SOLLAZO' AND COLNAME='ACCESSCAT'"));
            });
        }
    
        [Fact]
        public void AColumnOfAnotherSystemIsCopiedFromIntoTheSection()
        {
            RepEditorSession.Run(false, s =>
            {
                // Creates a second system OTHER, with its own root section and a CUSTNAME column,
                // to serve as the copy source.
                s.Exec("INSERT INTO SYSTSYST (APPSYSTNAME, APPSYSTNAMECASE, SYSTLANGUE) VALUES ('OTHER', 'OTHER', 2)");
                s.Exec("INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME) VALUES ('OTHER', 'OTHER.', 'OTHER')");
                s.Exec("INSERT INTO SYSTCOL (APPSYSTNAME, COLNAME, SECTFULLPATH, COLNAMECASE, COLFULLNAME, COLTYPE, COLMAXSIZE) VALUES ('OTHER', 'CUSTNAME', 'OTHER.', 'CustName', 'Customer name', 1, 40)");
                s.SelectList("LISTVIEWCOL");
                s.SelectItem("ACCESSCAT");
                s.Command("miCopyFrom");
                // The Copy From dialog stays open on the child. System, section and column are
                // chosen in that order, each choice narrowing the next.
                Form f = s.Child.CopyFromForm;
                s.Choose(f, "fldAPPSYSTNAME", "OTHER");
                s.Choose(f, "fldSECTFULLPATH", "OTHER.");
                s.Choose(f, "fldCOLNAMECHOICE", "CUSTNAME");
                s.Find<Button>(f, "butCopy").PerformClick();
                // Processes pending window messages so the copy reaches the editor before
                // ItemSave.
                RepEditorSession.Pump();
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // The copy takes the current section $ROOT. instead of OTHER., and keeps the name
                // case, the full name, type 1 and size 40.
                Assert.Equal("$ROOT.|CustName|Customer name|1|40", s.ReadColumn("SELECT SECTFULLPATH || '|' || COLNAMECASE || '|' || COLFULLNAME || '|' || COLTYPE || '|' || COLMAXSIZE FROM SYSTCOL WHERE APPSYSTNAME='SOLLAZO' AND COLNAME='CUSTNAME'"));
                Assert.True(s.ListShows("CUSTNAME"));
            });
        }
    }
}
