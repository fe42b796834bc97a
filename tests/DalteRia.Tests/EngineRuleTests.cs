/*
 * Checks three engine rules on their own: how portable SQL is turned into parameterized SQLite,
 * which class the typed-instance factory builds for a rowset definition, and how a rowset's join
 * fields and line states change as it is edited and written. Each engine test builds a fresh
 * repository, logs in and works only on it, so no test sees another's rows.
 */
using System;
using DalteRia;
using DalteRiaInternal;
using sollazo;
using sollazo.Internal;
using Xunit;

namespace DalteRia.Tests
{
    /// <summary>The rules the engine's jobs rest on: SQL translation, the typed-instance factory, line states.</summary>
    public class EngineRuleTests
    {
        [Fact]
        public void PortableSqlBecomesParameterizedSqlite()
        {
            // Into targets are cut from the text, leaving a double space. Host variables are
            // numbered by first appearance and matched case-insensitively: :R.K becomes @p0, :NAME
            // becomes @p1, and :r.k reuses @p0. Quoted literals and the -- comment keep their
            // colons. SD_CONCAT becomes IFNULL-guarded ||, SD_UPPER becomes UPPER, and SD_Locate
            // becomes INSTR whatever the case of the name.
            PortableSql sql = PortableSql.Translate(
                "SELECT A, SD_CONCAT(B, SD_CONCAT(':X', C)) INTO :R.F1, :R.F2 FROM T WHERE K=:R.K AND N=:NAME AND M=:r.k AND S='a:b' -- :C\n AND SD_UPPER(D)=:NAME AND SD_Locate(E, ',')>1");
            // Into lists the targets in the order they follow INTO.
            Assert.Equal(new[] { "R.F1", "R.F2" }, sql.Into.ToArray());
            // Params holds each distinct name once, so its index is the number in @pN.
            Assert.Equal(new[] { "R.K", "NAME" }, sql.Params.ToArray());
            Assert.Equal("SELECT A, (IFNULL(B,'') || IFNULL((IFNULL(':X','') || IFNULL(C,'')),''))  FROM T WHERE K=@p0 AND N=@p1 AND M=@p0 AND S='a:b' -- :C\n AND UPPER(D)=@p1 AND INSTR(E, ',')>1", sql.Text);

            // An INSERT INTO … SELECT has no host-variable INTO list, so Into stays empty and only
            // the :X parameter is rewritten.
            PortableSql insert = PortableSql.Translate("INSERT INTO T (A) SELECT B FROM U WHERE C=:X");
            Assert.Empty(insert.Into);
            Assert.Equal("INSERT INTO T (A) SELECT B FROM U WHERE C=@p0", insert.Text);
        }

        /// <summary>
        /// Has no TypedInstanceClass attribute, so registering the assembly adds nothing for it.
        /// </summary>
        private abstract class AbstractMenuItem : RCMenuItem
        {
            protected AbstractMenuItem(IntPtr pobj) : base(pobj) { }
        }

        /// <summary>
        /// Marks the class for the SYSTMENUITEM rowset definition with priority 300, which the test
        /// expects to beat the studio's own registration.
        /// </summary>
        [TypedInstanceClass("SYSTMENUITEM", 300)]
        private class HighMenuItem : AbstractMenuItem
        {
            public HighMenuItem(IntPtr pobj) : base(pobj) { }
        }

        [Fact]
        public void FactoryBuildsTheHighestPriorityClassOrTheOneSet()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                Application app = repo.App;
                RowsetDef def = app.RowsetDefs["SYSTMENUITEM"];
                // Before any assembly is registered, the factory builds the plain Rowset.
                Assert.Equal(typeof(Rowset), def.Rowsets.Create().GetType());

                app.TypedInstance.Register(typeof(HighMenuItem).Assembly);
                Assert.Equal(typeof(HighMenuItem), def.Rowsets.Create().GetType());

                // AddRowsetDef sets a class for one definition, and that class wins over the
                // registered attributes. Passing null clears it, and the factory goes back to the
                // registered choice.
                TypedInstanceFactory factory = (TypedInstanceFactory)app.GetObjFactory(typeof(Rowset));
                factory.AddRowsetDef(def, typeof(RCMenuItem));
                Assert.Equal(typeof(RCMenuItem), def.Rowsets.Create().GetType());
                Assert.Equal(typeof(RCMenuItem), factory.GetTypeAssociateWithRowsetDef(def));
                factory.AddRowsetDef(def, null);
                Assert.Equal(typeof(HighMenuItem), def.Rowsets.Create().GetType());
                app.TypedInstance.Register(typeof(RCMenuItemLanguage).Assembly);
                // Registering the studio's assembly also covers the text definition, which the
                // test's own class does not claim.
                Assert.IsType<RCMenuItemLanguage>(app.RowsetDefs["SYSTMENUITEMTXT"].Rowsets.Create());
            }
        }

        [Fact]
        public void SpicingJoinFillsFieldsFromAnotherTableAndLeavesThemOutOfWrites()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                RowsetDef def = repo.App.RowsetDefs["GRPAPPQUEST"];
                string strInsert, strUpdate, strDelete, strSelect;
                // The select gets a LEFT OUTER JOIN for the joined field QUTYPE. The insert leaves
                // QUTYPE out because that column belongs to the other table.
                def.BuildSqlCommand("", out strSelect, out strInsert, out strUpdate, out strDelete);
                Assert.Contains("LEFT OUTER JOIN SYSTQUEST J USING (APPSYSTNAME, QUNAME)", strSelect);
                Assert.DoesNotContain("QUTYPE", strInsert);
                Rowset rs = def.Rowsets.Create();
                // Reads the joined value by hand first, so the engine's own join can be compared
                // with it.
                Assert.Equal(0, rs.ReadFromDb("SELECT APPQUEST.QUNAME, J.QUTYPE FROM APPQUEST LEFT OUTER JOIN SYSTQUEST J ON APPQUEST.APPSYSTNAME=J.APPSYSTNAME AND APPQUEST.QUNAME=J.QUNAME WHERE APPQUEST.GRPNAME='SYSTMENUITEM' AND APPQUEST.QUNAME='MITEMPOS'"));
                string strType = rs.Fields["QUTYPE"].Value;
                Assert.Equal(0, rs.ReadFromDb());
                // FindValue returns 0 when it finds a line matching every name/value pair.
                Assert.Equal(0, rs.FindValue(false, "GRPNAME", "SYSTMENUITEM", "QUNAME", "MITEMPOS"));
                Assert.Equal(((int)FieldType.Integer).ToString(), rs.Fields["QUTYPE"].Value);
                Assert.Equal(strType, rs.Fields["QUTYPE"].Value);

                // a source column set: the join fills its fields again (emptied when no row joins), then FldAfterJoin
                int iAfter = 0;
                repo.App.FldAfterJoin += (o, e) => iAfter++;
                rs.Fields["QUNAME"].Value = "NOSUCHFIELD";
                // No SYSTQUEST row has this key, so the join empties the field rather than keeping
                // the old value.
                Assert.Equal("", rs.Fields["QUTYPE"].Value);
                rs.Fields["QUNAME"].Value = "MITEMPOS";
                Assert.Equal(strType, rs.Fields["QUTYPE"].Value);
                // One FldAfterJoin per change of the source column: one for the miss and one for
                // the hit.
                Assert.Equal(2, iAfter);
                // a handler that makes the join itself skips the engine's
                repo.App.FldBeforeJoin += (o, e) => e.EventState = EventState.SkipNativeAndCCBefore;
                rs.Fields["QUNAME"].Value = "NOSUCHFIELD";
                // With the native join skipped, QUTYPE keeps the value from the last engine join.
                Assert.Equal(strType, rs.Fields["QUTYPE"].Value);
            }
        }

        [Fact]
        public void LineStatesFollowTheChangesUntilTheTreeIsWritten()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                RowsetTree tree = repo.App.RowsetTreeDefs["SYSTAPP"] == null ? repo.App.RowsetTreeDefs["PROGRAM"].RowsetTrees.Create() : null;
                // The tree is taken from the PROGRAM definition whenever no SYSTAPP tree
                // definition is registered.
                Assert.Equal(ErrorCode.errNoError, tree.ReadFromDb());
                Rowset rs = tree.RootRowset;
                Assert.Equal(1, rs.LineCount);
                Assert.Equal(LineState.LineStateNormal, rs.LineState);
                Rowset rsText = tree.GetCurrentRowset(tree.RowsetTreeDef.FindNode("SYSTAPPTXT"));
                Assert.Equal(1, rsText.LineCount);

                // A new blank line becomes the current line at the end (index 1) and is in insert
                // state.
                rs.AddBlankLine();
                Assert.Equal(LineState.LineState_Insert, rs.LineState);
                Assert.Equal(1, rs.CurrentLine);
                // Deleting a line that was never written removes it at once, so the count goes
                // back to 1.
                rs.DeleteLine();
                Assert.Equal(1, rs.LineCount);

                rs.SelectLine(0);
                rs.Fields["APPSDESC"].Value = "changed";
                Assert.Equal(LineState.LS_Modified, rs.LineState);
                Assert.True(rs.Fields["APPSDESC"].IsChanged);

                // Deleting a line read from the database keeps it in the rowset marked as deleted,
                // with its child text line also marked. It is counted in LineCount but not in
                // UndelLineCount.
                rs.DeleteLine();
                Assert.Equal(LineState.LineStateDeleted, rs.ThisLineState(0));
                Assert.Equal(1, rs.LineCount);
                Assert.Equal(0, rs.UndelLineCount);
                Assert.Equal(LineState.LineStateDeleted, rsText.ThisLineState(0));

                // Writing the tree carries out the delete and drops the line from memory.
                Assert.Equal(ErrorCode.errNoError, tree.UpdateToDb());
                Assert.Equal(0, rs.LineCount);
                Assert.Equal(ErrorCode.errNoError, tree.ReadFromDb());
                // The delete is not committed, but the same connection sees it, so a reread still
                // finds nothing.
                Assert.Equal(0, rs.LineCount);
                repo.App.DataConnection.Rollback();
                // After rollback the row is back and the reread finds it.
                Assert.Equal(ErrorCode.errNoError, tree.ReadFromDb());
                Assert.Equal(1, rs.LineCount);
            }
        }
    }
}
