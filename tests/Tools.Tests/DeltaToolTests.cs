/*
 * Runs the studio's repository comparison through its windows, from the repository editor to the
 * report and its detail windows. The repositories are first altered with plain SQL so that known
 * differences exist. ToolUi.RunStudio starts the studio with command-line switches and hands a
 * callback the open forms. The callback acts on whichever form it finds, and an integer step
 * counter tells apart the stages where the same form recurs. Values read from the windows are
 * stored in locals and asserted once the studio has ended.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Tests;
using sollazo;
using sollazo.Delta;
using Xunit;

namespace Tools.Tests
{
    public class DeltaToolTests
    {
        /// <summary>
        /// Yields every node depth-first: each node comes before its children, and the children are
        /// reached by recursion.
        /// </summary>
        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in All(node.Nodes))
                    yield return child;
            }
        }

        [Fact]
        public void TheSystemsComparisonReportsTheDifferencesOfTwoRepositories()
        {
            using (Repository rep1 = new Repository())
            using (Repository rep2 = new Repository())
            {
                Connection cnx2 = rep2.App.Connections.Open(rep2.ConnectionName);
                DeltaTests.Exec(cnx2, "UPDATE APPSTR SET STRDESC = :D WHERE APPSYSTNAME = :S AND STRNAME = :N", ":D", "Other text", ":S", "SOLLAZO", ":N", "Version");
                DeltaTests.Exec(cnx2, "INSERT INTO SYSTCOL (APPSYSTNAME, COLNAME, SECTFULLPATH) VALUES (:S, :C, :P)", ":S", "SOLLAZO", ":C", "NEWCOL", ":P", "$ROOT.");
                DeltaTests.Exec(cnx2, "UPDATE SYSTCOL SET COLMAXSIZE = 60 WHERE COLNAME = :C", ":C", "ACCESSCAT");
                DeltaTests.Exec(cnx2, "UPDATE SYSTCOL SET COLMAXSIZE = 80 WHERE COLNAME = :C", ":C", "HTMLOPTGENVALID");
                // A program group of both, with a member in the second only.
                foreach (Connection cnx in new[] { cnx2, rep1.App.Connections.Open(rep1.ConnectionName) })
                    DeltaTests.Exec(cnx, "INSERT INTO PROTPRGGRP (SYSTID, PRGGRPID, APPSYSTNAME) VALUES (:S, :G, :S)", ":S", "SOLLAZO", ":G", "GRP1");
                DeltaTests.Exec(cnx2, "INSERT INTO PROTPRGGRPMBR (SYSTID, PRGGRPID, MBRID, MBRTYPE, APPSYSTNAME) VALUES (:S, :G, :M, 1, :S)", ":S", "SOLLAZO", ":G", "GRP1", ":M", "MBR1");
                cnx2.Close();

                // Steps: 0 editor, 1–2 parameters dialog, 3 during the first OK, 4 report, 41 and
                // 42 detail windows, 5 closing, 6 after the editor is closed.
                int iStep = 0;
                string strResult = null, strLeave = null, strDetails = null, strColumn = null, strEdited = null, strAtom = null, strMember = null;
                // A random file in the temp folder receives the XML export and is deleted at the
                // end.
                string strXml = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
                bool bTreeEdit = false;
                // The parameters dialog, modal over the editor: the editor closes once its loop has ended.
                Form dialog = null;
                List<string> lstSrc1 = null, lstSrc2 = null;
                ToolUi.RunStudio(new[] { "/C:" + rep1.ConnectionName, "/NOSPLASH", "/REPOSITORYEDITOR" }, forms =>
                {
                    frmMain main = forms.OfType<frmMain>().FirstOrDefault();
                    frmMultiRepEditor editor = forms.OfType<frmMultiRepEditor>().FirstOrDefault();
                    frmDeltaParameters parameters = forms.OfType<frmDeltaParameters>().FirstOrDefault();
                    FormConnectionSelection connection = forms.OfType<FormConnectionSelection>().FirstOrDefault();
                    FormDeltaReportTreeView report = forms.OfType<FormDeltaReportTreeView>().FirstOrDefault();
                    frmSingleRepEditor single = forms.OfType<frmSingleRepEditor>().FirstOrDefault();
                    // These two dialogs are matched by type name, not by a referenced type.
                    Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    Form file = forms.FirstOrDefault(f => f.GetType().Name == "DialogForm");
                    // The details of the item of that name are asked for.
                    System.Action<string> showDiff = strItem =>
                    {
                        foreach (TreeView tree in new[] { ToolUi.Find<TreeView>(report, "treeViewSrc1"), ToolUi.Find<TreeView>(report, "treeViewSrc2") })
                            tree.SelectedNode = All(tree.Nodes).Last(n => n.Text.Contains(strItem));
                        ToolUi.FindItem(report, "tsBtnShowDiff").PerformClick();
                    };
                    // Checked first: the box can come up over any other window. Here it is
                    // expected only at step 5.
                    if (box != null)
                    {
                        // Leaving the report is confirmed.
                        Assert.Equal(5, iStep);
                        strLeave = ToolUi.MessageOf(box);
                        ToolUi.Answer(box, "Yes");
                    }
                    else if (file != null)
                    {
                        // The results are exported (Mono's file dialog keeps its dialog as owner).
                        object save = file.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(file);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(save)).Text = strXml;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(save)).PerformClick();
                    }
                    else if (single != null)
                    {
                        // The studio's editor of the column, opened on it from its source 1, the repository.
                        strEdited = string.Join(" ", single.ListView.SelectedItems.Cast<ListViewItem>().Select(i => i.Text)) + " " + ToolUi.Find<Control>(single, "fldCOLMAXSIZE").Text;
                        single.Close();
                    }
                    else if (connection != null)
                    {
                        // The second source is the other repository.
                        connection.ConnectionName = rep2.ConnectionName;
                        ToolUi.Find<Button>(connection, "btnOK").PerformClick();
                    }
                    else if (report != null && iStep == 4)
                    {
                        // Both trees list the components that differ; the message's details are asked for.
                        iStep = 41;
                        TreeView tree1 = ToolUi.Find<TreeView>(report, "treeViewSrc1"), tree2 = ToolUi.Find<TreeView>(report, "treeViewSrc2");
                        lstSrc1 = All(tree1.Nodes).Select(n => n.FullPath).ToList();
                        lstSrc2 = All(tree2.Nodes).Select(n => n.FullPath).ToList();
                        showDiff("Version");
                    }
                    else if (iStep == 41 && forms.OfType<FormDeltaAtomDetails>().Any())
                    {
                        // The atom's details compare its two texts.
                        iStep = 42;
                        // strDetails is expected to be "1 change - 0 removal - 0 insertion" for
                        // the changed message text.
                        FormDeltaAtomDetails details = forms.OfType<FormDeltaAtomDetails>().Single();
                        strDetails = ToolUi.FindItem(details, "toolStripStatusLabelInfo").Text;
                        showDiff("ACCESSCAT");
                    }
                    else if (iStep == 42 && forms.OfType<FormDeltaReportDetails>().Count() == 2)
                    {
                        // The next column's details come in the window of the first.
                        iStep = 5;
                        showDiff("HTMLOPTGENVALID");
                        FormDeltaReportDetails details = forms.OfType<FormDeltaReportDetails>().Single(f => !(f is FormDeltaAtomDetails));
                        SplitContainer panes = ToolUi.Find<SplitContainer>(details, "splitContainerResults");
                        // The title, left size, right name and right size give "HTMLOPTGENVALID 11
                        // HTMLOPTGENVALID 80".
                        strColumn = string.Join(" ", details.Text, ToolUi.Find<TextBox>(panes.Panel1, "fldCOLMAXSIZE").Text, ToolUi.Find<TextBox>(panes.Panel2, "fldCOLNAME").Text,
                            ToolUi.Find<TextBox>(panes.Panel2, "fldCOLMAXSIZE").Text);
                        bTreeEdit = ToolUi.FindItem(report, "tsBtnEditLeft").Enabled;
                        // The editor this opens is answered by the single branch.
                        ToolUi.FindItem(details, "tsBtnEditLeft").PerformClick();
                        // The message's window, shown again, shows its item, not the blanks the column's reading left it.
                        FormDeltaAtomDetails atom = forms.OfType<FormDeltaAtomDetails>().Single();
                        atom.Activate();
                        // Both readings, before and after the export, are expected to give
                        // "VERSION", making "VERSION VERSION".
                        strAtom = ToolUi.Find<Control>(ToolUi.Find<SplitContainer>(atom, "splitContainerResults").Panel1, "fldSTRNAMECASE").Text;
                        // and still once the results are exported, which reads each item's lines.
                        ToolUi.FindItem(forms.OfType<FormDeltaReportMDI>().Single(), "exportXmlToolStripMenuItem").PerformClick();
                        strAtom += " " + ToolUi.Find<Control>(ToolUi.Find<SplitContainer>(atom, "splitContainerResults").Panel1, "fldSTRNAMECASE").Text;
                        // A program group's member is titled with its own id.
                        showDiff("MBR1");
                        // The window opened by this click is read from Application.OpenForms,
                        // because the forms passed to this call do not include it.
                        strMember = System.Windows.Forms.Application.OpenForms.OfType<FormDeltaReportDetails>().Last().Text;
                        // Closing the report brings up the leave confirmation that the box branch
                        // answers at step 5.
                        forms.OfType<FormDeltaReportMDI>().Single().Close();
                    }
                    else if (parameters != null && iStep == 1)
                    {
                        dialog = parameters;
                        iStep = 2;
                        // Connecting source 2 opens the connection dialog, answered with rep2.
                        ToolUi.Find<Button>(ToolUi.Find<Control>(parameters, "ctlSource2"), "btnConnect").PerformClick();
                    }
                    else if (parameters != null && iStep == 2)
                    {
                        iStep = 3;
                        Button ok = ToolUi.Find<Button>(parameters, "btnOK");
                        // The first OK runs the comparison and fills the subtitle with the count;
                        // the second, at step 4, opens the report.
                        ok.PerformClick();
                        strResult = ToolUi.Find<Control>(parameters, "lblSubTitle").Text;
                        iStep = 4;
                        ok.PerformClick();
                    }
                    else if (parameters != null && iStep == 5)
                    {
                        // Closed once the report's modal loop has ended (asked again until then).
                        parameters.Close();
                    }
                    else if (editor != null && iStep == 0)
                    {
                        iStep = 1;
                        ToolUi.Find<Button>(editor, "btnCompare").PerformClick();
                    }
                    else if (editor != null && iStep == 5 && dialog.IsDisposed)
                    {
                        iStep = 6;
                        editor.Close();
                    }
                    else if (main != null && editor == null && iStep == 6)
                        main.Close();
                });

                Assert.Contains("[5 differences found]", strResult);
                Assert.Equal("Leave the comparison?", strLeave);
                // Both trees list the same differing components, so their node counts match.
                Assert.Equal(lstSrc1.Count, lstSrc2.Count);
                Assert.Contains(lstSrc2, p => p.EndsWith("Columns\\NEWCOL"));
                Assert.Contains(lstSrc1, p => p.Contains("Messages\\") && p.Contains("Version"));
                Assert.Equal("1 change - 0 removal - 0 insertion", strDetails);
                Assert.Equal("HTMLOPTGENVALID 11 HTMLOPTGENVALID 80", strColumn);
                Assert.True(bTreeEdit);
                Assert.Equal("HTMLOPTGENVALID 11", strEdited);
                Assert.Equal("VERSION VERSION", strAtom);
                Assert.Equal("MBR1", strMember);
                File.Delete(strXml);
            }
        }

        /// <summary>Makes a repository of the 8.0 format: its tables keep no name as typed (no *NAMECASE column).</summary>
        private static void MakeOldFormat(Connection cnx)
        {
            string[,] cols = { { "SYSTSYST", "APPSYSTNAMECASE" }, { "SYSTAPP", "APPNAMECASE" }, { "SYSTMODULE", "MODNAMECASE" }, { "SYSTCOL", "COLNAMECASE" },
                { "SYSTTABLE", "TABLENAMECASE" }, { "SYSTTABLEIND", "INDEXNAMECASE" }, { "SYSTTABLEFK", "FKNAMECASE" }, { "SYSTQUEST", "QUNAMECASE" },
                { "MODGRP", "GRPNAMECASE" }, { "MODCARD", "CARDNAMECASE" }, { "APPSTR", "STRNAMECASE" }, { "APPBLOB", "BLOBNAMECASE" } };
            for (int i = 0; i < cols.GetLength(0); i++)
                DeltaTests.Exec(cnx, "ALTER TABLE " + cols[i, 0] + " DROP COLUMN " + cols[i, 1]);
            Assert.Equal(0, cnx.Commit());
            Assert.Equal(SCStudioHelper.RepositoryVersionE.SC8, SCStudioHelper.GetRepositoryVersion(cnx));
        }

        [Fact]
        public void SourcesOfTheOldFormatAreConvertedIntoTemporaryRepositoriesAndCompared()
        {
            ToolUi.RegisterInstallDir();
            using (Repository rep1 = new Repository())
            using (Repository rep2 = new Repository())
            using (Repository rep3 = new Repository())
            {
                // Source 1 (rep3) and source 2 (rep2) are old copies of the studio's repository; rep2 has two changes.
                Connection cnx2 = rep2.App.Connections.Open(rep2.ConnectionName);
                DeltaTests.Exec(cnx2, "UPDATE APPSTR SET STRDESC = :D WHERE APPSYSTNAME = :S AND STRNAME = :N", ":D", "Other text", ":S", "SOLLAZO", ":N", "Version");
                DeltaTests.Exec(cnx2, "INSERT INTO SYSTCOL (APPSYSTNAME, COLNAME, SECTFULLPATH) VALUES (:S, :C, :P)", ":S", "SOLLAZO", ":C", "NEWCOL", ":P", "$ROOT.");
                MakeOldFormat(cnx2);
                cnx2.Close();
                Connection cnx3 = rep3.App.Connections.Open(rep3.ConnectionName);
                MakeOldFormat(cnx3);
                cnx3.Close();
                // rep1 is left unaltered, so it is detected as SCU; it is the repository the
                // studio opens.
                Assert.Equal(SCStudioHelper.RepositoryVersionE.SCU, SCStudioHelper.GetRepositoryVersion(rep1.App.Connections.Open(rep1.ConnectionName)));

                int iStep = 0;
                string strResult = null;
                List<string> lstQuestions = new List<string>(), lstSources = new List<string>();
                Form dialog = null;
                ToolUi.RunStudio(new[] { "/C:" + rep1.ConnectionName, "/NOSPLASH", "/REPOSITORYEDITOR" }, forms =>
                {
                    frmMain main = forms.OfType<frmMain>().FirstOrDefault();
                    frmMultiRepEditor editor = forms.OfType<frmMultiRepEditor>().FirstOrDefault();
                    frmDeltaParameters parameters = forms.OfType<frmDeltaParameters>().FirstOrDefault();
                    FormConnectionSelection connection = forms.OfType<FormConnectionSelection>().FirstOrDefault();
                    Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        // Each old source's conversion is accepted.
                        lstQuestions.Add(ToolUi.MessageOf(box));
                        ToolUi.Answer(box, "OK");
                    }
                    else if (connection != null)
                    {
                        // At step 2, source 1's connect button was clicked, so the answer is rep3;
                        // otherwise it is rep2 for source 2.
                        connection.ConnectionName = iStep == 2 ? rep3.ConnectionName : rep2.ConnectionName;
                        ToolUi.Find<Button>(connection, "btnOK").PerformClick();
                    }
                    else if (parameters != null && iStep == 1)
                    {
                        iStep = 2;
                        dialog = parameters;
                        ToolUi.Find<Button>(ToolUi.Find<Control>(parameters, "ctlSource1"), "btnConnect").PerformClick();
                    }
                    else if (parameters != null && iStep == 2)
                    {
                        iStep = 3;
                        ToolUi.Find<Button>(ToolUi.Find<Control>(parameters, "ctlSource2"), "btnConnect").PerformClick();
                    }
                    else if (parameters != null && iStep == 3)
                    {
                        // (the conversions' questions come while the click runs)
                        iStep = 31;
                        ToolUi.Find<Button>(parameters, "btnOK").PerformClick();
                        iStep = 4;
                        strResult = ToolUi.Find<Control>(parameters, "lblSubTitle").Text;
                        // The comparison read the temporary repositories.
                        RepDeltaObject delta = (RepDeltaObject)typeof(frmDeltaParameters).GetField("m_deltaObj", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(parameters);
                        lstSources.Add(delta.Source1Connection.Name);
                        lstSources.Add(delta.Source2Connection.Name);
                    }
                    else if (parameters != null && iStep == 4)
                        parameters.Close();
                    else if (editor != null && iStep == 0)
                    {
                        iStep = 1;
                        ToolUi.Find<Button>(editor, "btnCompare").PerformClick();
                    }
                    else if (editor != null && iStep == 4 && dialog.IsDisposed)
                    {
                        iStep = 5;
                        editor.Close();
                    }
                    else if (main != null && editor == null && iStep == 5)
                        main.Close();
                });

                // (connection names are not case-sensitive: the registry gives them in lower case)
                Assert.Equal(new[] { rep3.ConnectionName, rep2.ConnectionName }.Select(n => ("The connection " + n + " is of an older format and must be converted before the comparison. Convert it?").ToUpperInvariant()),
                    lstQuestions.Select(q => q.ToUpperInvariant()));
                // Only rep2's two changes differ, since both sources were converted the same way.
                Assert.Contains("[2 differences found]", strResult);
                // Each compared connection is named after its source followed by "_".
                Assert.StartsWith(rep3.ConnectionName.ToUpperInvariant() + "_", lstSources[0].ToUpperInvariant());
                Assert.StartsWith(rep2.ConnectionName.ToUpperInvariant() + "_", lstSources[1].ToUpperInvariant());
                // The temporary repositories went with the dialog; the sources' own definitions stay.
                string[] arrDefined = rep1.App.Connections.List().Select(n => n.ToUpperInvariant()).ToArray();
                lstSources = lstSources.Select(n => n.ToUpperInvariant()).ToList();
                Assert.DoesNotContain(lstSources[0], arrDefined);
                Assert.DoesNotContain(lstSources[1], arrDefined);
                Assert.Contains(rep2.ConnectionName.ToUpperInvariant(), arrDefined);
                Assert.Contains(rep3.ConnectionName.ToUpperInvariant(), arrDefined);
            }
        }
    }
}
