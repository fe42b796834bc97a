/*
 * Tests the normalization wizard, which sets repository table definitions beside the real tables
 * of a data connection. Each test seeds repository rows (SYSTSYST, SYSTSECTION, SYSTTABLE,
 * SYSTCOL, SYSTTABLECOL) and real tables on a raw connection, closes it, and logs in. It then
 * opens the wizard either directly through frmNormWiz.Show or through studio menus. A callback
 * answers whichever dialog is open, captures what the wizard displays, and closes it. Rows reads
 * repository tables back afterwards so the saved changes can be compared.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Tests;
using sollazo.Normalization;
using Xunit;

namespace Tools.Tests
{
    public class NormalizationTests
    {
        /// <summary>
        /// Runs a query and returns each row as its column values joined by commas, for example
        /// "C4,C2". Parameters come as alternating name and value strings: ":S", "TST" binds :S to
        /// TST.
        /// </summary>
        internal static List<string> Rows(Connection cnx, string strSql, params string[] arrNameValues)
        {
            SqlCommand cmd = cnx.SqlCommands.Open(strSql);
            // Stepping by two walks the name/value pairs, so the array must hold an even count.
            for (int i = 0; i < arrNameValues.Length; i += 2)
                cmd.SetParameterValue(arrNameValues[i], arrNameValues[i + 1]);
            SqlCursor cur;
            // Execute must return 0 for the cursor to be usable.
            Assert.Equal(0, cmd.Execute(out cur));
            List<string> rows = new List<string>();
            // The using block disposes the cursor after the last fetch. Fetch returns 0 while a
            // row was read.
            using (cur)
                while (cur.Fetch() == 0)
                    rows.Add(string.Join(",", Enumerable.Range(0, cur.ColumnCount).Select(i => cur.GetColumnValue(i))));
            return rows;
        }

        [Fact]
        public void TheWizardRenamesARepositoryColumnAndDeletesTheColumnLeftUnused()
        {
            using (Repository rep = new Repository())
            {
                // The repository's table T1 (C1, C2) and the data connection's T1 (C1, C3).
                Connection cnx = rep.App.Connections.Open(rep.ConnectionName);
                // Seeds system TST with section TST. and table T1 with columns C1 and C2 at
                // positions 1 and 2, their physical names equal to their names.
                DeltaTests.Exec(cnx, "INSERT INTO SYSTSYST (APPSYSTNAME, SYSTLANGUE) VALUES (:S, 2)", ":S", "TST");
                DeltaTests.Exec(cnx, "INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH) VALUES (:S, :P)", ":S", "TST", ":P", "TST.");
                DeltaTests.Exec(cnx, "INSERT INTO SYSTTABLE (APPSYSTNAME, TABLENAME, SECTFULLPATH) VALUES (:S, :T, :P)", ":S", "TST", ":T", "T1", ":P", "TST.");
                for (int i = 1; i <= 2; i++)
                {
                    DeltaTests.Exec(cnx, "INSERT INTO SYSTCOL (APPSYSTNAME, COLNAME, SECTFULLPATH, COLTYPE, COLMAXSIZE) VALUES (:S, :C, :P, 1, 20)", ":S", "TST", ":C", "C" + i, ":P", "TST.");
                    DeltaTests.Exec(cnx, "INSERT INTO SYSTTABLECOL (APPSYSTNAME, TABLENAME, COLNAME, SECTFULLPATH, COLPOS, COLPHYSNAME) VALUES (:S, :T, :C, :P, :N, :C)",
                        ":S", "TST", ":T", "T1", ":C", "C" + i, ":P", "TST.", ":N", i.ToString());
                }
                // The database's T1 lacks C2 and has an extra C3, so the two sides differ.
                DeltaTests.Exec(cnx, "CREATE TABLE T1 (C1 VARCHAR(20), C3 INTEGER)");
                cnx.Close();
                Assert.Equal(0, rep.Login());

                List<string> lstRepCols = null, lstDbCols = null, lstMessages = new List<string>();
                // Dialogs are checked first and any message is recorded and answered No or OK; the
                // test expects no message at all.
                ToolUi.Run(() => frmNormWiz.Show(null, rep.App, "TST", "TST.", "", "%", "", null, 0, rep.App.DataConnection), forms =>
                {
                    frmSelectTables tables = forms.OfType<frmSelectTables>().FirstOrDefault();
                    frmAssociateRepCol associate = forms.OfType<frmAssociateRepCol>().FirstOrDefault();
                    frmDelUnusedCol unused = forms.OfType<frmDelUnusedCol>().FirstOrDefault();
                    frmNormWiz wizard = forms.OfType<frmNormWiz>().FirstOrDefault();
                    Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        lstMessages.Add(ToolUi.MessageOf(box));
                        // Ampersands are stripped because a mnemonic shows as &No in the button
                        // text.
                        box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "No" || b.Text == "OK").PerformClick();
                        return;
                    }
                    if (tables != null)
                        ToolUi.Find<Button>(tables, "btnOK").PerformClick();
                    else if (associate != null)
                    {
                        // The association dialog is answered with a new repository column named C4
                        // rather than an existing one.
                        ToolUi.Find<RadioButton>(associate, "rdoNew").Checked = true;
                        ToolUi.Find<TextBox>(associate, "txtNewColumn").Text = "C4";
                        ToolUi.Find<Button>(associate, "butOK").PerformClick();
                    }
                    else if (unused != null)
                    {
                        // Every listed unused column is checked so the delete dialog removes all
                        // of them.
                        ListView lv = ToolUi.Find<ListView>(unused, "lvCols");
                        foreach (ListViewItem item in lv.Items)
                            item.Checked = true;
                        ToolUi.Find<Button>(unused, "butOK").PerformClick();
                    }
                    else if (wizard != null && lstRepCols == null)
                    {
                        // panelTbl holds one DDTableCtl per side here; Single throws if either
                        // side has more than one table.
                        DDTableCtl[] ctls = wizard.Controls.Find("panelTbl", true).Single().Controls.OfType<DDTableCtl>().ToArray();
                        DDTableCtl repT1 = ctls.Single(c => c.IsRepTable), dbT1 = ctls.Single(c => !c.IsRepTable);
                        lstRepCols = repT1.Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                        lstDbCols = dbT1.Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                        repT1.Items.Cast<ListViewItem>().Single(i => i.Text == "C2").Selected = true;
                        repT1.Rename();
                        ToolUi.FindItem(wizard, "mnuSave").PerformClick();
                        wizard.Close();
                    }
                });

                Assert.Empty(lstMessages);
                Assert.Equal(new[] { "C1", "C2" }, lstRepCols);
                Assert.Equal(new[] { "C1", "C3" }, lstDbCols);
                cnx = rep.App.RepositoryConnection;
                // C1 is unchanged, and C4 keeps the physical name C2. SYSTCOL no longer lists C2,
                // because it was left unused and checked for deletion.
                Assert.Equal(new[] { "C1,C1", "C4,C2" }, Rows(cnx, "SELECT COLNAME, COLPHYSNAME FROM SYSTTABLECOL WHERE APPSYSTNAME = :S ORDER BY COLNAME", ":S", "TST"));
                Assert.Equal(new[] { "C1", "C4" }, Rows(cnx, "SELECT COLNAME FROM SYSTCOL WHERE APPSYSTNAME = :S ORDER BY COLNAME", ":S", "TST"));
            }
        }

        [Fact]
        public void AnUnusedColumnNamedInMixedCaseIsDeletedFromTheRepository()
        {
            using (Repository rep = new Repository())
            {
                Connection cnx = rep.App.Connections.Open(rep.ConnectionName);
                // Only SYSTCOL gets a row: AMOUNT with the case-preserving name Amount, referenced
                // by no table, so it counts as unused.
                DeltaTests.Exec(cnx, "INSERT INTO SYSTCOL (APPSYSTNAME, COLNAME, SECTFULLPATH, COLTYPE, COLMAXSIZE, COLNAMECASE) VALUES (:S, :C, :P, 1, 20, :N)",
                    ":S", "TST", ":C", "AMOUNT", ":P", "TST.", ":N", "Amount");
                cnx.Close();
                Assert.Equal(0, rep.Login());

                // As the wizard's save does: the unused columns listed are the ones deleted.
                RepChange changes = new RepChange();
                // The column list has to be loaded from the repository before GetListOfUnusedCols
                // can compare against it.
                changes.LoadListOfColsFromRep(rep.App, "TST", "TST.");
                List<string> lstUnused = changes.GetListOfUnusedCols(rep.App, "TST", "TST.");
                string strError;
                // The unused list reports the mixed-case name, and DeleteCols given that name must
                // still remove the AMOUNT row.
                Assert.Equal(new[] { "Amount" }, lstUnused);
                Assert.True(changes.DeleteCols(rep.App, "TST", "TST.", lstUnused, out strError));
                Assert.Empty(Rows(rep.App.RepositoryConnection, "SELECT COLNAME FROM SYSTCOL WHERE APPSYSTNAME = :S", ":S", "TST"));
            }
        }

        [Fact]
        public void TheWizardShowsARepositoryTableTheDatabaseLacks()
        {
            using (Repository rep = new Repository())
            {
                // The repository's tables T1 and T2; the data connection holds T1 only.
                Connection cnx = rep.App.Connections.Open(rep.ConnectionName);
                DeltaTests.Exec(cnx, "INSERT INTO SYSTSYST (APPSYSTNAME, SYSTLANGUE) VALUES (:S, 2)", ":S", "TST");
                DeltaTests.Exec(cnx, "INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH) VALUES (:S, :P)", ":S", "TST", ":P", "TST.");
                // Both T1 and T2 are defined in the repository, while only T1 is created in the
                // database below.
                foreach (string strTable in new[] { "T1", "T2" })
                    DeltaTests.Exec(cnx, "INSERT INTO SYSTTABLE (APPSYSTNAME, TABLENAME, SECTFULLPATH) VALUES (:S, :T, :P)", ":S", "TST", ":T", strTable, ":P", "TST.");
                DeltaTests.Exec(cnx, "CREATE TABLE T1 (C1 VARCHAR(20))");
                cnx.Close();
                Assert.Equal(0, rep.Login());

                string[] arrRepTables = null;
                ToolUi.Run(() => frmNormWiz.Show(null, rep.App, "TST", "TST.", "", "%", "", null, 0, rep.App.DataConnection), forms =>
                {
                    frmSelectTables tables = forms.OfType<frmSelectTables>().FirstOrDefault();
                    frmNormWiz wizard = forms.OfType<frmNormWiz>().FirstOrDefault();
                    if (tables != null)
                        ToolUi.Find<Button>(tables, "btnOK").PerformClick();
                    else if (wizard != null)
                    {
                        // Repository-side table names are collected; T2 must appear even though
                        // the database has no such table.
                        arrRepTables = wizard.Controls.Find("panelTbl", true).Single().Controls.OfType<DDTableCtl>().Where(c => c.IsRepTable).Select(c => c.TableName).ToArray();
                        wizard.Close();
                    }
                });
                Assert.Equal(new[] { "T1", "T2" }, arrRepTables);
            }
        }

        [Fact]
        public void TheWizardOnTheStudiosOwnSectionKnowsTheColumnsOfItsTables()
        {
            using (Repository rep = new Repository())
            {
                string[] arrModuleCols = null;
                bool bStarted = false;
                // This runs on the studio's own repository with no seeded rows, and any message
                // box ends the test with its title and text.
                ToolUi.RunStudio(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/REPOSITORYEDITOR" }, forms =>
                {
                    sollazo.frmMultiRepEditor editor = forms.OfType<sollazo.frmMultiRepEditor>().FirstOrDefault();
                    frmSelectTables tables = forms.OfType<frmSelectTables>().FirstOrDefault();
                    frmNormWiz wizard = forms.OfType<frmNormWiz>().FirstOrDefault();
                    Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                        throw new System.InvalidOperationException(box.Text + ": " + ToolUi.MessageOf(box));
                    if (tables != null)
                        ToolUi.Find<Button>(tables, "btnOK").PerformClick();
                    else if (wizard != null)
                    {
                        // The repository's table of modules, with the column of the type a new module takes.
                        arrModuleCols = wizard.Controls.Find("panelTbl", true).Single().Controls.OfType<DDTableCtl>()
                            .Single(c => c.IsRepTable && c.TableName == "SYSTMODULE").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                        wizard.Close();
                    }
                    else if (editor != null && !bStarted)
                    {
                        // The section $ROOT. chosen in the tree
                        bStarted = true;
                        ((DalteRia.Toolkit.Window.TreeNodeBase)editor.TreeView.Nodes[0]).ReadChildren();
                        editor.TreeView.SelectedNode = editor.TreeView.Nodes[0].Nodes[0];
                        ToolUi.Menu(editor, "Tools", "Wizards", "Normalization wizard").PerformClick();
                    }
                    else
                        foreach (Form f in forms.Reverse())
                            f.Close();
                });
                // MODTYPECREATE must be among the SYSTMODULE columns the wizard shows.
                Assert.Contains("MODTYPECREATE", arrModuleCols);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TheNormalizationAfterTheUpdateWizardOnASystemListsTheColumnsOfItsRootSection(bool bDataConnection)
        {
            // Two repositories: rep holds the system definitions, and data is created with false
            // and can serve as the other data connection.
            using (Repository rep = new Repository())
            using (Repository data = new Repository(false))
            {
                // The system DEMO (first in the tree): its table T1 (C1, C2) in $ROOT.; the database's T1 lacks C2,
                // or the studio settings name another data connection, without T1, for the repository.
                Connection cnx = rep.App.Connections.Open(rep.ConnectionName);
                // Seeds system DEMO with root section $ROOT. and table T1 with columns C1 and C2.
                // Each position comes from the name, so "C2" gives "2".
                DeltaTests.Exec(cnx, "INSERT INTO SYSTSYST (APPSYSTNAME, SYSTLANGUE) VALUES (:S, 2)", ":S", "DEMO");
                DeltaTests.Exec(cnx, "INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME) VALUES (:S, :P, :N)", ":S", "DEMO", ":P", "$ROOT.", ":N", "$ROOT");
                DeltaTests.Exec(cnx, "INSERT INTO SYSTTABLE (APPSYSTNAME, TABLENAME, SECTFULLPATH) VALUES (:S, :T, :P)", ":S", "DEMO", ":T", "T1", ":P", "$ROOT.");
                foreach (string strCol in new[] { "C1", "C2" })
                {
                    DeltaTests.Exec(cnx, "INSERT INTO SYSTCOL (APPSYSTNAME, COLNAME, SECTFULLPATH, COLTYPE, COLMAXSIZE) VALUES (:S, :C, :P, 1, 20)", ":S", "DEMO", ":C", strCol, ":P", "$ROOT.");
                    DeltaTests.Exec(cnx, "INSERT INTO SYSTTABLECOL (APPSYSTNAME, TABLENAME, COLNAME, SECTFULLPATH, COLPOS) VALUES (:S, :T, :C, :P, :N)",
                        ":S", "DEMO", ":T", "T1", ":C", strCol, ":P", "$ROOT.", ":N", strCol.Substring(1));
                }
                // When true, the settings map the upper-cased repository connection name to the
                // data repository. Otherwise T1 with only C1 is created in the repository's own
                // database.
                if (bDataConnection)
                    sollazo.frmSettings.Settings.SetDataConnection(rep.ConnectionName.ToUpperInvariant(), data.ConnectionName);
                else
                    DeltaTests.Exec(cnx, "CREATE TABLE T1 (C1 VARCHAR(20))");
                cnx.Close();
                List<string> lstAsked = new List<string>();
                string[] arrRepCols = null, arrDbTables = null;
                bool bStarted = false;
                System.Drawing.Point ptOffScreen = System.Drawing.Point.Empty;
                ToolUi.RunStudio(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/REPOSITORYEDITOR" }, forms =>
                {
                    sollazo.frmMultiRepEditor editor = forms.OfType<sollazo.frmMultiRepEditor>().FirstOrDefault();
                    frmNormWiz wizard = forms.OfType<frmNormWiz>().FirstOrDefault();
                    Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        lstAsked.Add(ToolUi.MessageOf(box));
                        // Only the first question is answered Yes; it is the one checked below,
                        // and later ones get No.
                        ToolUi.Answer(box, lstAsked.Count == 1 ? "Yes" : "No");
                    }
                    else if (wizard != null)
                    {
                        // listViewColList must show the root section's columns C1 and C2.
                        arrRepCols = ToolUi.Find<ListView>(wizard, "listViewColList").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                        arrDbTables = wizard.Controls.Find("panelTbl", true).Single().Controls.OfType<DDTableCtl>().Where(c => !c.IsRepTable).Select(c => c.TableName).ToArray();
                        // Wider than a small screen with Mono's font, it is centred there: its left and top stay on the screen.
                        System.Drawing.Rectangle area = Screen.FromControl(wizard).WorkingArea;
                        // Each coordinate is how far the wizard's left or top edge lies past the
                        // working area. For example, area.Left 0 and wizard.Left -40 give X = 40.
                        // Zero on both means the edges stay on screen.
                        ptOffScreen = new System.Drawing.Point(System.Math.Max(0, area.Left - wizard.Left), System.Math.Max(0, area.Top - wizard.Top));
                        wizard.Close();
                    }
                    else if (editor != null && !bStarted)
                    {
                        bStarted = true;
                        ToolUi.Menu(editor, "Tools", "Wizards", "Database update wizard").PerformClick();
                    }
                    else
                        foreach (Form f in forms.Reverse())
                            f.Close();
                });
                // The data connection setting is put back before any assert can fail.
                sollazo.frmSettings.Settings.SetDataConnection(rep.ConnectionName.ToUpperInvariant(), "");
                Assert.Equal("Run the normalization wizard on the data connection?", lstAsked[0]);
                Assert.Equal(new[] { "C1", "C2" }, arrRepCols);
                Assert.Equal(new[] { "T1" }, arrDbTables);
                // the table is made in the data connection only
                foreach (Repository db in new[] { rep, data })
                    Assert.Equal(new[] { (db == data) == bDataConnection ? "1" : "0" },
                        Rows(db.App.Connections.Open(db.ConnectionName), "SELECT COUNT(*) FROM sqlite_master WHERE name = :T", ":T", "T1"));
                Assert.Equal(System.Drawing.Point.Empty, ptOffScreen);
            }
        }
    }
}
