/*
 * Checks with xUnit facts that a ContextDictionary serialized by XmlSerializer and reloaded by
 * ContextDictionary.LoadFromFile keeps its typed entries, and that ControlTextTranslatorBase
 * merges and looks up translation lines item by item. Each context fact builds its own dictionary,
 * writes it to a random .wdx file in the temp folder, and asserts only on what the loader returns,
 * so the facts share no state.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DalteRia.Toolkit.UI;
using DalteRia.Wizard;
using DalteRia.Wizard.Generator.Info;
using Xunit;

namespace Wizard.Tests
{
    /// <summary>
    /// What the wizard's steps and test contexts rest on: the context written and read back as a
    /// test context, and the translator entries of the steps.
    /// </summary>
    public class ContextTests
    {
        [Fact]
        public void ContextIsWrittenAndReadBackAsATestContext()
        {
            ContextDictionary context = new ContextDictionary();
            context.Add(ContextDicEntryName.VSTemplateEntry, "$VsInstallDir$\\CSharp\\WF.vstemplate");
            context.Add(ContextDicEntryName.ReplacingModeEntry, ReplacingMode.NoReplace);
            context.Add(ContextDicEntryName.NTierInfoEntry, new InfoNTier() { NTier = NTierArchitecture.ThreeTiers });
            // This key is not one of the ContextDicEntryName names, and its value is a bare
            // object; the fact expects it to be missing after the round trip.
            context.Add("StepIntroConfig", new object());
            // A random file name keeps parallel or repeated runs from reading each other's
            // contexts.
            string strFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".wdx");
            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb))
                new XmlSerializer(typeof(ContextDictionary)).Serialize(writer, context);
            File.WriteAllText(strFile, sb.ToString());

            // The file holds only the serializer's XML, so this proves the loader's reading
            // without any other wizard state.
            ContextDictionary read = ContextDictionary.LoadFromFile(strFile);

            Assert.Equal("$VsInstallDir$\\CSharp\\WF.vstemplate", read[ContextDicEntryName.VSTemplateEntry]);
            Assert.Equal(ReplacingMode.NoReplace, read[ContextDicEntryName.ReplacingModeEntry]);
            Assert.Equal(NTierArchitecture.ThreeTiers, ((InfoNTier)read[ContextDicEntryName.NTierInfoEntry]).NTier);
            // Loading drops the unnamed entry and supplies ApplicationEntry, which was never
            // added, so the loaded context has more than what was written.
            Assert.False(read.ContainsKey("StepIntroConfig"));
            Assert.True(read.ContainsKey(ContextDicEntryName.ApplicationEntry));
        }

        [Fact]
        public void EditorAndReportWithoutRootAreReadBackWithTheEntriesAfterThem()
        {
            ContextDictionary context = new ContextDictionary();
            context.Add(ContextDicEntryName.EditorInfoEntry, new InfoEditor());
            context.Add(ContextDicEntryName.ReportInfoEntry, new InfoReport());
            context.Add(ContextDicEntryName.ReplacingModeEntry, ReplacingMode.NoReplace);
            string strFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".wdx");
            // As the wizard's "save context" writes it.
            StringBuilder sb = new StringBuilder();
            // Indented output with entitized new lines is the shape under test: the editor and
            // report infos carry a null RootNodeInfo, and the entry written after them must still
            // be read.
            using (XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings() { Indent = true, NewLineHandling = NewLineHandling.Entitize }))
                new XmlSerializer(typeof(ContextDictionary)).Serialize(writer, context);
            File.WriteAllText(strFile, sb.ToString());

            ContextDictionary read = ContextDictionary.LoadFromFile(strFile);

            Assert.Null(((InfoEditor)read[ContextDicEntryName.EditorInfoEntry]).RootNodeInfo);
            Assert.Null(((InfoReport)read[ContextDicEntryName.ReportInfoEntry]).RootNodeInfo);
            Assert.Equal(ReplacingMode.NoReplace, read[ContextDicEntryName.ReplacingModeEntry]);
        }

        [Fact]
        public void TranslationsMergeByItem()
        {
            // With true, a key in the second array replaces the same key in the first, new keys
            // are appended after the first array's order, and the empty line is dropped: lblA
            // stays A, lblB becomes Other B, and msg is added.
            string[] arrMerged = ControlTextTranslatorBase.MergeTranslations(new[] { "lblA.Text=A", "lblB.Text=B", "" }, new[] { "lblB.Text=Other B", "msg=one\\ntwo" }, true);
            ControlTextTranslatorBase translator = new ControlTextTranslatorBase(new[] { "lblA.Text=A" });

            Assert.Equal(new[] { "lblA.Text=A", "lblB.Text=Other B", "msg=one\\ntwo" }, arrMerged);
            // With false, the first array's lines win: lblB keeps B although the second array has
            // another value.
            Assert.Equal(new[] { "lblA.Text=A", "lblB.Text=B" }, ControlTextTranslatorBase.MergeTranslations(new[] { "lblA.Text=A", "lblB.Text=B" }, new[] { "lblB.Text=Other B" }, false));
            // The stored text holds a backslash and n, and GetItemText returns it with a real new
            // line.
            Assert.Equal("one\ntwo", new ControlTextTranslatorBase(arrMerged).GetItemText("msg"));
            // Only lblA.Text is defined, so asking for lblA's Tooltip item finds nothing and
            // returns null.
            Assert.Null(translator.GetItemText("lblA", "Tooltip"));
        }
    }
}
