/*
 * Tests the delta engine by building repositories from the shipped files, changing one of them
 * through SQL, running FindDelta over the DELTA rowset tree definition and checking the resulting
 * tree of DeltaNode objects. Exec makes and commits each change. Path and All turn the result tree
 * into strings such as "DTE_Modified DELTASYS(SOLLAZO)", so whole sets of differences can be
 * compared as arrays. In each test the changes are committed and the connection closed before
 * Login and before the delta object is built. The three tests cover a whole system, a module
 * compared with a module of another name, and a program whose public modules include other public
 * modules.
 */
using System.Collections.Generic;
using System.Linq;
using DalteRia;
using DalteRia.Tests;
using DalteRia.Toolkit.Window.Ext;
using sollazo.Delta;
using Xunit;

namespace Tools.Tests
{
    // Rules of the delta engine: two repositories made from the shipped files, the second changed
    // in known ways, compared through the studio's DELTA rowset tree definition.
    public class DeltaTests
    {
        /// <summary>
        /// Runs one statement, taking its parameters as name/value pairs: ":D", "Changed", ":S",
        /// "SOLLAZO" sets :D and then :S, so the array must have an even length. Asserting 0 from
        /// both Execute and Commit stops a test at the change that failed rather than later in the
        /// comparison. It is internal so that DeltaToolTests can reuse it.
        /// </summary>
        internal static void Exec(Connection cnx, string strSql, params string[] arrNameValues)
        {
            SqlCommand cmd = cnx.SqlCommands.Open(strSql);
            for (int i = 0; i < arrNameValues.Length; i += 2)
                cmd.SetParameterValue(arrNameValues[i], arrNameValues[i + 1]);
            Assert.Equal(0, cmd.Execute());
            Assert.Equal(0, cnx.Commit());
        }

        /// <summary>
        /// Walks the Parent links up to the root, whose PrimaryKeyItem is null, and inserts each
        /// level at the front so the outermost owner comes first, e.g.
        /// DELTASYS(SOLLAZO)/DELTASECTION($ROOT.)/DELTACOL(NEWCOL). The key values of each level
        /// are joined with commas, which gives atom keys such as "&lt;type&gt;,Version,2". The root
        /// adds nothing to the path.
        /// </summary>
        private static string Path(DeltaObject.DeltaNode node)
        {
            List<string> parts = new List<string>();
            for (; node.PrimaryKeyItem != null; node = node.Parent)
                parts.Insert(0, node.PrimaryKeyItem.m_strRowsetDefName + "(" + string.Join(",", node.PrimaryKeyItem) + ")");
            return string.Join("/", parts);
        }

        /// <summary>
        /// A depth-first walk that yields each child before its descendants, in the order of
        /// Child.Values. The starting node itself is never returned, so a walk from RootDeltaNode
        /// yields only keyed nodes, which is what Path needs.
        /// </summary>
        private static IEnumerable<DeltaObject.DeltaNode> All(DeltaObject.DeltaNode node)
        {
            foreach (DeltaObject.DeltaNode child in node.Child.Values)
            {
                yield return child;
                foreach (DeltaObject.DeltaNode sub in All(child))
                    yield return sub;
            }
        }

        [Fact]
        public void SystemDeltaFindsTheChangesAndShowsBothSidesOfAnItem()
        {
            // rep2's changes give the four expected differences: the system's description, column
            // ACCESSCAT removed, column NEWCOL added and the text of the Version message.
            using (Repository rep1 = new Repository())
            using (Repository rep2 = new Repository())
            {
                Connection cnx2 = rep2.App.Connections.Open(rep2.ConnectionName);
                Exec(cnx2, "UPDATE SYSTSYST SET SYSTDESC = :D WHERE APPSYSTNAME = :S", ":D", "Changed", ":S", "SOLLAZO");
                Exec(cnx2, "DELETE FROM SYSTCOL WHERE APPSYSTNAME = :S AND COLNAME = :C", ":S", "SOLLAZO", ":C", "ACCESSCAT");
                Exec(cnx2, "INSERT INTO SYSTCOL (APPSYSTNAME, COLNAME, SECTFULLPATH) VALUES (:S, :C, :P)", ":S", "SOLLAZO", ":C", "NEWCOL", ":P", "$ROOT.");
                Exec(cnx2, "UPDATE APPSTR SET STRDESC = :D WHERE APPSYSTNAME = :S AND STRNAME = :N", ":D", "Other text", ":S", "SOLLAZO", ":N", "Version");
                cnx2.Close();
                // rep1 is logged in after cnx2 is closed; its App supplies the DELTA tree
                // definition, and source 2 is opened by connection name.
                Assert.Equal(0, rep1.Login());

                using (RepDeltaObject delta = new RepDeltaObject(rep1.App.RowsetTreeDefs["DELTA"], false))
                {
                    Assert.True(delta.OpenSource2Connection(rep2.ConnectionName, ""));
                    delta.Source1RowsetTree.RootRowset.Fields["APPSYSTNAME"].Value = "SOLLAZO";
                    delta.Source2RowsetTree.RootRowset.Fields["APPSYSTNAME"].Value = "SOLLAZO";
                    // The same mask is set again before the program comparison further down.
                    delta.ThingToCompare = (RepDeltaObject.ThingToCompareE)0x3FFFFF;
                    int iDiffCount;
                    // Starting at the DeltaSys node compares the whole SOLLAZO system on both
                    // sides; 1 is the success result these tests expect from FindDelta.
                    Assert.Equal(1, delta.FindDelta(delta.Source1RowsetTreeDef.FindNode("DeltaSys"), out iDiffCount,
                        RepDeltaObject.VCSCompareModeE.NotCheckedOut, RepDeltaObject.VCSCompareModeE.NotCheckedOut, 0));

                    // Keeps every node that differs, each rendered as "<DiffTypeE> <path>".
                    List<string> found = All(delta.RootDeltaNode).Where(n => n.DifferenceType != DeltaObject.DiffTypeE.DTE_Same)
                        .Select(n => n.DifferenceType + " " + Path(n)).ToList();
                    // An atom key starts with its type as a number, so the expected path is built
                    // from the integer value of AtomType.Message.
                    string strAtomType = ((int)AtomType.Message).ToString();
                    // The expected lines are in the order All walks the tree. The filter keeps
                    // every non-atom line and only those atom lines that mention Version.
                    Assert.Equal(new[] {
                        "DTE_Modified DELTASYS(SOLLAZO)",
                        "DTE_Source1Only DELTASYS(SOLLAZO)/DELTASECTION($ROOT.)/DELTACOL(ACCESSCAT)",
                        "DTE_Source2Only DELTASYS(SOLLAZO)/DELTASECTION($ROOT.)/DELTACOL(NEWCOL)",
                        "DTE_Modified DELTASYS(SOLLAZO)/DELTASECTION($ROOT.)/DELTAMODULE(MISAVIA)/DELTAATOM(" + strAtomType + ",Version,2)" },
                        found.Where(s => !s.Contains("DELTAATOM") || s.Contains("Version")).ToArray());
                    // The count from FindDelta includes every differing atom, not only the lines
                    // that pass the filter above.
                    Assert.Equal(found.Count, iDiffCount);

                    // The configuration lines are back: a second run gives the same result.
                    int iDiffCount2;
                    // This call uses the overload with fewer arguments and must reach the same
                    // count.
                    Assert.Equal(1, delta.FindDelta(delta.Source1RowsetTreeDef.FindNode("DeltaSys"), out iDiffCount2));
                    Assert.Equal(iDiffCount, iDiffCount2);

                    // The result saved as XML holds each difference under its owners.
                    string strXml = System.IO.Path.GetTempFileName();
                    // The file is loaded and deleted at once, so only the parsed document is
                    // checked.
                    delta.ExportToXmlFile(strXml);
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.Load(strXml);
                    System.IO.File.Delete(strXml);
                    // The XML names levels by their node names (System, Section, Column) rather
                    // than by rowset names. keys/key holds the key values and @type holds the
                    // DiffTypeE name.
                    Assert.Equal("DTE_Source2Only", doc.SelectSingleNode("/deltas/delta[@node='System']/delta[@node='Section']/delta[@node='Column'][keys/key='NEWCOL']/@type").Value);
                    // valuesSrc2 holds source 2's value of the field, here the text written into
                    // rep2.
                    Assert.Equal("Other text", doc.SelectSingleNode("//delta[@node='AtomMessage'][keys/key='Version']/differences/diff[@field='STRDESC']/valuesSrc2").InnerText);

                    // A program is compared with the module of its name.
                    RowsetTreeDefNode nodeSection = delta.Source1RowsetTreeDef.FindNode("DeltaSection");
                    RowsetTreeDefNode nodeProgram = delta.Source1RowsetTreeDef.FindNode("DeltaProgram");
                    foreach (RowsetTree tree in new[] { delta.Source1RowsetTree, delta.Source2RowsetTree })
                    {
                        // The section and program keys are filled in on both trees, so a FindDelta
                        // starting at nodeProgram compares program MISAVIA. Child rowsets are
                        // indexed by the tree definition node's ChildId.
                        tree.RootRowset.ChildRowsets[nodeSection.ChildId].Fields["SECTFULLPATH"].Value = "$ROOT.";
                        tree.RootRowset.ChildRowsets[nodeSection.ChildId].ChildRowsets[nodeProgram.ChildId].Fields["APPNAME"].Value = "MISAVIA";
                    }
                    delta.ThingToCompare = (RepDeltaObject.ThingToCompareE)0x3FFFFF;
                    // Only the Version atom differs, and it now appears under
                    // DELTAPROGRAM(MISAVIA), the same atom that appeared under the module of that
                    // name.
                    Assert.Equal(1, delta.FindDelta(nodeProgram, out iDiffCount2));
                    Assert.Equal(new[] { "DTE_Modified DELTASYS(SOLLAZO)/DELTASECTION($ROOT.)/DELTAPROGRAM(MISAVIA)/DELTAATOM(" + strAtomType + ",Version,2)" },
                        All(delta.RootDeltaNode).Where(n => n.DifferenceType != DeltaObject.DiffTypeE.DTE_Same).Select(n => n.DifferenceType + " " + Path(n)).ToArray());
                    // The whole-system comparison is run again so the tree holds the module result
                    // before an atom is read from it.
                    Assert.Equal(1, delta.FindDelta(delta.Source1RowsetTreeDef.FindNode("DeltaSys"), out iDiffCount2));

                    // First matches the first node in walk order whose key values contain
                    // "Version".
                    DeltaObject.DeltaNode atom = All(delta.RootDeltaNode).First(n => n.PrimaryKeyItem.Contains("Version"));
                    // ReadData loads source 1's lines into rowset definition DELTAATOM and source
                    // 2's lines into DELTAATOM_2, so only the second one holds the text written
                    // into rep2.
                    Assert.True(delta.ReadData(atom));
                    Assert.Equal("Other text", rep1.App.RowsetDefs["DELTAATOM_2"].ActiveRowset.Fields["STRDESC"].Value);
                    Assert.NotEqual("Other text", rep1.App.RowsetDefs["DELTAATOM"].ActiveRowset.Fields["STRDESC"].Value);

                    // The right-hand panel of the details is bound to source 2 from the source 1 layout.
                    DeltaObjectUIUtil util = new DeltaObjectUIUtil(delta);
                    // The text box sits inside a group box, so AttachControlToRowsetDef must reach
                    // nested controls. Although the box names DELTAATOM, it ends up showing source
                    // 2's text.
                    System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
                    DalteRia.Toolkit.Window.FldTextBox txt = new DalteRia.Toolkit.Window.FldTextBox { FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAATOM", "STRDESC") };
                    panel.Controls.Add(new System.Windows.Forms.GroupBox());
                    panel.Controls[0].Controls.Add(txt);
                    util.AttachControlToRowsetDef(panel.Controls, delta.Source1RowsetTreeDef.FindNode("DeltaAtom"));
                    Assert.Equal("Other text", txt.Field.Value);
                    // :DeltaModule is matched regardless of case and becomes :DELTAMODULE_2, while
                    // :DELTAMODULELST is left alone even though it starts with the same letters.
                    Assert.Equal("SELECT 1 FROM APPSTR WHERE MODNAME = :DELTAMODULE_2.MODNAME AND X = :DELTAMODULELST.X",
                        util.ReplaceRowsetNameInSqlCmd("SELECT 1 FROM APPSTR WHERE MODNAME = :DeltaModule.MODNAME AND X = :DELTAMODULELST.X", delta.Source1RowsetTreeDef.FindNode("DeltaAtom")));
                }
            }
        }

        [Fact]
        public void ModuleDeltaComparesTheChosenItemsEvenUnderOtherNames()
        {
            // A single repository serves as both sources: module COPY gets every MISAVIA string
            // except Version.
            using (Repository rep1 = new Repository())
            {
                Connection cnx = rep1.App.Connections.Open(rep1.ConnectionName);
                Exec(cnx, "INSERT INTO SYSTMODULE (APPSYSTNAME, MODNAME, SECTFULLPATH, MODTYPE) VALUES (:S, :M, :P, 1)", ":S", "SOLLAZO", ":M", "COPY", ":P", "$ROOT.");
                Exec(cnx, "INSERT INTO APPSTR (APPSYSTNAME, MODNAME, STRNAME, STRTYPE, LANGUE, SECTFULLPATH, STRDESC, STRNAMECASE, MODCODE) SELECT APPSYSTNAME, :M, STRNAME, STRTYPE, LANGUE, SECTFULLPATH, STRDESC, STRNAMECASE, MODCODE FROM APPSTR WHERE MODNAME = :O AND STRNAME <> :N",
                    ":M", "COPY", ":O", "MISAVIA", ":N", "Version");
                cnx.Close();
                Assert.Equal(0, rep1.Login());

                using (DeltaObject delta = new DeltaObject(rep1.App.RowsetTreeDefs["DELTA"]))
                {
                    RowsetTreeDefNode nodeSection = delta.Source1RowsetTreeDef.FindNode("DeltaSection");
                    RowsetTreeDefNode nodeModule = delta.Source1RowsetTreeDef.FindNode("DeltaModule");
                    foreach (RowsetTree tree in new[] { delta.Source1RowsetTree, delta.Source2RowsetTree })
                    {
                        Rowset rsSection = tree.RootRowset.ChildRowsets[nodeSection.ChildId];
                        tree.RootRowset.Fields["APPSYSTNAME"].Value = "SOLLAZO";
                        rsSection.Fields["SECTFULLPATH"].Value = "$ROOT.";
                        // Both trees read the same database but name different modules, MISAVIA on
                        // side 1 and COPY on side 2.
                        rsSection.ChildRowsets[nodeModule.ChildId].Fields["MODNAME"].Value = tree == delta.Source1RowsetTree ? "MISAVIA" : "COPY";
                    }
                    int iDiffCount;
                    // Only DELTAATOM nodes are kept below, so items the copy never received, which
                    // are not atoms, do not count here.
                    Assert.Equal(1, delta.FindDelta(nodeModule, out iDiffCount));
                    // The copy holds the module's atoms but one, and none of its other items.
                    DeltaObject.DeltaNode[] found = All(delta.RootDeltaNode).Where(n => n.PrimaryKeyItem.m_strRowsetDefName == "DELTAATOM"
                        && n.DifferenceType != DeltaObject.DiffTypeE.DTE_Same).ToArray();
                    // Version was left out of the copy, so it is the one atom found only in source
                    // 1.
                    Assert.Equal(new[] { "DTE_Source1Only DELTASYS(SOLLAZO)/DELTASECTION($ROOT.)/DELTAMODULE(MISAVIA)/DELTAATOM(" + ((int)AtomType.Message) + ",Version,2)" },
                        found.Select(n => n.DifferenceType + " " + Path(n)).ToArray());
                    // The module node's key holds both names: the path shows source 1's MISAVIA,
                    // and SecondPrimaryKeyItem holds source 2's COPY.
                    DeltaObject.DoublePrimaryKeyItem module = (DeltaObject.DoublePrimaryKeyItem)found[0].Parent.PrimaryKeyItem;
                    Assert.Equal("COPY", module.SecondPrimaryKeyItem[0]);

                    // No module NONE exists on side 2, and FindDelta then returns 0 instead of 1.
                    rsSectionModule(delta.Source2RowsetTree, nodeSection, nodeModule).Fields["MODNAME"].Value = "NONE";
                    Assert.Equal(0, delta.FindDelta(nodeModule, out iDiffCount));
                }
            }
        }

        [Fact]
        public void AProgramDeltaComparesThePublicModulesItsPublicModulesInclude()
        {
            using (Repository rep1 = new Repository())
            {
                // One repository compared with itself: MISAVIA includes PUB1, which includes PUB2.
                Connection cnx = rep1.App.Connections.Open(rep1.ConnectionName);
                // Pairs of (including module, included module): each loop pass creates the
                // included module and one SYSTMODULELST row pointing to it, giving MISAVIA -> PUB1
                // -> PUB2.
                string[] arrInc = { "MISAVIA", "PUB1", "PUB1", "PUB2" };
                for (int i = 0; i < arrInc.Length; i += 2)
                {
                    Exec(cnx, "INSERT INTO SYSTMODULE (APPSYSTNAME, MODNAME, SECTFULLPATH, MODTYPE) VALUES (:S, :M, :P, 1)", ":S", "SOLLAZO", ":M", arrInc[i + 1], ":P", "$ROOT.");
                    Exec(cnx, "INSERT INTO SYSTMODULELST (APPSYSTNAME, MODNAME, SEQNO, SECTFULLPATH, INCSYSTNAME, INCSECTFULLPATH, INCMODNAME) VALUES (:S, :M, 1, :P, :S, :P, :I)",
                        ":S", "SOLLAZO", ":M", arrInc[i], ":P", "$ROOT.", ":I", arrInc[i + 1]);
                }
                cnx.Close();
                Assert.Equal(0, rep1.Login());

                using (RepDeltaObject delta = new RepDeltaObject(rep1.App.RowsetTreeDefs["DELTA"], false))
                {
                    RowsetTreeDefNode nodeSection = delta.Source1RowsetTreeDef.FindNode("DeltaSection");
                    RowsetTreeDefNode nodeProgram = delta.Source1RowsetTreeDef.FindNode("DeltaProgram");
                    foreach (RowsetTree tree in new[] { delta.Source1RowsetTree, delta.Source2RowsetTree })
                    {
                        tree.RootRowset.Fields["APPSYSTNAME"].Value = "SOLLAZO";
                        tree.RootRowset.ChildRowsets[nodeSection.ChildId].Fields["SECTFULLPATH"].Value = "$ROOT.";
                        tree.RootRowset.ChildRowsets[nodeSection.ChildId].ChildRowsets[nodeProgram.ChildId].Fields["APPNAME"].Value = "MISAVIA";
                        // The module rowset's system is filled in on both trees as well.
                        rsSectionModule(tree, nodeSection, delta.Source1RowsetTreeDef.FindNode("DeltaModule")).Fields["APPSYSTNAME"].Value = "SOLLAZO";
                    }
                    delta.ThingToCompare = (RepDeltaObject.ThingToCompareE)0x3FFFFF;
                    int iDiffCount;
                    // A comparison of the repository with itself through two levels of includes
                    // succeeds and finds no difference.
                    Assert.Equal(1, delta.FindDelta(nodeProgram, out iDiffCount));
                    Assert.Equal(0, iDiffCount);
                }
            }
        }

        /// <summary>
        /// Returns the module rowset below the section rowset below the root, both found through
        /// the definition nodes' ChildId values.
        /// </summary>
        private static Rowset rsSectionModule(RowsetTree tree, RowsetTreeDefNode nodeSection, RowsetTreeDefNode nodeModule)
        {
            return tree.RootRowset.ChildRowsets[nodeSection.ChildId].ChildRowsets[nodeModule.ChildId];
        }
    }
}
