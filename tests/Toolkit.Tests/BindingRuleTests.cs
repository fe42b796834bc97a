/*
 * Checks the toolkit rules the studio's windows rest on, against a Repository that is logged in.
 * Field controls are given only a table and field name through FldFullName, and show and write the
 * current line of a menu item tree that NewTwoItemTree makes. Answers pass the application's
 * FldAfterValidAns and FldOnError events. A handler's AllowUpdate turns bound controls read only.
 * CmdHolder ties command states to their triggers and handlers. ControlTextTranslator sets texts
 * from an atom's lines, and UIConfigurationHelper keeps a window's place and size in a file. Show
 * places the controls on a form that is shown, and FldBindingAccess reaches the toolkit's internal
 * DisplayFields to display the fields again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Tests;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>The rules the field controls, commands, translation and layout rest on.</summary>
    public class BindingRuleTests
    {
        /// <summary>A repository with a menu item tree of two lines (miA, miB); miB is current.</summary>
        private static RowsetTree NewTwoItemTree(DalteRia.Application app)
        {
            RowsetTree tree = app.RowsetTreeDefs["SYSTMENUITEM"].RowsetTrees.Create();
            Rowset rs = tree.RootRowset;
            foreach (string strName in new[] { "miA", "miB" })
            {
                // The values are set with no line number after each AddBlankLine, so they fill the
                // line just added. MITEMPOS is "1" on both lines.
                rs.AddBlankLine();
                rs.Fields["APPSYSTNAME"].Value = "SOLLAZO";
                rs.Fields["MODNAME"].Value = "MISAVIA";
                rs.Fields["MITEMNAME"].Value = strName;
                rs.Fields["MITEMPOS"].Value = "1";
            }
            return tree;
        }

        private static Form Show(params Control[] controls)
        {
            // Controls are stacked from the top, 30 pixels apart.
            Form form = new Form();
            int y = 0;
            foreach (Control ctl in controls)
            {
                ctl.Top = y;
                y += 30;
                form.Controls.Add(ctl);
            }
            form.Show();
            // DoEvents runs the messages the showing posted before the caller checks the controls.
            System.Windows.Forms.Application.DoEvents();
            return form;
        }

        [Fact]
        public void FieldControlsShowTheCurrentLineAndFollowItsChanges()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                RowsetTree tree = NewTwoItemTree(repo.App);
                Rowset rs = tree.RootRowset;
                FldTextBox txt = new FldTextBox { FieldFullName = new FldFullName("SYSTMENUITEM", "MITEMNAME") };
                // The label bound to the same field shows the field's Prompt, not its value.
                FldLabel lbl = new FldLabel { FieldFullName = new FldFullName("SYSTMENUITEM", "MITEMNAME") };
                using (Form form = Show(txt, lbl))
                {
                    Assert.Equal("miB", txt.Text);
                    Assert.Equal(txt.FieldDef.Prompt, lbl.Text);

                    // a value set by code shows at once
                    rs.Fields["MITEMNAME"].Value = "miC";
                    Assert.Equal("miC", txt.Text);

                    // another current line shows once the fields are displayed again
                    rs.SelectLine(0, true, true);
                    FldBindingAccess.DisplayFields(form);
                    Assert.Equal("miA", txt.Text);
                }
            }
        }

        [Fact]
        public void AnAnswerIsCheckedBeforeItStaysInTheField()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                DalteRia.Application app = repo.App;
                RowsetTree tree = NewTwoItemTree(app);
                Rowset rs = tree.RootRowset;
                FldTextBox txtName = new FldTextBox { FieldFullName = new FldFullName("SYSTMENUITEM", "MITEMNAME") };
                FldTextBox txtPos = new FldTextBox { FieldFullName = new FldFullName("SYSTMENUITEM", "MITEMPOS") };
                string strError = null;
                int iAfterValid = 0;
                // Counts its calls and makes the answer "bad" fatal.
                FldAfterValidAnsEventHandler refuseBad = (s, e) =>
                {
                    iAfterValid++;
                    if (e.FieldDef.Value == "bad")
                        e.EventState = EventState.EventStateFatal;
                };
                FldOnErrorEventHandler onError = (s, e) => strError = e.ErrorText;
                app.FldAfterValidAns += refuseBad;
                app.FldOnError += onError;
                using (Form form = Show(txtName, txtPos))
                {
                    // an answer is written when the control is left (validated)
                    txtName.Text = "miD";
                    Assert.Equal("miB", rs.Fields["MITEMNAME"].Value);
                    // Validating the form writes the answer to the current line.
                    Assert.True(form.ValidateChildren());
                    Assert.Equal("miD", rs.Fields["MITEMNAME"].Value);
                    Assert.Equal(1, iAfterValid);

                    // FldAfterValidAns refuses it: the old value stays and FldOnError tells why
                    txtName.Text = "bad";
                    // The fatal state makes validation fail, the field keeps miD, and FldOnError
                    // gets a text.
                    Assert.False(form.ValidateChildren());
                    Assert.Equal("miD", rs.Fields["MITEMNAME"].Value);
                    Assert.NotNull(strError);

                    // a text the field's type cannot hold is refused
                    txtName.Text = "miD";
                    strError = null;
                    // "x1" cannot be read as a number, so the field keeps "1".
                    txtPos.Text = "x1";
                    Assert.False(form.ValidateChildren());
                    Assert.Equal("1", rs.Fields["MITEMPOS"].Value);
                    Assert.NotNull(strError);
                    txtPos.Text = "12";
                    Assert.True(form.ValidateChildren());
                    // After a good answer, the value is read as an integer on the current line:
                    // 12.
                    Assert.Equal(12, rs.Fields["MITEMPOS"].GetValueAsInt(rs.CurrentLine));
                }
                // The handlers are detached from the application before the repository is
                // disposed.
                app.FldAfterValidAns -= refuseBad;
                app.FldOnError -= onError;
            }
        }

        [Fact]
        public void ANodeNotUpdatableMakesItsBoundControlsReadOnly()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                DalteRia.Application app = repo.App;
                RowsetTree tree = NewTwoItemTree(app);
                // The handler is built over the tree's definition and given the tree before
                // AllowUpdate is set.
                RowsetTreeDefHandlerBase handler = new RowsetTreeDefHandlerBase(tree.RowsetTreeDef, false, false);
                handler.RowsetTree = tree;
                FieldDef fd = app.FieldDef("SYSTMENUITEM", "MITEMPOS");
                Assert.True(fd.IsSelectable);

                // NOT_ALLOWED makes the field not selectable and the handler's effective update
                // false at once.
                handler.AllowUpdate = sdAllow.NOT_ALLOWED;
                Assert.False(fd.IsSelectable);
                Assert.False(handler.EffectiveAllowUpdate);
                // BindReadOnly has the control follow whether its field can be updated.
                FldTextBox txt = new FldTextBox { FieldFullName = new FldFullName("SYSTMENUITEM", "MITEMPOS"), BindReadOnly = true };
                using (Form form = Show(txt))
                {
                    Assert.True(txt.ReadOnly);
                    handler.AllowUpdate = sdAllow.ALLOW_TRUE;
                    // The field turns selectable at once, but the control's ReadOnly changes only
                    // when the fields are displayed again.
                    Assert.True(fd.IsSelectable);
                    FldBindingAccess.DisplayFields(form);
                    Assert.False(txt.ReadOnly);
                }
            }
        }

        [Fact]
        public void CommandStatesShowOnTheirTriggersAndGateTheHandlers()
        {
            CmdHolder holder = new CmdHolder();
            int iRuns = 0;
            MenuItem menuItem = new MenuItem("Save");
            Button button = new Button();
            holder.AddCmd("Save", () => iRuns++);
            // The menu item and the button both trigger Save.
            holder.AddTrigger(null, "Save", menuItem, button);
            holder.AddCmd("Close", () => { });

            // A click on a trigger runs the command's handler.
            menuItem.PerformClick();
            Assert.Equal(1, iRuns);

            // Disabled shows on both triggers, and ExecuteCmd by name then runs nothing.
            holder.SetCmdState("Save", CmdHolder.CmdStateE.CMD_DISABLED);
            Assert.False(menuItem.Enabled);
            Assert.False(button.Enabled);
            holder.ExecuteCmd("Save");
            Assert.Equal(1, iRuns);

            // clicked: the state the program editor gives the commands it enables (no check mark)
            holder.SetCmdState("Save", CmdHolder.CmdStateE.CS_CLICKED);
            Assert.True(menuItem.Enabled && !menuItem.Checked);
            // ExecuteCmd given the trigger runs the handler.
            holder.ExecuteCmd(menuItem);
            Assert.Equal(2, iRuns);

            holder.SetCmdState("Save", CmdHolder.CmdStateE.CMD_HIDDEN);
            Assert.False(menuItem.Visible);

            // a forced state stands over the states set until it is cleared
            holder.SetCmdState("Save", CmdHolder.CmdStateE.CMD_ENABLED);
            // The snapshot is taken while Save is enabled and visible.
            CmdHolder.CmdStateE[] snapshot = holder.GetStateSnapshot();
            // With true, the state is forced, so the SetCmdState after it neither enables the
            // trigger nor lets the handler run.
            holder.SetAllCmdState(CmdHolder.CmdStateE.CMD_DISABLED, true);
            holder.SetCmdState("Save", CmdHolder.CmdStateE.CMD_ENABLED);
            Assert.False(menuItem.Enabled);
            holder.ExecuteCmd("Save");
            Assert.Equal(2, iRuns);
            // Once the forced state is cleared, the state set under it, enabled, shows.
            holder.ClearAllCmdForcedState();
            Assert.True(menuItem.Enabled);

            // With false, the state is only set, so the snapshot can bring back the earlier one.
            holder.SetAllCmdState(CmdHolder.CmdStateE.CMD_DISABLED, false);
            Assert.False(menuItem.Enabled);
            holder.RestoreStateSnapshot(snapshot);
            Assert.True(menuItem.Enabled && menuItem.Visible);

            // Once the command is removed, a click on its old trigger runs nothing.
            holder.RemoveCmd("Save");
            menuItem.PerformClick();
            Assert.Equal(2, iRuns);
        }

        private sealed class TranslatedForm : Form
        {
            public readonly Button butOk = new Button { Name = "butOk", Text = "OK" };
            public readonly Label lblName = new Label { Name = "lblName", Text = "lblName" };
            public readonly ToolStrip toolStrip = new ToolStrip { Name = "toolStrip" };
            public readonly ToolStripButton tsbSave = new ToolStripButton { Name = "tsbSave", Text = "tsbSave" };
            /// <summary>
            /// miFile and toolTip are only fields, in no control collection; the test below shows
            /// the translator still reaches them.
            /// </summary>
            public readonly MenuItem miFile = new MenuItem("miFile");
            public readonly ToolTip toolTip = new ToolTip();

            public TranslatedForm()
            {
                Name = "frmTranslated";
                toolStrip.Items.Add(tsbSave);
                Controls.AddRange(new Control[] { butOk, lblName, toolStrip });
            }
        }

        [Fact]
        public void ControlTextsAreTranslatedFromTheWindowsAtom()
        {
            using (Repository repo = new Repository())
            {
                Connection cnx = repo.App.Connections.Open(repo.ConnectionName);
                // The atom's text holds one "name.Property=text" line per item, with the window
                // itself named frmTranslated.
                Assert.Equal(0, cnx.Execute("INSERT INTO APPSTR (APPSYSTNAME, MODNAME, STRNAME, STRTYPE, LANGUE, SECTFULLPATH, STRDESC, STRNAMECASE) VALUES "
                    + "('SOLLAZO', 'MISAVIA', 'txtfrmTranslated', 3, 2, '$ROOT.', 'frmTranslated.Text=Translated window\nbutOk.Text=Accept\nlblName.Text=Name:\nlblName.Tooltip=The name of the item\ntsbSave.Text=Save\nmiFile.Text=&File', 'TXTFRMTRANSLATED')"));
                Assert.Equal(0, cnx.Commit());
                cnx.Close();
                // The row is inserted and committed on a connection opened for it, closed before
                // Login.
                Assert.Equal(0, repo.Login());

                using (TranslatedForm form = new TranslatedForm())
                {
                    ControlTextTranslator translator = new ControlTextTranslator(repo.App, "txtfrmTranslated");
                    translator.TranslateControl(form);
                    Assert.Equal("Translated window", form.Text);
                    Assert.Equal("Accept", form.butOk.Text);
                    Assert.Equal("Name:", form.lblName.Text);
                    Assert.Equal("The name of the item", form.toolTip.GetToolTip(form.lblName));
                    Assert.Equal("Save", form.tsbSave.Text);
                    // The ampersand of the translated text is kept.
                    Assert.Equal("&File", form.miFile.Text);

                    // an item the window's atom does not name keeps its text
                    ControlTextTranslator none = new ControlTextTranslator(repo.App, "txtNoSuchAtom");
                    form.butOk.Text = "OK";
                    none.TranslateControl(form);
                    Assert.Equal("OK", form.butOk.Text);
                }
            }
        }

        [Fact]
        public void TheFrameworksWindowsTakeTheirTitlesFromTheShippedSystem()
        {
            using (Repository repo = new Repository())
            {
                Assert.Equal(0, repo.Login());
                DalteRia.Application app = repo.App;
                // a title atom that is missing shows its name
                using (Form form = new DalteRia.Toolkit.Window.Ext.frmTracePanel(app))
                    Assert.NotEqual("txtTracePanel", form.Text);
                using (Form form = new DalteRia.About.frmAbout(app))
                    Assert.NotEqual("txtAbout", form.Text);
                using (Form form = new DalteRia.HtmlReportPreview.frmHtmlReportPreview(app, "<html/>"))
                    Assert.NotEqual("txtReportPreview", form.Text);

                // the ignored errors' window of the integrity check takes its title from the lines of its atom, as the check's translator reads them
                ControlTextTranslator translator = new sollazo.StudioControlTextTranslator(app, new[] { "frmRepIntegrityCheck", "frmAddRemoveError" }, new sollazo.HierarchyTranslator(false));
                RowsetDef errors = app.RowsetDefs["IntegrityErrList"];
                using (frmAddRemoveError form = new frmAddRemoveError(app, translator, errors.Rowsets.Create(), errors.Rowsets.Create(), null))
                    Assert.Equal(translator.GetItemText("frmAddRemoveError", "Text"), form.Text);
                Assert.False(string.IsNullOrEmpty(translator.GetItemText("frmAddRemoveError", "Text")));
            }
        }

        [Fact]
        public void AWindowGetsBackThePlaceAndSizeItWasClosedWith()
        {
            // A file name that is unique to this run, in the temporary folder.
            string strFile = Path.Combine(Path.GetTempPath(), "layout" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                UIConfigurationHelper helper = new UIConfigurationHelper(strFile);
                using (frmSerializabledForm form = new frmSerializabledForm { Name = "frmLayout", StartPosition = FormStartPosition.Manual })
                {
                    form.ConfigHelper = helper;
                    form.Location = new System.Drawing.Point(40, 50);
                    form.Size = new System.Drawing.Size(320, 240);
                    // The form's place and size go into the helper under the form's Name, and
                    // SaveToFile then writes the helper's contents to the file.
                    form.SaveConfiguration();
                }
                helper.SaveToFile();

                UIConfigurationHelper reread = new UIConfigurationHelper(strFile);
                using (frmSerializabledForm form = new frmSerializabledForm { Name = "frmLayout", StartPosition = FormStartPosition.Manual })
                {
                    // Assigning the helper applies what was saved under frmLayout.
                    form.ConfigHelper = reread;
                    Assert.Equal(new System.Drawing.Point(40, 50), form.Location);
                    Assert.Equal(new System.Drawing.Size(320, 240), form.Size);
                }
                using (frmSerializabledForm other = new frmSerializabledForm { Name = "frmOther", Size = new System.Drawing.Size(200, 100) })
                {
                    other.ConfigHelper = reread;
                    // A window name with nothing saved keeps its own size.
                    Assert.Equal(new System.Drawing.Size(200, 100), other.Size);
                }
            }
            finally
            {
                // The file is deleted even when an assertion fails.
                File.Delete(strFile);
            }
        }
    }
}

namespace Toolkit.Tests
{
    /// <summary>The toolkit's internal display of the field controls under a control (what an editor does when its current line moves).</summary>
    internal static class FldBindingAccess
    {
        public static void DisplayFields(Control ctl)
        {
            // FldBinding is internal, so it is reached through the assembly of FldTextBox. The
            // true argument makes a missing type throw.
            Type t = typeof(FldTextBox).Assembly.GetType("DalteRia.Toolkit.FldControlUtil.FldBinding", true);
            // DisplayFields is static, so it is invoked with no target.
            t.GetMethod("DisplayFields", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { ctl });
        }
    }
}
