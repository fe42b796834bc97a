/*
 * Tests of the integrity engine against a repository seeded with known faults. Recorder subclasses
 * the engine and replaces two of its hooks: one collects each error as a line, and the other
 * refuses the test of the component type held in Stop. The test writes the system's rows straight
 * into the repository tables, closes that connection and logs in, then calls CheckIntegrities with
 * different filters on one Recorder. It clears Found between runs so that each assertion sees only
 * its own run.
 */
using System.Collections.Generic;
using DalteRia;
using DalteRia.Tests;
using Xunit;
using Engine = DalteRia.IntegrityCheckEngine.IntegrityCheckEngine;

namespace Tools.Tests
{
    // Rules of the integrity engine on a repository with known faults: a system "TST" whose table
    // uses an undefined column and whose rowset holds an undefined field.
    public class IntegrityTests
    {
        /// <summary>
        /// Recorder turns each error into "ErrorId ComponentType key: message", and it can halt a
        /// run at one chosen component type.
        /// </summary>
        private class Recorder : Engine
        {
            public readonly List<string> Found = new List<string>();
            /// <summary>
            /// While Stop is null, no test is refused.
            /// </summary>
            public Engine.IntegrityComponentTypeE? Stop;

            public Recorder(Application app) : base(app, string.Empty, false)
            {
            }

            protected override bool NewIntegrityTest(IntegrityComponentTypeE eIntegrityTestComp, string strTestTitle)
            {
                // A nullable comparison, which is false while Stop is null. As the last run shows,
                // returning true stops the run before that component's checks, and
                // CheckIntegrities then returns false.
                return eIntegrityTestComp == Stop;
            }

            protected override void TriggerError(IntegrityError error, string[] arrPK, string[] arrParams)
            {
                // The key parts are joined with commas, for example "TST,TST.,T1" for table T1 in
                // section TST. of system TST.
                Found.Add(error.ErrorId + " " + error.ComponentType + " " + string.Join(",", arrPK) + ": " + error.GetFormattedMessage(arrPK, arrParams));
            }
        }

        [Fact]
        public void ChecksFindTheFaultsOfTheComponentsAskedForInTheSectionsAskedFor()
        {
            using (Repository rep = new Repository())
            {
                Connection cnx = rep.App.Connections.Open(rep.ConnectionName);
                DeltaTests.Exec(cnx, "INSERT INTO SYSTSYST (APPSYSTNAME) VALUES (:S)", ":S", "TST");
                // The system's root section has the full path "TST.".
                DeltaTests.Exec(cnx, "INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH) VALUES (:S, :P)", ":S", "TST", ":P", "TST.");
                // a section's father is named by its section name
                foreach (string[] arrSect in new[] { new[] { "TST.A.", "A", "" }, new[] { "TST.A.B.", "B", "A" }, new[] { "TST.A.C.", "C", "TST.A." } })
                    DeltaTests.Exec(cnx, "INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME, FATHERSECT) VALUES (:S, :P, :N, :F)", ":S", "TST", ":P", arrSect[0], ":N", arrSect[1], ":F", arrSect[2]);
                // Only C1 is defined. T1 below lists both C1 and C9, so C9 is the undefined
                // column.
                DeltaTests.Exec(cnx, "INSERT INTO SYSTCOL (APPSYSTNAME, COLNAME, SECTFULLPATH) VALUES (:S, :C, :P)", ":S", "TST", ":C", "C1", ":P", "TST.");
                DeltaTests.Exec(cnx, "INSERT INTO SYSTTABLE (APPSYSTNAME, TABLENAME, SECTFULLPATH) VALUES (:S, :T, :P)", ":S", "TST", ":T", "T1", ":P", "TST.");
                foreach (string strCol in new[] { "C1", "C9" })
                    DeltaTests.Exec(cnx, "INSERT INTO SYSTTABLECOL (APPSYSTNAME, TABLENAME, COLNAME, SECTFULLPATH) VALUES (:S, :T, :C, :P)", ":S", "TST", ":T", "T1", ":C", strCol, ":P", "TST.");
                // Rowset G1 of module M1 sits on table T1, and its field F1 below has no
                // definition.
                DeltaTests.Exec(cnx, "INSERT INTO MODGRP (APPSYSTNAME, MODNAME, GRPNAME, SECTFULLPATH, TABLENAME) VALUES (:S, :M, :G, :P, :T)", ":S", "TST", ":M", "M1", ":G", "G1", ":P", "TST.", ":T", "T1");
                DeltaTests.Exec(cnx, "INSERT INTO APPQUEST (APPSYSTNAME, MODNAME, GRPNAME, QUNAME, SECTFULLPATH) VALUES (:S, :M, :G, :F, :P)", ":S", "TST", ":M", "M1", ":G", "G1", ":F", "F1", ":P", "TST.");
                // The seeding connection is closed before logging in.
                cnx.Close();
                Assert.Equal(0, rep.Login());

                using (Recorder engine = new Recorder(rep.App))
                {
                    // The three faults come back in the order Section, Table, RowSet, one for each
                    // component type asked for.
                    Assert.True(engine.CheckIntegrities("TST", "", false, Engine.IntegrityComponentTypeE.Section | Engine.IntegrityComponentTypeE.Table | Engine.IntegrityComponentTypeE.RowSet));
                    Assert.Equal(new[] {
                        "SectionFatherUndefined Section TST,TST.A.C.: The father section TST.A. of section TST.A.C. does not exist.",
                        "TableColumnUndefined Table TST,TST.,T1: The column C9 of table T1 is not defined.",
                        "RowsetFieldUndefined RowSet TST,TST.,M1,G1: The field F1 of rowset G1 is not defined." }, engine.Found);

                    engine.Found.Clear();
                    // Section "OTHER." holds none of the faulty components, so nothing is found.
                    Assert.True(engine.CheckIntegrities("TST", "OTHER.", true, Engine.IntegrityComponentTypeE.Table));
                    Assert.Empty(engine.Found);
                    // "TS" is only a prefix of "TST". Nothing is found, so system names are not
                    // matched by prefix.
                    Assert.True(engine.CheckIntegrities("TS", "", true, Engine.IntegrityComponentTypeE.Table | Engine.IntegrityComponentTypeE.Column));
                    Assert.Empty(engine.Found);

                    engine.Stop = Engine.IntegrityComponentTypeE.RowSet;
                    // Section "TST" still reaches T1 in "TST.". The table checks run first, then
                    // the rowset checks are refused, so only the table's fault is recorded and the
                    // call returns false.
                    Assert.False(engine.CheckIntegrities("TST", "TST", true, Engine.IntegrityComponentTypeE.Table | Engine.IntegrityComponentTypeE.RowSet));
                    Assert.Equal(new[] { "TableColumnUndefined Table TST,TST.,T1: The column C9 of table T1 is not defined." }, engine.Found);
                    // Errors is indexed by the error id's numeric value.
                    Assert.Equal(Engine.SeverityE.Critical, engine.Errors[(int)Engine.IntegrityErrorIdE.TableColumnUndefined].Severity);
                }
            }
        }
    }
}
