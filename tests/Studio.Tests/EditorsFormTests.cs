/*
 * Exercises the repository editor's form, HTML file and blob lists through RepEditorSession. Each
 * test selects a list, opens, creates, copies or deletes an item, and works its editor's controls.
 * It then saves with ItemSave or deletes with ItemDel and checks the rows with SQL. Tests that
 * make files outside the database, such as a temporary bitmap or an html folder, remove them in a
 * finally, so a failed assertion leaves nothing behind. The copy-from and refused-delete cases
 * reuse helpers of the menu and atom editor tests, and LoadFromFile wraps the blob import so two
 * tests can share it.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Tests;
using DalteRia.Toolkit.Window;
using Microsoft.Win32;
using sollazo;
using Xunit;

namespace Studio.Tests
{
    /// <summary>The form editor (SQL design mode), the HTML file editor and the blob editor.</summary>
    public class EditorsFormTests
    {
        [Fact]
        public void FormOpensOnARowsetOfTheProgram()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectList("LISTVIEWFORM");
                frmRepEditorChildForm child = Assert.IsType<frmRepEditorChildForm>(s.Child);
                // The form child's root rowset holds a single line, for a form of module MISAVIA
                // whose case name the list shows.
                Rowset rsForm = child.RowsetTree.RootRowset;
                Assert.Equal(1, rsForm.LineCount);
                Assert.Equal("MISAVIA", rsForm.Fields["MODNAME"].Value);
                Assert.True(s.ListShows(rsForm.Fields["GRPNAMECASE"].Value));
            });
        }

        [Fact]
        public void ANewFormIsNamedInItsKeyDialogAndSaved()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectList("LISTVIEWFORM");
                // fldROWSETNAMECase receives frmOrders, and the key stored is FRMORDERS, as
                // queried below.
                s.New("fldROWSETNAMECase", "frmOrders");
                Assert.IsType<frmRepEditorChildForm>(s.Child);
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // The save writes both the MODGRP row and a MODGRPTXT line, here on LANGUE 2, so
                // the join reads frmOrders,2.
                Assert.Equal("frmOrders,2", s.ReadColumn("SELECT G.GRPNAMECASE||','||T.LANGUE FROM MODGRP G, MODGRPTXT T "
                    + "WHERE T.APPSYSTNAME=G.APPSYSTNAME AND T.MODNAME=G.MODNAME AND T.GRPNAME=G.GRPNAME AND G.GRPNAME='FRMORDERS'"));
                Assert.True(s.ListShows("frmOrders"));
            });
        }

        /// <summary>
        /// Each row gives the session flag, the list, the item field of the copy dialog, the item
        /// of OTHERMOD, the SQL creating it there, and the query whose value must read the same
        /// after the copy into MISAVIA.
        /// </summary>
        [Theory]
        [InlineData(true, "LISTVIEWFORM", "fldGRPNAMECHOICE", "FRMOTHER",
            "INSERT INTO MODGRP (APPSYSTNAME, MODNAME, GRPNAME, SECTFULLPATH, GRPNAMECASE, GRPDESC) VALUES ('SOLLAZO', 'OTHERMOD', 'FRMOTHER', '$ROOT.', 'frmOther', 'Other form');"
            + "INSERT INTO MODGRPTXT (APPSYSTNAME, MODNAME, GRPNAME, LANGUE, SECTFULLPATH, GRPHELP) VALUES ('SOLLAZO', 'OTHERMOD', 'FRMOTHER', 2, '$ROOT.', 'Other')",
            "SELECT A.GRPNAMECASE||','||A.GRPDESC||','||T.GRPHELP FROM MODGRP A, MODGRPTXT T WHERE T.APPSYSTNAME=A.APPSYSTNAME AND T.MODNAME=A.MODNAME AND T.GRPNAME=A.GRPNAME AND A.MODNAME='MISAVIA' AND A.GRPNAME='FRMOTHER'")]
        [InlineData(false, "LISTVIEWHTMLFILE", "fldHTMLFILENAMEUCCHOICE", "other.htm",
            "INSERT INTO MODHTMLFILE (APPSYSTNAME, MODNAME, HTMLFILENAMEUC, SECTFULLPATH, HTMLFILENAME, HTMLOPT) VALUES ('SOLLAZO', 'OTHERMOD', 'other.htm', '$ROOT.', 'other.htm', 5)",
            "SELECT HTMLFILENAME||','||HTMLOPT FROM MODHTMLFILE WHERE MODNAME='MISAVIA'")]
        [InlineData(true, "LISTVIEWBLOB", "fldBLOBNAMECHOICE", "BLBOTHER",
            "INSERT INTO APPBLOB (APPSYSTNAME, MODNAME, BLOBNAME, LANGUE, SECTFULLPATH, BLOBNAMECASE, BLOBSDESC) VALUES ('SOLLAZO', 'OTHERMOD', 'BLBOTHER', 2, '$ROOT.', 'blbOther', 'Other');"
            + "INSERT INTO APPBLOBDATA (APPSYSTNAME, MODNAME, BLOBNAME, LANGUE, SECTFULLPATH, BLOBSEQNO, BLOBDATA) VALUES ('SOLLAZO', 'OTHERMOD', 'BLBOTHER', 2, '$ROOT.', 1, 'AQID')",
            "SELECT A.BLOBNAMECASE||','||A.BLOBSDESC||','||D.BLOBDATA FROM APPBLOB A, APPBLOBDATA D WHERE D.APPSYSTNAME=A.APPSYSTNAME AND D.MODNAME=A.MODNAME AND D.BLOBNAME=A.BLOBNAME AND D.LANGUE=A.LANGUE AND A.MODNAME='MISAVIA'")]
        public void AFormHtmlFileOrBlobOfAnotherModuleIsCopiedFrom(bool bSqld, string strList, string strItemField, string strItem, string strSource, string strCopy)
        {
            // The flag is passed straight to Run as bSqld. A module OTHERMOD is inserted ahead of
            // each source item so that the copy dialog's module field can choose it, with the
            // statements joined by ';' into one script.
            RepEditorSession.Run(bSqld, s => EditorsMenuTests.CopyFromIsSaved(s, strList, "fldMODNAME", "OTHERMOD", strItemField, strItem,
                "INSERT INTO SYSTMODULE (APPSYSTNAME, MODNAME, SECTFULLPATH, MODNAMECASE, MODTYPE) VALUES ('SOLLAZO', 'OTHERMOD', '$ROOT.', 'OtherMod', 1);" + strSource, strCopy));
        }

        [Fact]
        public void AFormIsLaidOutInTheDesignerWithItsFolderAttributes()
        {
            RepEditorSession.Run(true, s =>
            {
                // One control of form SYSTACTION on field ACTIONNAME, at 10,20 and sized 100 by
                // 20, which the designer must place.
                s.Exec("INSERT INTO APPCTL (APPSYSTNAME, MODNAME, GRPNAME, CTLUNIQUEID, SECTFULLPATH, QUNAME, CTLPOSX, CTLPOSY, CTLEXTX, CTLEXTY) "
                    + "VALUES ('SOLLAZO', 'MISAVIA', 'SYSTACTION', '1', '$ROOT.', 'ACTIONNAME', 10, 20, 100, 20)");
                // the list FORMS (its attribute COLOR) and its row for the section $ROOT.
                s.Exec("INSERT INTO USRDEFATTR (APPSYSTNAME, SECTFULLPATH, ATTRLSTNAME, ATTRNAME, ATTRCAT, ATTRPROMPT) VALUES ('$SYSTEM', '$ROOT.', 'FORMS', 'COLOR', 2, 'Color')");
                s.Exec("INSERT INTO USRDEFATTRLST (APPSYSTNAME, SECTFULLPATH, ATTRLSTNAME) VALUES ('SOLLAZO', '$ROOT.', 'FORMS')");
                s.SelectList("LISTVIEWFORM");
                s.SelectItem("SYSTACTION");
                // Opens the designer inside the editor, and Pump lets it lay out before its
                // controls are read.
                s.Find<Button>(s.Editor, "butEditForm").PerformClick();
                RepEditorSession.Pump();
                // the designer shows the form's control at its place
                Control ctl = s.Find<SCRepFormEdit>(s.Editor, "scFormEdit").Controls[0].Controls.Cast<Control>().Single();
                Assert.Equal(new System.Drawing.Point(10, 20), ctl.Location);
                ToolBar tb = s.Find<ToolBar>(s.Editor, "scFormEditToolBar");
                // The ToolBar's buttons are clicked by calling its non-public OnButtonClick
                // through reflection with a button's event args.
                MethodInfo click = typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // Attributes: the folder's user-defined attributes in their dialog
                s.Answer(f =>
                {
                    Assert.IsType<frmFldRowsetUDA>(f);
                    s.Find<TextBox>(f, "udaCOLOR").Text = "Blue";
                    s.Find<Button>(f, "butOk").PerformClick();
                    return true;
                });
                // The first button opens the attributes dialog answered above, and its value
                // reaches FLDATTR.ATTRSVAL as COLOR=Blue.
                click.Invoke(tb, new object[] { new ToolBarButtonClickEventArgs(tb.Buttons[0]) });
                RepEditorSession.Pump();
                Assert.Equal("COLOR=Blue", s.Repo.App.FieldDef("FLDATTR", "ATTRSVAL").Value);
                // a control moved is at its new place once the designer is closed
                ctl.Location = new System.Drawing.Point(30, 40);
                // The second button closes the designer, which hides its toolbar and writes the
                // new position to APPCTL.
                click.Invoke(tb, new object[] { new ToolBarButtonClickEventArgs(tb.Buttons[1]) });
                RepEditorSession.Pump();
                Assert.False(tb.Visible);
                Assert.Equal("30,40", s.ReadColumn("SELECT CTLPOSX||','||CTLPOSY FROM APPCTL WHERE GRPNAME='SYSTACTION'"));
            });
        }

        [Fact]
        public void AFormATreeUsesIsNotDeleted()
        {
            // The shared helper tries to delete SYSTACTION and expects the
            // txtIntegrityFormUsedByCards refusal, listing the user as system, section, module and
            // name. The count query then checks the form row is still there.
            RepEditorSession.Run(true, s => EditorsAtomTests.DeleteIsRefused(s, "LISTVIEWFORM", "SYSTACTION", null, "txtIntegrityFormUsedByCards",
                "SOLLAZO - $ROOT. - MISAVIA - ACTION", "SELECT COUNT(*) FROM MODGRP WHERE GRPNAME='SYSTACTION'"));
        }

        [Fact]
        public void ANewHtmlFileShowsItsSourceAndIsSaved()
        {
            // the install folder the setup registers, as the start test registers it; the module's
            // HTML files are under its html folder
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Elvirio SQL\Rep++studio\08.00.006\installdir"))
                key.SetValue(null, Path.GetFullPath(Path.Combine(Repository.BaseDir, "..", "..")));
            // The html folder the test fills, kept so the finally can delete it even when the
            // session fails.
            string strHtml = Path.GetFullPath(Path.Combine(Repository.BaseDir, "..", "..", "html"));
            try
            {
                RepEditorSession.Run(false, s =>
                {
                    // The page is written into the system's and the module's subfolder before New,
                    // so the editor finds it and shows its source.
                    string strModule = Path.Combine(s.Repo.App.Tool.GetDir(DirType.dtHTMLSRC), "SOLLAZO", "MISAVIA");
                    Directory.CreateDirectory(strModule);
                    File.WriteAllText(Path.Combine(strModule, "page.htm"), "<html>Hello</html>");
                    s.SelectList("LISTVIEWHTMLFILE");
                    s.New("fldHTMLFileName", "page.htm");
                    Assert.IsType<frmRepEditorChildHTMLFile>(s.Child);
                    // The source tab is found as a TextBox named tabPageSource, and it holds the
                    // file's text.
                    Assert.Equal("<html>Hello</html>", s.Find<TextBox>(s.Editor, "tabPageSource").Text);
                    s.Command("ItemSave");
                    Assert.False(s.Child.IsDirtyB());
                    // HTMLFILENAMEUC holds the upper-cased PAGE.HTM, and the new file is put in
                    // $ROOT.
                    Assert.Equal("PAGE.HTM,$ROOT.", s.ReadColumn("SELECT HTMLFILENAMEUC||','||SECTFULLPATH FROM MODHTMLFILE WHERE HTMLFILENAME='page.htm'"));
                    Assert.True(s.ListShows("page.htm"));
                });
            }
            finally
            {
                if (Directory.Exists(strHtml))
                    Directory.Delete(strHtml, true);
            }
        }

        [Fact]
        public void AnHtmlFilesOptionChangedIsSaved()
        {
            RepEditorSession.Run(false, s =>
            {
                // The file starts with HTMLOPT 0, with no option set.
                s.Exec("INSERT INTO MODHTMLFILE (APPSYSTNAME, MODNAME, HTMLFILENAMEUC, SECTFULLPATH, HTMLFILENAME, HTMLOPT) VALUES ('SOLLAZO', 'MISAVIA', 'page.htm', '$ROOT.', 'page.htm', 0)");
                s.SelectList("LISTVIEWHTMLFILE");
                s.SelectItem("page.htm");
                FldCheckBox fldPrompt = s.Find<FldCheckBox>(s.Editor, "fldHTMLOPTREPPROMPT");
                Assert.False(fldPrompt.Checked);
                fldPrompt.Checked = true;
                // Pump lets the checkbox change reach the editor before the save.
                RepEditorSession.Pump();
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // the first option, its two bits the lowest
                Assert.Equal("1", s.ReadColumn("SELECT HTMLOPT FROM MODHTMLFILE WHERE HTMLFILENAME='page.htm'"));
            });
        }

        [Fact]
        public void AnHtmlFileDeletedGoesWithItsAssignments()
        {
            RepEditorSession.Run(false, s =>
            {
                s.Exec("INSERT INTO MODHTMLFILE (APPSYSTNAME, MODNAME, HTMLFILENAMEUC, SECTFULLPATH, HTMLFILENAME, HTMLOPT) VALUES ('SOLLAZO', 'MISAVIA', 'page.htm', '$ROOT.', 'page.htm', 0)");
                s.Exec("INSERT INTO MODHTMLFILEASSIGN (APPSYSTNAME, MODNAME, HTMLFILENAMEUC, HTMLFORMNAME, HTMLCTLNAME, GRPNAME, FLDNAME, SECTFULLPATH) VALUES ('SOLLAZO', 'MISAVIA', 'page.htm', 'form1', 'ctl1', 'ADDMODULE', 'APPSYSTNAME', '$ROOT.')");
                s.SelectList("LISTVIEWHTMLFILE");
                s.SelectItem("page.htm");
                // Queued before ItemDel, so the delete confirmation is answered yes.
                s.AnswerYes();
                s.Command("ItemDel");
                // Both counts come back in one value, and 0|0 means the file row and its
                // assignment row are both gone.
                Assert.Equal("0|0", s.ReadColumn("SELECT (SELECT COUNT(*) FROM MODHTMLFILE) || '|' || (SELECT COUNT(*) FROM MODHTMLFILEASSIGN)"));
                Assert.False(s.ListShows("page.htm"));
            });
        }

        [Fact]
        public void ABlobCopiedIsPastedIntoAnotherAndExportedToAFile()
        {
            // A random name in the temp folder, which the finally removes.
            string strFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".bmp");
            byte[] data;
            // A 4 by 3 bitmap is encoded as BMP in memory, giving the bytes that both the blob and
            // the exported file must match.
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(4, 3))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                data = ms.ToArray();
            }
            try
            {
                RepEditorSession.Run(true, s =>
                {
                    s.Exec("INSERT INTO APPBLOB (APPSYSTNAME, MODNAME, BLOBNAME, LANGUE, SECTFULLPATH, BLOBNAMECASE) VALUES ('SOLLAZO', 'MISAVIA', 'BLBPICTURE', 2, '$ROOT.', 'blbPicture')");
                    // BLOBDATA holds base64 text, here the whole bitmap in sequence 1.
                    s.Exec("INSERT INTO APPBLOBDATA (APPSYSTNAME, MODNAME, BLOBNAME, LANGUE, SECTFULLPATH, BLOBSEQNO, BLOBDATA) VALUES ('SOLLAZO', 'MISAVIA', 'BLBPICTURE', 2, '$ROOT.', 1, '" + System.Convert.ToBase64String(data) + "')");
                    s.Exec("INSERT INTO APPBLOB (APPSYSTNAME, MODNAME, BLOBNAME, LANGUE, SECTFULLPATH, BLOBNAMECASE) VALUES ('SOLLAZO', 'MISAVIA', 'BLBOLD', 2, '$ROOT.', 'blbOld')");
                    s.Exec("INSERT INTO APPBLOBDATA (APPSYSTNAME, MODNAME, BLOBNAME, LANGUE, SECTFULLPATH, BLOBSEQNO, BLOBDATA) VALUES ('SOLLAZO', 'MISAVIA', 'BLBOLD', 2, '$ROOT.', 1, 'AQID')");
                    s.SelectList("LISTVIEWBLOB");
                    s.SelectItem("blbPicture");
                    // butCopy keeps blbPicture's data for the paste below.
                    s.Find<Button>(s.Editor, "butCopy").PerformClick();
                    // The file dialog's answer is queued before butSaveToFile opens it.
                    s.AnswerFile(strFile);
                    s.Find<Button>(s.Editor, "butSaveToFile").PerformClick();
                    RepEditorSession.Pump();
                    Assert.Equal(data, File.ReadAllBytes(strFile));

                    // Selecting blbOld switches the editor to it, and the paste replaces its data,
                    // so its saved sequence 1 must equal the bitmap's base64.
                    s.SelectItem("blbOld");
                    s.Find<Button>(s.Editor, "butPaste").PerformClick();
                    RepEditorSession.Pump();
                    s.Command("ItemSave");
                    Assert.False(s.Child.IsDirtyB());
                    Assert.Equal(System.Convert.ToBase64String(data), s.ReadColumn("SELECT BLOBDATA FROM APPBLOBDATA WHERE BLOBNAME='BLBOLD' AND BLOBSEQNO=1"));
                });
            }
            finally
            {
                File.Delete(strFile);
            }
        }

        [Fact]
        public void ABlobLoadedFromAFileIsSavedWithItsData()
        {
            string strFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".bmp");
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(4, 3))
                bmp.Save(strFile, System.Drawing.Imaging.ImageFormat.Bmp);
            try
            {
                RepEditorSession.Run(true, s =>
                {
                    // a blob of the module takes the file's data in place of its own
                    s.Exec("INSERT INTO APPBLOB (APPSYSTNAME, MODNAME, BLOBNAME, LANGUE, SECTFULLPATH, BLOBNAMECASE) VALUES ('SOLLAZO', 'MISAVIA', 'BLBOLD', 2, '$ROOT.', 'blbOld')");
                    s.Exec("INSERT INTO APPBLOBDATA (APPSYSTNAME, MODNAME, BLOBNAME, LANGUE, SECTFULLPATH, BLOBSEQNO, BLOBDATA) VALUES ('SOLLAZO', 'MISAVIA', 'BLBOLD', 2, '$ROOT.', 1, 'AQID')");
                    s.SelectList("LISTVIEWBLOB");
                    s.SelectItem("blbOld");
                    // The child's rowset tree is a RepBlob, whose CurrentBlob holds the data
                    // loaded from APPBLOBDATA before the import.
                    Assert.Equal(new byte[] { 1, 2, 3 }, ((RepBlob)s.Child.RowsetTree).CurrentBlob.Data);
                    LoadFromFile(s, strFile);
                    s.Command("ItemSave");
                    Assert.False(s.Child.IsDirtyB());
                    // Equality with the file's whole base64 means one BLOBDATA row is left, since
                    // GROUP_CONCAT would put commas between several.
                    Assert.Equal(System.Convert.ToBase64String(File.ReadAllBytes(strFile)), s.ReadColumn("SELECT GROUP_CONCAT(BLOBDATA) FROM APPBLOBDATA WHERE BLOBNAME='BLBOLD'"));
                });
                // A second session creates a new blob from the file instead of replacing an old
                // one.
                RepEditorSession.Run(true, s =>
                {
                    s.SelectList("LISTVIEWBLOB");
                    s.New("fldBlobNameCase", "blbLogo");
                    LoadFromFile(s, strFile);
                    s.Command("ItemSave");
                    Assert.False(s.Child.IsDirtyB());
                    Assert.Equal("blbLogo", s.ReadColumn("SELECT BLOBNAMECASE FROM APPBLOB WHERE MODNAME='MISAVIA'"));
                    // the file's data in one chunk (the blob's language line: the system's)
                    Assert.Equal(System.Convert.ToBase64String(File.ReadAllBytes(strFile)), s.ReadColumn("SELECT BLOBDATA FROM APPBLOBDATA WHERE MODNAME='MISAVIA' AND BLOBSEQNO=1 AND LANGUE=2"));
                });
            }
            finally
            {
                File.Delete(strFile);
            }
        }

        /// <summary>The blob editor's import: its file dialog gets the file's name typed and opened.</summary>
        private static void LoadFromFile(RepEditorSession s, string strFile)
        {
            // The answer is queued before the click because the file dialog opens during it, and
            // Pump lets the loaded data reach the editor.
            s.AnswerFile(strFile);
            s.Find<Button>(s.Editor, "butLoadFromFile").PerformClick();
            RepEditorSession.Pump();
        }

        [Fact]
        public void ABlobDeletedGoesWithItsData()
        {
            RepEditorSession.Run(true, s =>
            {
                s.Exec("INSERT INTO APPBLOB (APPSYSTNAME, MODNAME, BLOBNAME, LANGUE, SECTFULLPATH, BLOBNAMECASE) VALUES ('SOLLAZO', 'MISAVIA', 'BLBOLD', 2, '$ROOT.', 'blbOld')");
                s.Exec("INSERT INTO APPBLOBDATA (APPSYSTNAME, MODNAME, BLOBNAME, LANGUE, SECTFULLPATH, BLOBSEQNO, BLOBDATA) VALUES ('SOLLAZO', 'MISAVIA', 'BLBOLD', 2, '$ROOT.', 1, 'AQID')");
                s.SelectList("LISTVIEWBLOB");
                s.SelectItem("blbOld");
                // Queued yes before ItemDel, so the confirmation accepts the delete.
                s.AnswerYes();
                s.Command("ItemDel");
                // The APPBLOB row and its APPBLOBDATA chunk are both removed.
                Assert.Equal("0", s.ReadColumn("SELECT COUNT(*) FROM APPBLOB"));
                Assert.Equal("0", s.ReadColumn("SELECT COUNT(*) FROM APPBLOBDATA"));
                Assert.False(s.ListShows("blbOld"));
            });
        }

        [Fact]
        public void ANewBlobWithoutDataIsRefusedWithTheEditorsMessage()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectList("LISTVIEWBLOB");
                s.New("fldBlobNameCase", "blbLogo");
                frmRepEditorChildBlob child = Assert.IsType<frmRepEditorChildBlob>(s.Child);
                string strRefusal = null;
                // The handler records the message the box shows and returns false.
                s.Answer(box => { strRefusal = RepEditorSession.MessageOf(box); return false; });
                s.Command("ItemSave");
                // The message must be the application's errNullBlob error atom text.
                Assert.Equal(s.Repo.App.GetAtomText("errNullBlob", AtomType.ErrorMessage), strRefusal);
                // The refused save leaves the child dirty and writes no APPBLOB row.
                Assert.True(child.IsDirtyB());
                Assert.Equal("0", s.ReadColumn("SELECT COUNT(*) FROM APPBLOB"));
            });
        }
    }
}
