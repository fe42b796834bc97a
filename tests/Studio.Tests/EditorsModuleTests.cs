/*
 * Drives the module editor through a RepEditorSession. Tests select nodes of the repository tree
 * and answer the dialogs that commands open. They read SYSTMODULE, APPSTR, SYSTMODULELST and
 * SYSTAPP back to check opening, editing, creating, deleting, export and import, changing type,
 * moving, and copying a module as a program. NewModule is the shared setup that creates and saves
 * a module from the root section. Later tests seed an atom for that module in APPSTR before
 * working on it. Each handler is set before the command that opens its dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Framework.Window;
using sollazo;
using Xunit;

namespace Studio.Tests
{
    /// <summary>The module editor (SYSTMODULE) from the repository tree.</summary>
    public class EditorsModuleTests
    {
        [Fact]
        public void ModuleOpensOnItsRowAndAnEditIsSaved()
        {
            RepEditorSession.Run(true, s =>
            {
                // Opening MISAVIA from the module branch loads its row. The type is checked on the
                // field's FieldDef.Value instead of the control's text.
                s.SelectNode("TREEMOD", "MODNAME", "MISAVIA");
                frmRepEditorChildModule child = Assert.IsType<frmRepEditorChildModule>(s.Child);
                Assert.Equal("Studio", s.Find<DalteRiaField>(s.Editor, "fldMODFULLNAME").Text);
                Assert.Equal("1", s.Find<DalteRiaField>(s.Editor, "fldMODTYPE").FieldDef.Value);
                s.Type(s.Editor, "fldMODFULLNAME", "Studio module");
                s.Command("ItemSave");
                Assert.False(child.IsDirtyB());
                // Reads full name and type joined by a bar. The edit changes only the name, so the
                // type stays 1.
                Assert.Equal("Studio module|1", s.ReadColumn("SELECT MODFULLNAME||'|'||MODTYPE FROM SYSTMODULE WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='MISAVIA'"));
            });
        }

        /// <summary>The section's command New module: the key dialog gets the name and the type.</summary>
        internal static void NewModule(RepEditorSession s, string strName, string strType)
        {
            // New module is a command of the section node, so $ROOT. is selected first and the
            // module is created in that section.
            s.SelectNode("TREESECT", "SECTFULLPATH", "$ROOT.");
            s.Answer(f =>
            {
                // no label without its input (the section's, hidden as the system's)
                Assert.Equal(s.Find<DalteRiaField>(f, "fldSECTFULLPATH").Visible, f.Controls.Find("staSECTFULLPATH", true)[0].Visible);
                s.Type(f, "fldMODNAMECASE", strName);
                s.Choose(f, "fldMODTYPE", strType);
                s.Find<Button>(f, "butOk").PerformClick();
                return true;
            });
            s.Command("miItemNewModule");
            // After the key dialog the editor is open on the new module. Its full name is derived
            // from the given name, e.g. 'Tools' gives 'Tools module', before the save.
            s.Type(s.Editor, "fldMODFULLNAME", strName + " module");
            s.Command("ItemSave");
        }

        [Fact]
        public void ANewModuleTakesTheTypeChosenInItsKeyDialogAndIsDeleted()
        {
            RepEditorSession.Run(true, s =>
            {
                NewModule(s, "Tools", "1");
                // The first dialog recorded is the key dialog, given as form name and title.
                Assert.Equal("frmRepEditorChildModulePK: New module", s.Dialogs[0]);
                Assert.False(s.Child.IsDirtyB());
                // The stored key is read as TOOLS while MODNAMECASE keeps 'Tools' as typed.
                Assert.Equal("Tools|1|$ROOT.|Tools module", s.ReadColumn("SELECT MODNAMECASE||'|'||MODTYPE||'|'||SECTFULLPATH||'|'||MODFULLNAME FROM SYSTMODULE WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='TOOLS'"));

                s.SelectNode("TREEMOD", "MODNAME", "TOOLS");
                s.AnswerYes();
                s.Command("ItemDel");
                Assert.Equal("0", s.ReadColumn("SELECT COUNT(*) FROM SYSTMODULE WHERE MODNAME='TOOLS'"));
            });
        }

        [Fact]
        public void TheGlobalModuleOfASystemIsNotDeleted()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
                // A new system, Shop, is made and saved so that its $ALL module exists to be
                // tried.
                s.New("fldAPPSYSTNAMECASE", "Shop");
                s.Command("ItemSave");
                s.SelectNode("TREEMOD", "MODNAME", "$ALL");
                // The tree definition forbids the delete. Even with the confirmation answered yes,
                // the $ALL row must remain.
                Assert.Equal(sdAllow.NOT_ALLOWED, s.Child.RowsetTreeDefFramework.AllowDelete);
                s.AnswerYes();
                s.Command("ItemDel");
                Assert.Equal("1", s.ReadColumn("SELECT COUNT(*) FROM SYSTMODULE WHERE APPSYSTNAME='SHOP' AND MODNAME='$ALL'"));
            });
        }
    
        [Fact]
        public void AModuleExportedIsImportedBackWithItsAtoms()
        {
            RepEditorSession.Run(true, s =>
            {
                // A GUID without hyphens makes the temp file name unique per run. The finally
                // block deletes the file whether or not an assertion fails.
                string strFile = Path.Combine(Path.GetTempPath(), "edA-" + Guid.NewGuid().ToString("N") + ".sys");
                try
                {
                    NewModule(s, "Tools", "2");
                    s.Exec("INSERT INTO APPSTR (APPSYSTNAME, MODNAME, STRNAME, STRTYPE, LANGUE, SECTFULLPATH, STRDESC, STRNAMECASE) VALUES ('SOLLAZO', 'TOOLS', 'HELLO', 3, 2, '$ROOT.', 'Hello', 'Hello')");
                    s.SelectNode("TREEMOD", "MODNAME", "TOOLS");
                    s.AnswerFile(strFile);
                    s.Command("miExportModule");
                    Assert.True(File.Exists(strFile));

                    // The atom is deleted and the full name changed, so the import has to bring
                    // both back from the file.
                    s.Exec("DELETE FROM APPSTR WHERE MODNAME='TOOLS'");
                    s.Exec("UPDATE SYSTMODULE SET MODFULLNAME='Changed' WHERE MODNAME='TOOLS'");
                    s.AnswerFile(strFile);
                    s.Command("miImportModule");
                    Assert.Equal("Hello", s.ReadColumn("SELECT STRDESC FROM APPSTR WHERE MODNAME='TOOLS' AND STRNAME='HELLO'"));
                    Assert.Equal("Tools module|2", s.ReadColumn("SELECT MODFULLNAME||'|'||MODTYPE FROM SYSTMODULE WHERE MODNAME='TOOLS'"));
                }
                finally
                {
                    File.Delete(strFile);
                }
            });
        }

        [Fact]
        public void APublicModuleChangedToGlobalLeavesTheProgramsIncludingIt()
        {
            RepEditorSession.Run(true, s =>
            {
                NewModule(s, "Tools", "2");
                s.Exec("INSERT INTO SYSTMODULELST (APPSYSTNAME, MODNAME, INCSYSTNAME, INCMODNAME, SEQNO) VALUES ('SOLLAZO', 'MISAVIA', 'SOLLAZO', 'TOOLS', 10)");
                s.SelectNode("TREEMOD", "MODNAME", "TOOLS");
                string strQuestion = null;
                // The confirmation's text is captured and answered OK so the change goes ahead.
                s.Answer(box => { strQuestion = RepEditorSession.MessageOf(box); box.DialogResult = DialogResult.OK; return true; });
                s.Command("miChangeType");
                Assert.Equal("Change the module from Public module to Global module?", strQuestion);
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("1", s.ReadColumn("SELECT MODTYPE FROM SYSTMODULE WHERE MODNAME='TOOLS'"));
                // Besides the new type 1, the change removes the SYSTMODULELST row through which
                // MISAVIA included TOOLS.
                Assert.Equal("0", s.ReadColumn("SELECT COUNT(*) FROM SYSTMODULELST WHERE INCMODNAME='TOOLS'"));
            });
        }

        [Fact]
        public void APublicModuleMovedToAnotherSectionTakesItsAtomsWithIt()
        {
            RepEditorSession.Run(true, s =>
            {
                // The target section $ROOT.Sales. must exist before the move dialog can offer it.
                EditorsSectionTests.NewSection(s, "Sales", "Sales and orders");
                NewModule(s, "Tools", "2");
                s.Exec("INSERT INTO APPSTR (APPSYSTNAME, MODNAME, STRNAME, STRTYPE, LANGUE, SECTFULLPATH, STRDESC, STRNAMECASE) VALUES ('SOLLAZO', 'TOOLS', 'HELLO', 3, 2, '$ROOT.', 'Hello', 'Hello')");
                s.SelectNode("TREEMOD", "MODNAME", "TOOLS");
                s.Answer(f =>
                {
                    s.Choose(f, "fldSECTFULLPATH", "$ROOT.Sales.");
                    s.Find<Button>(f, "butOK").PerformClick();
                    return true;
                });
                s.Command("miMoveTo");
                Assert.Equal("frmMoveTo: Move To", s.Dialogs.Last());
                Assert.Equal("$ROOT.Sales.", s.ReadColumn("SELECT SECTFULLPATH FROM SYSTMODULE WHERE MODNAME='TOOLS'"));
                Assert.Equal("$ROOT.Sales.", s.ReadColumn("SELECT SECTFULLPATH FROM APPSTR WHERE MODNAME='TOOLS'"));
                // Only TOOLS moves: its atom follows it, and MISAVIA stays in $ROOT.
                Assert.Equal("$ROOT.", s.ReadColumn("SELECT SECTFULLPATH FROM SYSTMODULE WHERE MODNAME='MISAVIA'"));
            });
        }

        [Fact]
        public void AModuleCopiedAsAProgramGivesAProgramWhosePrivateModuleHoldsItsAtoms()
        {
            RepEditorSession.Run(true, s =>
            {
                NewModule(s, "Tools", "2");
                s.Exec("INSERT INTO APPSTR (APPSYSTNAME, MODNAME, STRNAME, STRTYPE, LANGUE, SECTFULLPATH, STRDESC, STRNAMECASE) VALUES ('SOLLAZO', 'TOOLS', 'HELLO', 3, 2, '$ROOT.', 'Hello', 'Hello')");
                s.SelectNode("TREEMOD", "MODNAME", "TOOLS");
                s.Answer(f =>
                {
                    s.Type(f, "fldAPPNAMECASE", "ToolsApp");
                    s.Find<Button>(f, "butOk").PerformClick();
                    return true;
                });
                // The copy makes program TOOLSAPP in the module's section, with a type 3 module of
                // the same name holding the atom. TOOLS is left as it was, type 2.
                s.Command("miCopyAsProgram");
                Assert.Equal("ToolsApp|$ROOT.", s.ReadColumn("SELECT APPNAMECASE||'|'||SECTFULLPATH FROM SYSTAPP WHERE APPNAME='TOOLSAPP'"));
                Assert.Equal("3", s.ReadColumn("SELECT MODTYPE FROM SYSTMODULE WHERE MODNAME='TOOLSAPP'"));
                Assert.Equal("Hello", s.ReadColumn("SELECT STRDESC FROM APPSTR WHERE MODNAME='TOOLSAPP' AND STRNAME='HELLO'"));
                Assert.Equal("2", s.ReadColumn("SELECT MODTYPE FROM SYSTMODULE WHERE MODNAME='TOOLS'"));
                // the tree is read again: the new program shows
                s.SelectNode("TREEPRG", "APPNAME", "TOOLSAPP");
            });
        }
    }
}
