/*
 * Exercises the section editor and the commands offered on system and section nodes of the
 * repository tree. Covered are editing a section, creating one through its key dialog (also under
 * a chosen father), and refusing bad names or deleting the root section. Also covered are
 * exporting and importing sections and programs and opening the system and section tools.
 * NewSection is the shared path for making a section and is also used by other tests here. Nodes
 * are selected by rowset name, key field and key value, and dialogs are answered by callbacks
 * registered before the command that opens them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Toolkit.Window;
using sollazo;
using Xunit;

namespace Studio.Tests
{
    /// <summary>The section editor (SYSTSECTION) from the repository tree.</summary>
    public class EditorsSectionTests
    {
        [Fact]
        public void SectionOpensOnItsRowAndAnEditIsSaved()
        {
            RepEditorSession.Run(true, s =>
            {
                // Section paths end with a dot, so the root section's path is "$ROOT.".
                s.SelectNode("TREESECT", "SECTFULLPATH", "$ROOT.");
                frmRepEditorChildSection child = Assert.IsType<frmRepEditorChildSection>(s.Child);
                Assert.Equal("Studio", s.Find<DalteRiaField>(s.Editor, "fldSECTFULLNAME").Text);
                s.Type(s.Editor, "fldSECTFULLNAME", "Studio section");
                s.Command("ItemSave");
                Assert.False(child.IsDirtyB());
                Assert.Equal("Studio section", s.ReadColumn("SELECT SECTFULLNAME FROM SYSTSECTION WHERE APPSYSTNAME='SOLLAZO' AND SECTFULLPATH='$ROOT.'"));
            });
        }

        /// <summary>The system's command New section: the key dialog derives the full path from the father section chosen and the name.</summary>
        internal static void NewSection(RepEditorSession s, string strName, string strFullName)
        {
            // A new section is created from the system node SOLLAZO, and the key dialog's answer
            // is registered before miNewSection opens it.
            s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
            s.Answer(f =>
            {
                s.Type(f, "fldSECTNAME", strName);
                s.Find<Button>(f, "butOk").PerformClick();
                return true;
            });
            s.Command("miNewSection");
            // The full name is typed in the editor after the key dialog closes, then saved.
            s.Type(s.Editor, "fldSECTFULLNAME", strFullName);
            s.Command("ItemSave");
        }

        [Fact]
        public void ANewSectionIsNamedInItsKeyDialogUnderItsFatherAndDeleted()
        {
            RepEditorSession.Run(true, s =>
            {
                NewSection(s, "Sales", "Sales and orders");
                Assert.False(s.Child.IsDirtyB());
                // FATHERSECT holds the father's name without a dot ($ROOT), while the path is the
                // father's path plus the name and a dot: $ROOT.Sales.
                Assert.Equal("Sales|$ROOT|Sales and orders", s.ReadColumn("SELECT SECTNAME||'|'||FATHERSECT||'|'||SECTFULLNAME FROM SYSTSECTION WHERE APPSYSTNAME='SOLLAZO' AND SECTFULLPATH='$ROOT.Sales.'"));
                TreeNodeRowset node = s.SelectNode("TREESECT", "SECTFULLPATH", "$ROOT.Sales.");
                // Selecting the node makes it the editor tree view's selected node, so ItemDel
                // acts on Sales.
                Assert.Same(node, s.Editor.TreeView.SelectedNode);

                // The delete confirmation is answered Yes before ItemDel asks it.
                s.AnswerYes();
                s.Command("ItemDel");
                Assert.Equal("0", s.ReadColumn("SELECT COUNT(*) FROM SYSTSECTION WHERE SECTFULLPATH='$ROOT.Sales.'"));
            });
        }

        /// <summary>
        /// A section made under another is stored with its father's name and the father's path
        /// followed by its own, and the UDA editor's sections dialog shows it under its father.
        /// </summary>
        [Fact]
        public void ASectionMadeUnderAnotherIsShownUnderItInTheUdaSectionsDialog()
        {
            RepEditorSession.Run(true, s =>
            {
                NewSection(s, "Sales", "Sales and orders");
                s.SelectNode("TREESECT", "SECTFULLPATH", "$ROOT.Sales.");
                // The key dialog also picks Sales as the father, so the path becomes
                // $ROOT.Sales.Sub. and FATHERSECT is Sales.
                s.New("fldSECTNAME", "Sub", f => s.Choose(f, "fldFATHERSECT", "Sales"));
                s.Type(s.Editor, "fldSECTFULLNAME", "Sub section");
                s.Command("ItemSave");
                Assert.Equal("Sub|Sales|$ROOT.Sales.Sub.", s.ReadColumn("SELECT SECTNAME||'|'||FATHERSECT||'|'||SECTFULLPATH FROM SYSTSECTION WHERE APPSYSTNAME='SOLLAZO' AND SECTNAME='Sub'"));

                // An attribute list row in system $SYSTEM gives the UDA editor's list an item to
                // select before its second tab is shown.
                s.Exec("INSERT INTO USRDEFATTRLST (APPSYSTNAME, SECTFULLPATH, ATTRLSTNAME) VALUES ('$SYSTEM', '$ROOT.', 'COLORS')");
                s.Command("ToolsUDAEditor");
                frmUDAEditor uda = System.Windows.Forms.Application.OpenForms.OfType<frmUDAEditor>().Single();
                s.Find<ListView>(uda, "listView1").Items[0].Selected = true;
                s.Find<TabControl>(uda, "tabUDAListChild").SelectedIndex = 1;
                string strShown = null;
                s.Answer(f =>
                {
                    // The dialog's root node reads "SOLLAZO.$ROOT". Each child is written as
                    // name>children, and the children are joined with "|", so "Sales>Sub" means
                    // Sales is the only section under the root and has Sub as its only child.
                    TreeNode root = s.Find<TreeView>(f, "tvSections").Nodes.Cast<TreeNode>().Single(n => n.Text == "SOLLAZO.$ROOT");
                    strShown = string.Join("|", root.Nodes.Cast<TreeNode>().Select(n => n.Text + ">" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text))));
                    return false;
                });
                s.Find<Button>(uda, "butAddRemove").PerformClick();
                Assert.Equal("Sales>Sub", strShown);
            });
        }

        /// <summary>Opening another section's node reads its lines: the commands still act on the selected section.</summary>
        [Fact]
        public void ANewProgramGoesUnderTheSelectedSectionAfterAnotherIsOpened()
        {
            RepEditorSession.Run(true, s =>
            {
                NewSection(s, "Sales", "Sales and orders");
                TreeNodeRowset sales = s.SelectNode("TREESECT", "SECTFULLPATH", "$ROOT.Sales.");
                TreeNodeRowset root = s.SelectNode("TREESECT", "SECTFULLPATH", "$ROOT.");
                // Clearing IsChildrenRead and calling ReadChildren reads Sales's lines the way
                // opening its node does. The editor's current section must stay the root selected
                // last.
                sales.IsChildrenRead = false;
                sales.ReadChildren();
                Assert.Equal("$ROOT.", s.Editor.CurrentSectFullPath);
                s.Answer(f =>
                {
                    // The program's name is typed as "Orders" and stored upper-cased as ORDERS.
                    s.Type(f, "fldAPPNAMECASE", "Orders");
                    s.Find<Button>(f, "butOk").PerformClick();
                    return true;
                });
                s.Command("miItemNewProgram");
                s.Command("ItemSave");
                TreeNodeRowset program = Assert.IsType<TreeNodeRowset>(s.Editor.TreeView.SelectedNode);
                Assert.Equal("ORDERS", program.Rowset.Fields["APPNAME"].GetValue(program.Rowset.LineFromBookmark(program.LineBookmark)));
                TreeNode section = program.Parent;
                // Parents are walked up until a node of the TREESECT rowset is reached, skipping
                // any node that is not one.
                while (!(section is TreeNodeRowset) || ((TreeNodeRowset)section).Rowset.RowsetDef.Name != "TREESECT")
                    section = section.Parent;
                // The program's section node is the root node selected, not Sales.
                Assert.Same(root, section);
                Assert.Equal("$ROOT.", s.ReadColumn("SELECT SECTFULLPATH FROM SYSTAPP WHERE APPNAME='ORDERS'"));
            });
        }

        [Fact]
        public void TheKeyDialogRefusesANameBeginningWithADollar()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
                bool bStaysOpen = false;
                s.Answer(f =>
                {
                    // A name starting with "$" is refused. After OK and Pump the dialog is still
                    // visible, and the callback records that before returning.
                    s.Type(f, "fldSECTNAME", "$Sales");
                    s.Find<Button>(f, "butOk").PerformClick();
                    RepEditorSession.Pump();
                    bStaysOpen = f.Visible;
                    return false;
                });
                s.Command("miNewSection");
                Assert.True(bStaysOpen);
                // Only the root section exists, so the count of one shows that nothing was added.
                Assert.Equal("1", s.ReadColumn("SELECT COUNT(*) FROM SYSTSECTION"));
            });
        }

        [Fact]
        public void TheRootSectionOfTheStudioSystemIsNotDeleted()
        {
            RepEditorSession.Run(true, s =>
            {
                // The counts of sections, programs and columns of SOLLAZO are joined with "/" and
                // compared before and after, so any cascading delete would change the string.
                const string strCounts = "SELECT (SELECT COUNT(*) FROM SYSTSECTION WHERE APPSYSTNAME='SOLLAZO')||'/'||(SELECT COUNT(*) FROM SYSTAPP WHERE APPSYSTNAME='SOLLAZO')"
                    + "||'/'||(SELECT COUNT(*) FROM SYSTCOL WHERE APPSYSTNAME='SOLLAZO')";
                string strWhole = s.ReadColumn(strCounts);
                s.SelectNode("TREESECT", "SECTFULLPATH", "$ROOT.");
                Assert.IsType<frmRepEditorChildSection>(s.Child);
                // The framework marks the root section NOT_ALLOWED for delete, so ItemDel leaves
                // all counts unchanged even after Yes.
                Assert.Equal(sdAllow.NOT_ALLOWED, s.Child.RowsetTreeDefFramework.AllowDelete);
                s.AnswerYes();
                s.Command("ItemDel");
                Assert.Equal(strWhole, s.ReadColumn(strCounts));
            });
        }

        [Fact]
        public void ASectionExportedIsImportedBackThroughTheSystemWithItsPrograms()
        {
            RepEditorSession.Run(true, s =>
            {
                // The file name carries a new GUID for each run, and finally deletes the file even
                // when an assertion fails.
                string strFile = Path.Combine(Path.GetTempPath(), "edA-" + Guid.NewGuid().ToString("N") + ".sys");
                try
                {
                    NewSection(s, "Sales", "Sales and orders");
                    // A program is placed directly under Sales so the export carries it.
                    s.Exec("INSERT INTO SYSTAPP (APPSYSTNAME, APPNAME, SECTFULLPATH, APPNAMECASE, APPSDESC) VALUES ('SOLLAZO', 'ORDERS', '$ROOT.Sales.', 'Orders', 'Orders')");
                    s.SelectNode("TREESECT", "SECTFULLPATH", "$ROOT.Sales.");
                    s.AnswerFile(strFile);
                    s.Command("miExportSection");
                    Assert.True(File.Exists(strFile));

                    // The program is removed and the section's name changed, so the import must
                    // bring both back.
                    s.Exec("DELETE FROM SYSTAPP WHERE APPNAME='ORDERS'");
                    s.Exec("UPDATE SYSTSECTION SET SECTFULLNAME='Changed' WHERE SECTFULLPATH='$ROOT.Sales.'");
                    s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
                    s.AnswerFile(strFile);
                    s.Command("miImportSection");
                    Assert.Equal("Sales and orders", s.ReadColumn("SELECT SECTFULLNAME FROM SYSTSECTION WHERE SECTFULLPATH='$ROOT.Sales.'"));
                    Assert.Equal("Orders|$ROOT.Sales.", s.ReadColumn("SELECT APPNAMECASE||'|'||SECTFULLPATH FROM SYSTAPP WHERE APPNAME='ORDERS'"));
                    // MISAVIA, a program the export did not hold, keeps its description.
                    Assert.Equal("Studio", s.ReadColumn("SELECT APPSDESC FROM SYSTAPP WHERE APPNAME='MISAVIA'"));
                    // The imported program also shows in the tree.
                    Assert.NotNull(s.SelectNode("TREEPRG", "APPNAME", "ORDERS"));
                }
                finally
                {
                    File.Delete(strFile);
                }
            });
        }

        [Fact]
        public void AProgramExportedFromItsEditorIsImportedThroughTheSectionWithItsModule()
        {
            RepEditorSession.Run(true, s =>
            {
                string strFile = Path.Combine(Path.GetTempPath(), "edA-" + Guid.NewGuid().ToString("N") + ".sys");
                try
                {
                    // NewProgram makes both the program and its module ORDERS.
                    EditorsProgramTests.NewProgram(s, "Orders");
                    s.SelectNode("TREEPRG", "APPNAME", "ORDERS");
                    s.AnswerFile(strFile);
                    s.Command("miExportProgram");
                    Assert.True(File.Exists(strFile));

                    s.Exec("DELETE FROM SYSTAPP WHERE APPNAME='ORDERS'");
                    // Both rows are deleted so the import through the root section must recreate
                    // both.
                    s.Exec("DELETE FROM SYSTMODULE WHERE MODNAME='ORDERS'");
                    s.SelectNode("TREESECT", "SECTFULLPATH", "$ROOT.");
                    s.AnswerFile(strFile);
                    s.Command("miImportProgram");
                    Assert.Equal("Orders|$ROOT.", s.ReadColumn("SELECT APPNAMECASE||'|'||SECTFULLPATH FROM SYSTAPP WHERE APPNAME='ORDERS'"));
                    // The module comes back with the type and name case it was exported with.
                    Assert.Equal("3|Orders", s.ReadColumn("SELECT MODTYPE||'|'||MODNAMECASE FROM SYSTMODULE WHERE MODNAME='ORDERS'"));
                    Assert.NotNull(s.SelectNode("TREEPRG", "APPNAME", "ORDERS"));
                }
                finally
                {
                    File.Delete(strFile);
                }
            });
        }

        /// <summary>
        /// The tools of the system and section editors (integrity check, micro repository
        /// generator, comparison) open on the system or section chosen in the tree.
        /// </summary>
        [Theory]
        [InlineData("TREESYS", "miCheckIntegr", "txtSystem,txtSection", "SOLLAZO\tStudio repository system|")]
        [InlineData("TREESECT", "miCheckIntegr", "txtSystem,txtSection", "SOLLAZO\tStudio repository system|$ROOT.Sales.")]
        [InlineData("TREESYS", "miURepGen", "comboBoxSys,editSection", "SOLLAZO|")]
        [InlineData("TREESECT", "miURepGen", "comboBoxSys,editSection", "SOLLAZO|$ROOT.Sales.")]
        [InlineData("TREESYS", "miCompareSystem", "fldAPPSYSTNAME,fldSECTFULLPATH", "SOLLAZO|")]
        [InlineData("TREESECT", "miCompareSection", "fldAPPSYSTNAME,fldSECTFULLPATH", "SOLLAZO|Sales and orders")]
        public void TheToolsOfTheSystemAndSectionOpenOnTheItemChosen(string strRowset, string strCommand, string strControls, string strShown)
        {
            // Each row gives the node rowset to select, the command, the controls to read and the
            // texts expected, joined with "|". A hidden control reads as empty, so system rows end
            // with an empty section. The section rows show the path $ROOT.Sales., except the
            // comparison, which shows the section's full name. The integrity check shows the
            // system as name and description separated by a tab.
            RepEditorSession.Run(true, s =>
            {
                NewSection(s, "Sales", "Sales and orders");
                s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
                // The system node is always selected first, and the section under it only for
                // section rows.
                if (strRowset == "TREESECT")
                    s.SelectNode("TREESECT", "SECTFULLPATH", "$ROOT.Sales.");
                string strRead = null;
                s.Answer(f =>
                {
                    // the comparison's first source
                    Control root = f.Controls.Find("ctlSource1", true).FirstOrDefault() ?? f;
                    // Controls are searched recursively under the comparison's first source when
                    // the dialog has one, otherwise under the whole dialog.
                    strRead = string.Join("|", strControls.Split(',').Select(c => root.Controls.Find(c, true)[0]).Select(c => c.Visible ? c.Text : ""));
                    return false;
                });
                s.Command(strCommand);
                Assert.Equal(strShown, strRead);
            });
        }
    }
}
