/*
 * Runs the engine's jobs end to end on a freshly built repository through the studio's typed
 * rowset classes. The jobs are writing and reading a menu-item tree, turning duplicate keys into
 * framework codes, building trees by hand as the studio's forms do, swapping in version-control
 * SQL, running portable SQL with host variables, and export/import between repositories. Two
 * further tests check that everything the studio's source names, and every shipped tree, works
 * against the shipped system. Each test owns its repository and connection, and writes stay
 * uncommitted unless a test commits them.
 */
using System.IO;
using System.Text.RegularExpressions;
using DalteRia;
using sollazo;
using Xunit;

namespace DalteRia.Tests
{
    /// <summary>The engine's jobs on a repository made from the shipped files, through the studio's typed classes.</summary>
    public class RepositoryTests
    {
        /// <summary>
        /// All typed classes must be registered before the tree is created, or its rowsets come
        /// back as plain Rowset and the casts below give null.
        /// </summary>
        private static RowsetTree NewMenuItemTree(Application app)
        {
            app.TypedInstance.RegisterAll(true);
            return app.RowsetTreeDefs["SYSTMENUITEM"].RowsetTrees.Create();
        }

        [Fact]
        public void MenuItemTreeIsWrittenAndReadBackThroughTypedRowsets()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                Application app = repo.App;
                RowsetTree tree = NewMenuItemTree(app);
                RCMenuItem rsItem = tree.RootRowset as RCMenuItem;
                Assert.NotNull(rsItem);

                rsItem.AddBlankLine();
                rsItem.fldAPPSYSTNAME.Value = "SOLLAZO";
                rsItem.fldSECTFULLPATH.Value = "$ROOT.";
                rsItem.fldMODNAME.Value = "MISAVIA";
                rsItem.fldMITEMNAME.Value = "miFile";
                rsItem.fldMITEMPOS.ValueAsInt = 3;
                // The child rowset is found through the tree definition's node. Its line is added
                // under the current root line.
                RCMenuItemLanguage rsText = tree.GetCurrentRowset(tree.RowsetTreeDef.FindNode("SYSTMENUITEMTXT")) as RCMenuItemLanguage;
                rsText.AddBlankLine();
                rsText.fldLANGUE.ValueAsInt = 2;
                rsText.fldMITEMTEXT.Value = "&File";
                Assert.Equal(ErrorCode.errNoError, tree.UpdateToDb());
                // Committed so that the second tree reads stored rows.
                Assert.Equal(0, app.DataConnection.Commit());

                RowsetTree read = NewMenuItemTree(app);
                // :MENU.NAME has no value, so the where clause matches nothing. The read also
                // drops the unsaved blank line added just before, leaving 0 lines.
                read.RowsetTreeDef.Nodes[0].SetSelectSqlWhere("WHERE SYSTMITEM.MITEMNAME=:MENU.NAME AND SYSTMITEM.APPSYSTNAME='SOLLAZO'");
                RCMenuItem rsRead = read.RootRowset as RCMenuItem;
                rsRead.AddBlankLine();
                Assert.Equal(ErrorCode.errNoError, read.ReadFromDb());
                Assert.Equal(0, rsRead.LineCount);

                read.RowsetTreeDef.Nodes[0].SetSelectSqlWhere("WHERE SYSTMITEM.MITEMNAME='miFile'");
                Assert.Equal(ErrorCode.errNoError, read.ReadFromDb());
                Assert.Equal(1, rsRead.LineCount);
                Assert.Equal(3, rsRead.fldMITEMPOS.ValueAsInt);
                RCMenuItemLanguage rsReadText = read.GetCurrentRowset(read.RowsetTreeDef.FindNode("SYSTMENUITEMTXT")) as RCMenuItemLanguage;
                Assert.Equal("&File", rsReadText.fldMITEMTEXT.Value);
                // The child's MITEMNAME comes from its parent line, since the text line was
                // written without it.
                Assert.Equal("miFile", rsReadText.Fields["MITEMNAME"].Value);

                rsReadText.fldMITEMTEXT.Value = "File";
                rsRead.fldMITEMPOS.ValueAsInt = 4;
                Assert.Equal(LineState.LS_Modified, rsRead.LineState);
                Assert.True(read.IsModified);
                Assert.Equal(ErrorCode.errNoError, read.UpdateToDb());
                // A successful write clears the tree's modified flag.
                Assert.False(read.IsModified);

                SqlCursor cur;
                // Reads the rows back with plain SQL, so the check does not go through the rowset
                // code.
                Assert.Equal(0, app.DataConnection.Execute("SELECT I.MITEMPOS, T.MITEMTEXT FROM SYSTMITEM I, SYSTMITEMTXT T WHERE T.MITEMNAME=I.MITEMNAME", out cur));
                Assert.Equal(0, cur.Fetch());
                Assert.Equal("4", cur.GetColumnValue(0));
                Assert.Equal("File", cur.GetColumnValue(1));
                cur.Close();

                // Deleting the root line also deletes its text lines when the tree is written,
                // which the COUNT(*) of 0 confirms.
                rsRead.DeleteLine();
                Assert.Equal(ErrorCode.errNoError, read.UpdateToDb());
                Assert.Equal(0, app.DataConnection.Execute("SELECT COUNT(*) FROM SYSTMITEMTXT", out cur));
                cur.Fetch();
                Assert.Equal("0", cur.GetColumnValue(0));
                cur.Close();
            }
        }

        [Fact]
        public void DuplicateRowsComeBackAsTheFrameworkCodes()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                Application app = repo.App;
                // as RepSection.SetVersion: the insert of a section's level, then the update when it has one
                string strInsert = string.Format(app.GetAtomText("InsertSectionVersion", AtomType.SQLCOMMAND), "SOLLAZO", "$ROOT.", 1);
                Assert.Equal(0, app.DataConnection.Execute(strInsert));
                // Repeating the same insert hits the key, and Execute returns geECREATOR as an
                // int.
                Assert.Equal((int)ErrorCode.geECREATOR, app.DataConnection.Execute(strInsert));
                Assert.Equal(0, app.DataConnection.Execute(string.Format(app.GetAtomText("UpdateSectionVersion", AtomType.SQLCOMMAND), "SOLLAZO", "$ROOT.", 2)));
                // A failure that is not a duplicate key, here an insert without its key, must not
                // be reported with the duplicate code.
                Assert.NotEqual((int)ErrorCode.geECREATOR, app.DataConnection.Execute("INSERT INTO SYSTSYST (SYSTDESC) VALUES ('no key')"));
                // The version rows are thrown away, so the loop below starts from the uncommitted
                // state.
                app.DataConnection.Rollback();

                for (int i = 0; i < 2; i++)
                {
                    RowsetTree tree = NewMenuItemTree(app);
                    RCMenuItem rsItem = tree.RootRowset as RCMenuItem;
                    rsItem.AddBlankLine();
                    rsItem.fldAPPSYSTNAME.Value = "SOLLAZO";
                    rsItem.fldSECTFULLPATH.Value = "$ROOT.";
                    rsItem.fldMODNAME.Value = "MISAVIA";
                    rsItem.fldMITEMNAME.Value = "miTwice";
                    // The first pass writes the line. The second writes the same key, and
                    // UpdateLineToDb reports errUniqueKeyConstraint. The first row is uncommitted,
                    // but the same connection sees it.
                    Assert.Equal(i == 0 ? ErrorCode.errNoError : ErrorCode.errUniqueKeyConstraint, tree.UpdateLineToDb());
                }
            }
        }

        [Fact]
        public void AddModuleTreeListsThePublicModulesOfTheSystemChosenInItsEmptyRoot()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                Application app = repo.App;
                // Type 2 is the module type that the list node is filtered on below.
                Assert.Equal(0, app.DataConnection.Execute("INSERT INTO SYSTMODULE (APPSYSTNAME, MODNAME, SECTFULLPATH, MODTYPE) VALUES ('SOLLAZO', 'PUBMOD', '$ROOT.', 2)"));
                // as frmModuleLst: the root reads the chosen system, the list its modules of type 2
                RowsetTreeDef rstd = app.RowsetTreeDefs["ADDMODULE"];
                RowsetTreeDefNode nodeList = rstd.FindNode("ADDMODULELST");
                RowsetTree rst = rstd.RowsetTrees.Create();
                // Builds the definition's SQL so the nodes have where clauses to copy and extend.
                rstd.BuildSqlCommand(true);
                string strWhere = nodeList.GetSelectSqlWhere();
                // The root and the list share the list's where clause, and only the list adds the
                // MODTYPE filter.
                rstd.Nodes[0].SetSelectSqlWhere(strWhere);
                nodeList.SetSelectSqlWhere(strWhere + " AND MODTYPE = 2");
                FieldDef fldSystem = app.RowsetDefs["ADDMODULE"].FieldDefs["APPSYSTNAME"];
                Assert.Equal("SOLLAZO", fldSystem.ChoiceList.GetCode(0));
                // Setting the value on the FieldDef gives the tree's where clause the chosen
                // system when it reads.
                fldSystem.Value = "SOLLAZO";

                Assert.Equal(0, (int)rst.ReadFromDb());
                Assert.Equal(1, rst.RootRowset.LineCount);
                Rowset rsList = rst.RootRowset.ChildRowsets[0];
                Assert.Equal(1, rsList.LineCount);
                Assert.Equal("PUBMOD", rsList.Fields["MODNAME"].Value);
            }
        }

        [Fact]
        public void VersionControlAtomsKeepADeletedSqlAtomMarkedInItsTable()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                Application app = repo.App;
                RowsetTreeDef def = app.RowsetTreeDefs["SQL"];
                def.BuildSqlCommand(true);
                RowsetTree tree = def.RowsetTrees.Create();
                Rowset rs = tree.RootRowset;
                // as RepAtomSqlCmd.ChangeCmdSqlToVCS: {0} the rowset, {1} and {2} the where clause
                RowsetTreeDefNode node = rs.Node;
                string strName = rs.RowsetDef.Name, strWhere = node.GetSelectSqlWhere();
                node.SelectSqlCommand = string.Format(app.GetAtomText("VcsSelectAtom", AtomType.SQLCOMMAND), strName, strWhere, strWhere);
                node.InsertSqlCommand = string.Format(app.GetAtomText("VcsInsertAtom", AtomType.SQLCOMMAND), strName);
                node.UpdateSqlCommand = string.Format(app.GetAtomText("VcsUpdateAtom", AtomType.SQLCOMMAND), strName);
                node.DeleteSqlCommand = string.Format(app.GetAtomText("VcsDeleteAtom", AtomType.SQLCOMMAND), strName);

                rs.AddBlankLine();
                rs.Fields["APPSYSTNAME"].Value = "SOLLAZO";
                rs.Fields["SECTFULLPATH"].Value = "$ROOT.";
                rs.Fields["MODNAME"].Value = "MISAVIA";
                rs.Fields["LANGUE"].Value = "2";
                rs.Fields["STRNAME"].Value = "CHECKEDOUT";
                rs.Fields["STRTYPE"].Value = "1";
                rs.Fields["STRDESC"].Value = "SELECT 1";
                Assert.Equal(ErrorCode.errNoError, tree.UpdateToDb());
                rs.DeleteLine();
                // Through the replaced delete command, the row is not removed from its table.
                Assert.Equal(ErrorCode.errNoError, tree.UpdateToDb());

                Assert.Equal(ErrorCode.errNoError, tree.ReadFromDb());
                Assert.Equal(0, rs.FindValue(false, "STRNAME", "CHECKEDOUT"));
                // After the reread the deleted line is still found, with MODCODE set to 2.
                Assert.Equal("2", rs.Fields["MODCODE"].Value);
            }
        }

        [Fact]
        public void PortableSqlAtomRunsWithHostVariables()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                Application app = repo.App;
                // The rowset's current line supplies :SYSTAPP.APPSYSTNAME and receives the INTO
                // target SYSTAPP.APPSDESC. A blank line is added so both have a line to use.
                Rowset rs = app.RowsetDefs["SYSTAPP"].Rowsets.Create();
                rs.AddBlankLine();
                rs.Fields["APPSYSTNAME"].Value = "SOLLAZO";
                SqlCommand cmd = app.DataConnection.SqlCommands.Open(
                    "SELECT SD_CONCAT(APPNAME, SD_CONCAT(':', SECTFULLPATH)) INTO :SYSTAPP.APPSDESC FROM SYSTAPP WHERE APPSYSTNAME=:SYSTAPP.APPSYSTNAME AND APPNAME=:PRG");
                // PRG is not a rowset field, so its value is set on the command by name.
                Assert.Equal(0, cmd.SetParameterValue("PRG", "MISAVIA"));
                Assert.Equal(0, cmd.Execute());
                // SD_CONCAT joins APPNAME, ':' and SECTFULLPATH, giving MISAVIA:$ROOT. in the
                // field.
                Assert.Equal("MISAVIA:$ROOT.", rs.Fields["APPSDESC"].Value);
            }
        }

        [Fact]
        public void ExportedSystemImportsIntoAnotherRepository()
        {
            string strFile = Path.GetTempFileName();
            using (Repository repo = new Repository())
            using (Repository other = new Repository(false))
            {
                Assert.Equal(0, repo.Login());
                // The change travels only through the export, so finding it in the other
                // repository shows the data went with the file.
                Assert.Equal(0, repo.App.DataConnection.Execute("UPDATE SYSTAPPTXT SET APPDESC='exported' WHERE APPNAME='MISAVIA'"));
                Assert.Equal(ReturnCode.SQL_SUCCESS, repo.App.RepositoryConnection.ExportSystem("SOLLAZO", strFile, Rep.REP_NULL));

                // The other repository was built without the system, so login fails until the
                // import.
                Assert.NotEqual(0, other.Login());
                Connection cnx = other.App.Connections.Open(other.ConnectionName);
                Assert.Equal(ReturnCode.SQL_SUCCESS, cnx.ImportSystem(strFile, Commit.COMMIT_YES, Replace.REPLACE_SYSTEM, Rep.REP_NULL));
                Assert.Equal(0, other.Login());
                Assert.NotNull(other.App.RowsetTreeDefs["SYSTMENUITEM"]);
                SqlCursor cur;
                Assert.Equal(0, other.App.DataConnection.Execute("SELECT APPDESC FROM SYSTAPPTXT WHERE APPNAME='MISAVIA'", out cur));
                Assert.Equal(0, cur.Fetch());
                Assert.Equal("exported", cur.GetColumnValue(0));
                cur.Close();
                // a text's line breaks (CRLF) come as they went
                Assert.StartsWith("\r\n", other.App.GetAtomText("CREATE_SKIPPED_SINGLE", AtomType.Message));
            }
            // The exported file is deleted only after both repositories have been disposed.
            File.Delete(strFile);
        }

        [Fact]
        public void EveryShippedRowsetTreeReadsTheRepository()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                Application app = repo.App;
                System.Collections.Generic.List<string> failed = new System.Collections.Generic.List<string>();
                // Failures are collected with the connection's last error message, so one run
                // lists every tree that fails.
                foreach (RowsetTreeDef def in app.RowsetTreeDefs)
                    if (def.RowsetTrees.Create().ReadFromDb() != ErrorCode.errNoError)
                        failed.Add(def.Name + ": " + app.DataConnection.ErrorMessage);
                Assert.Empty(failed);
                Assert.True(app.RowsetTreeDefs["REPTREE"].RowsetTrees.Create().ReadFromDb() == 0);
            }
        }

        [Fact]
        public void EverySqlAtomTreeAndRowsetTheStudioNamesIsInTheShippedSystem()
        {
            // The studio's sources are found relative to the base folder of the shipped
            // repository.
            string strStudio = Path.Combine(Repository.BaseDir, "../../../004_sollazo/src/sollazo");
            // Captures the name in GetAtomText("…", AtomType.SQLCOMMAND), with or without the @ on
            // the string and the DalteRia. prefix on AtomType.
            Regex atom = new Regex(@"GetAtomText\s*\(\s*@?""([^""]+)""\s*,\s*(?:DalteRia\.)?AtomType\.SQLCOMMAND");
            Regex tree = new Regex(@"RowsetTreeDefs\s*\[\s*""([^""]+)""\s*\]");
            Regex rowset = new Regex(@"RowsetDefs\s*\[\s*""([^""]+)""\s*\]");
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                Application app = repo.App;
                // A SortedSet keeps each missing name once and in order, so a failure message
                // stays readable.
                System.Collections.Generic.SortedSet<string> missing = new System.Collections.Generic.SortedSet<string>();
                foreach (string strFile in Directory.GetFiles(strStudio, "*.cs", SearchOption.AllDirectories))
                {
                    string strCode = File.ReadAllText(strFile);
                    foreach (Match m in atom.Matches(strCode))
                        if (!app.IsAtomExist(m.Groups[1].Value, AtomType.SQLCOMMAND))
                            missing.Add("atom " + m.Groups[1].Value);
                    foreach (Match m in tree.Matches(strCode))
                        if (app.RowsetTreeDefs[m.Groups[1].Value] == null)
                            missing.Add("tree " + m.Groups[1].Value);
                    foreach (Match m in rowset.Matches(strCode))
                        // AppBlobData: named only by its own typed class (RCAppBlobData), which nothing calls
                        if (app.RowsetDefs[m.Groups[1].Value] == null && m.Groups[1].Value != "AppBlobData")
                            missing.Add("rowset " + m.Groups[1].Value);
                }
                Assert.Empty(missing);
            }
        }

        [Fact]
        public void LoginChecksTheUserAgainstTheRepository()
        {
            using (Repository repo = new Repository())
            {
                // An unknown user and a wrong password give different codes, and after the
                // failures a correct login still succeeds.
                Assert.Equal((int)ErrorCode.InvalidUserOrPwd, repo.Login("nobody"));
                Assert.Equal((int)ErrorCode.IncorrectPassword, repo.Login("$SUPERUSER", "secret"));
                Assert.Equal(0, repo.Login());
                Assert.Equal("$SUPERUSER", repo.App.UserName);
            }
        }
    }
}
