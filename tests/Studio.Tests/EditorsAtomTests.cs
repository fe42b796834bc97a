using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Tests;
using DalteRia.Toolkit.Window;
using sollazo;
using Xunit;

namespace Studio.Tests
{
    /// <summary>
    /// The studio's repository editor on a repository made from the shipped files, as a user
    /// reaches it: the main window opens it (Tools › Repository editor), a component list of the
    /// program is chosen in the tree, and the factory's child editor opens on the list's item.
    /// Dialogs are answered from the window loop's idle time.
    /// </summary>
    internal sealed class RepEditorSession : IDisposable
    {
        public readonly Repository Repo = new Repository();
        public frmMain Main;
        public frmMultiRepEditor Editor;
        public readonly List<string> Dialogs = new List<string>();
        private readonly List<Func<Form, bool>> m_lstAnswers = new List<Func<Form, bool>>();
        private readonly Dictionary<Form, Func<Form, bool>> m_dicAnswered = new Dictionary<Form, Func<Form, bool>>();
        private DateTime m_dtAnswered;
        private int m_iAnswering;

        /// <summary>Runs body on a window thread with the repository editor open (SQL design mode: bSqld).</summary>
        public static void Run(bool bSqld, Action<RepEditorSession> body)
        {
            Exception error = null;
            RepEditorSession session = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (session = new RepEditorSession())
                    {
                        EventHandler idle = (s, e) => session.AnswerDialogs();
                        System.Windows.Forms.Application.Idle += idle;
                        // a busy loop may not come idle: the dialogs are looked at twice a second too
                        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 };
                        timer.Tick += idle;
                        timer.Start();
                        try
                        {
                            session.Open(bSqld);
                            body(session);
                        }
                        catch (Exception ex)
                        {
                            // an abort (the timeout below) is thrown again past here: its stack, where the thread hung, is kept now
                            error = ex is ThreadAbortException ? new Exception(ex.ToString()) : ex;
                        }
                        finally
                        {
                            System.Windows.Forms.Application.Idle -= idle;
                            timer.Dispose();
                            foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
                                f.Dispose();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // a repository not made (or not released) fails the test too, not the thread alone
                    error = error ?? ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(120)))
            {
                // the hung thread is stopped where it waits: its stack (the error) and the dialogs seen tell where
                thread.Abort();
                thread.Join(TimeSpan.FromSeconds(10));
                throw new Exception("the editor did not end; dialogs seen: " + string.Join(" | ", session?.Dialogs ?? new List<string>()), error);
            }
            // the windows' fonts and images are released now, not by the finalizer while the next test draws
            // (libgdiplus' text layout is not safe from two threads: the test host aborted on a corrupt heap)
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (error != null)
                throw new Exception("repository editor", error);
        }

        private void Open(bool bSqld)
        {
            Assert.Equal(0, Repo.Login());
            DalteRia.Application app = Repo.App;
            // the studio's application is the current one (Main makes it with Application.Create)
            typeof(DalteRia.Application).GetField("s_current", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, app);
            app.DataConnection.SetOption("SS_TransMode", "All");
            app.TypedInstance.RegisterAll(true);
            bool bRep = false, bSec = false, bUda = false;
            Main = new frmMain(app, bSqld, ref bRep, ref bSec, ref bUda, false, false);
            Main.Show();
            Main.CreateEditor(frmMain.EditorTypeE.RepEdit);
            Pump();
            Editor = System.Windows.Forms.Application.OpenForms.OfType<frmMultiRepEditor>().Single();
        }

        public void Dispose()
        {
            Repo.Dispose();
        }

        public static void Pump()
        {
            for (int i = 0; i < 10; i++)
                System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>The next modal dialog is given to answer (its text is kept in Dialogs).</summary>
        public void Answer(Func<Form, bool> answer)
        {
            m_lstAnswers.Add(answer);
        }

        /// <summary>
        /// Answers the dialog shown last, once (an answer may show further dialogs). A dialog still
        /// on top seconds after its answer, not closing, did not take it (not ready yet): it is given again.
        /// </summary>
        private void AnswerDialogs()
        {
            Form f = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
            if (f == null)
                return;
            Func<Form, bool> answer;
            if (m_dicAnswered.TryGetValue(f, out answer))
            {
                if (m_iAnswering > 0 || f.DialogResult != DialogResult.None || DateTime.Now - m_dtAnswered < TimeSpan.FromSeconds(5))
                    return;
            }
            else
            {
                Dialogs.Add(f.GetType().Name + ": " + MessageOf(f));
                answer = m_lstAnswers.FirstOrDefault();
                if (answer != null)
                    m_lstAnswers.RemoveAt(0);
                m_dicAnswered[f] = answer;
            }
            // an answer that runs is not given again (the dialogs it shows are answered)
            m_iAnswering++;
            try
            {
                if (answer == null || !answer(f))
                    f.Close();
            }
            finally
            {
                m_iAnswering--;
                m_dtAnswered = DateTime.Now;
            }
        }

        /// <summary>
        /// The next file dialog gets the file's full path as its name and is confirmed (Save or Open):
        /// Mono's dialog form keeps its dialog (owner), whose fields are the name box and the button.
        /// The dialog opens in the tests' folder, not in the folder it remembers: in a folder of pictures Mono
        /// makes their thumbnails on a thread that holds a lock while it waits for the window thread, and
        /// the button, pressed before they are done, waits for that lock (reproduced: the editor hangs as on the CI).
        /// </summary>
        public void AnswerFile(string strFile)
        {
            typeof(FileDialog).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue", BindingFlags.Public | BindingFlags.Static)
                .Invoke(null, new object[] { "FileDialog", "LastFolder", AppDomain.CurrentDomain.BaseDirectory });
            Answer(f =>
            {
                object dialog = Field(f, typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic), "owner");
                ((ComboBox)Field(dialog, typeof(FileDialog), "fileNameComboBox")).Text = strFile;
                ((Button)Field(dialog, typeof(FileDialog), "openSaveButton")).PerformClick();
                return true;
            });
        }

        private static object Field(object o, Type type, string strName)
        {
            return type.GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>The text a message box shows (Mono keeps it in the box's own field).</summary>
        public static string MessageOf(Form box)
        {
            FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? box.Text : (string)field.GetValue(box);
        }

        /// <summary>Chooses the list of a kind of component (LISTVIEWSQL, ...) under the program (or, for the chaining, the system) in the tree.</summary>
        public void SelectList(string strListName)
        {
            TreeNode node = FindList(Editor.TreeView.Nodes, strListName);
            Assert.True(node != null, strListName);
            Editor.TreeView.SelectedNode = node;
            Pump();
        }

        private static TreeNode FindList(TreeNodeCollection nodes, string strListName)
        {
            foreach (TreeNode node in nodes)
            {
                SCRepTreeView.RepTreeNodeListView list = node as SCRepTreeView.RepTreeNodeListView;
                if (list != null && list.SelectionBufferRowsetTreeName == strListName && (!(node.Parent is TreeNodeRowset) || ((TreeNodeRowset)node.Parent).Rowset.RowsetDef.Name != "TREEMOD"))
                    return node;
                if (node is TreeNodeBase)
                    ((TreeNodeBase)node).ReadChildren();
                TreeNode found = FindList(node.Nodes, strListName);
                if (found != null)
                    return found;
            }
            return null;
        }

        public ListView List
        {
            get { return Editor.SCTreeViewSBEditor.ListviewSB; }
        }

        /// <summary>Chooses the item of the list whose columns show that text.</summary>
        public void SelectItem(string strText)
        {
            ListViewItem item = List.Items.Cast<ListViewItem>().First(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == strText));
            ((ListViewRowset)List).SelectedItem = item;
            Pump();
        }

        public bool ListShows(string strText)
        {
            return List.Items.Cast<ListViewItem>().Any(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == strText));
        }

        public frmRepEditorChild Child
        {
            get { return Editor.CurrentEditor; }
        }

        /// <summary>The colour the screen shows at a point of a window (what is drawn there, as a user sees it).</summary>
        public static System.Drawing.Color ScreenColor(Control ctl, System.Drawing.Point pt)
        {
            Pump();
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(1, 1))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
                    g.CopyFromScreen(ctl.PointToScreen(pt), System.Drawing.Point.Empty, new System.Drawing.Size(1, 1));
                return bmp.GetPixel(0, 0);
            }
        }

        public T Find<T>(Control root, string strName) where T : Control
        {
            Control[] found = root.Controls.Find(strName, true);
            Assert.True(found.Length == 1, strName);
            return (T)found[0];
        }

        /// <summary>Types a value in a field control of the editor as a user does (the control gives it to its field when left).</summary>
        public void Type(Control root, string strName, string strValue)
        {
            DalteRiaField fld = Find<DalteRiaField>(root, strName);
            fld.Text = strValue;
            ((ContainerControl)(root.FindForm() ?? root)).ValidateChildren();
            Pump();
        }

        public void Command(string strName)
        {
            Editor.CommandHolder.ExecuteCmd(strName);
            Pump();
        }

        /// <summary>New item: the key dialog (seen first by look) gets the name in its field strKeyField and is confirmed.</summary>
        public void New(string strKeyField, string strName, Action<Form> look = null)
        {
            Answer(f =>
            {
                if (look != null)
                    look(f);
                Type(f, strKeyField, strName);
                Find<Button>(f, "butOk").PerformClick();
                return true;
            });
            Command("ItemNew");
        }

        /// <summary>Runs a statement on the repository and commits it (the data a test starts from).</summary>
        public void Exec(string strSql)
        {
            SqlCursor cur;
            Assert.Equal(0, Repo.App.DataConnection.Execute(strSql, out cur));
            if (cur != null)
                cur.Close();
            Repo.App.DataConnection.Commit();
        }

        /// <summary>The next message box is answered Yes.</summary>
        public void AnswerYes()
        {
            Answer(box => { box.DialogResult = DialogResult.Yes; return true; });
        }

        /// <summary>Picks a value in a field's list as a user does.</summary>
        public void Choose(Control root, string strName, string strValue)
        {
            DalteRiaField fld = Find<DalteRiaField>(root, strName);
            int iIndex = fld.FieldDef.ChoiceList.FindValue(strValue);
            Assert.True(iIndex >= 0, strValue);
            fld.SelectedIndex = iIndex;
            Pump();
        }

        /// <summary>Copy from: the editor's copy-from dialog takes an item of another module (or program) and copies it.</summary>
        public void CopyFrom(string strModuleField, string strModule, string strItemField, string strItem)
        {
            Command("miCopyFrom");
            Form f = Child.CopyFromForm;
            Choose(f, strModuleField, strModule);
            Choose(f, strItemField, strItem);
            Find<Button>(f, "butCopy").PerformClick();
            Pump();
        }

        public string ReadColumn(string strSql)
        {
            SqlCursor cur;
            Assert.Equal(0, Repo.App.DataConnection.Execute(strSql, out cur));
            try
            {
                return cur.Fetch() == 0 ? cur.GetColumnValue(0) : null;
            }
            finally
            {
                cur.Close();
            }
        }
    }

    /// <summary>The SQL atom, message, script and metascript editors (APPSTR rows).</summary>
    public class EditorsAtomTests
    {
        [Fact]
        public void SqlAtomOpensShowsItsTextAndAnEditIsSaved()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectList("LISTVIEWSQL");
                s.SelectItem("GET_SYS_LANG");
                frmRepEditorChildSqlCommand child = Assert.IsType<frmRepEditorChildSqlCommand>(s.Child);
                Assert.Equal("SELECT SYSTLANGUE FROM SYSTSYST WHERE APPSYSTNAME=:APPSYSTNAME", s.Find<DalteRiaField>(s.Editor, "fldSTRDESC").Text);

                s.Type(s.Editor, "fldSTRDESC", "SELECT SYSTLANGUE FROM SYSTSYST WHERE APPSYSTNAME=:APPSYSTNAME ORDER BY 1");
                s.Command("ItemSave");
                Assert.False(child.IsDirtyB());
                Assert.Equal("SELECT SYSTLANGUE FROM SYSTSYST WHERE APPSYSTNAME=:APPSYSTNAME ORDER BY 1",
                    s.ReadColumn("SELECT STRDESC FROM APPSTR WHERE STRNAME='GET_SYS_LANG' AND STRTYPE=1"));
            });
        }

        [Fact]
        public void ANewSqlAtomIsNamedInItsKeyDialogAndSaved()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectList("LISTVIEWSQL");
                s.New("fldSTRNAMECASE", "NewSqlOne");
                Rowset rsRoot = s.Child.RowsetTree.RootRowset;
                // the key dialog's context: the system, section and module of the tree
                Assert.Equal(new[] { "SOLLAZO", "$ROOT.", "MISAVIA", "NEWSQLONE", "NewSqlOne" },
                    new[] { "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "STRNAME", "STRNAMECASE" }.Select(f => rsRoot.Fields[f].Value).ToArray());

                s.Type(s.Editor, "fldSTRDESC", "SELECT 1");
                s.Command("ItemSave");
                Assert.Equal("SELECT 1", s.ReadColumn("SELECT STRDESC FROM APPSTR WHERE STRNAME='NEWSQLONE' AND STRTYPE=1"));
                Assert.True(s.ListShows("NewSqlOne"));
            });
        }

        [Fact]
        public void TheKeyDialogRefusesANameTheModuleHolds()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectList("LISTVIEWSQL");
                s.New("fldSTRNAMECASE", "NewSqlOne");
                s.Command("ItemSave");

                string strRefusal = null;
                s.Answer(f =>
                {
                    s.Type(f, "fldSTRNAMECASE", "newsqlone");
                    s.Answer(box => { strRefusal = RepEditorSession.MessageOf(box); return false; });
                    s.Find<Button>(f, "butOk").PerformClick();
                    RepEditorSession.Pump();
                    Assert.True(f.Visible);
                    return false;
                });
                s.Command("ItemNew");
                Assert.Equal(s.Repo.App.GetAtomText("$RAD", AtomType.ErrorMessage), strRefusal);
                Assert.Equal("1", s.ReadColumn("SELECT COUNT(*) FROM APPSTR WHERE STRNAME='NEWSQLONE'"));
            });
        }

        [Fact]
        public void ANewScriptAndMetascriptAreSaved()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectList("LISTVIEWSCRIPT");
                s.New("fldSTRNAMECASE", "NewScr");
                Assert.IsType<frmRepEditorChildScript>(s.Child);
                s.Command("ItemSave");
                Assert.Equal("4", s.ReadColumn("SELECT STRTYPE FROM APPSTR WHERE STRNAME='NEWSCR'"));

                s.SelectList("LISTVIEWMSCRIPT");
                s.New("fldSTRNAMECASE", "NewMScr");
                Assert.IsType<frmRepEditorChildMScript>(s.Child);
                s.Command("ItemSave");
                Assert.True(s.ListShows("NewMScr"));
            });
        }

        [Theory]
        [InlineData("LISTVIEWSQL", 1)]
        [InlineData("LISTVIEWMESSAGE", 3)]
        [InlineData("LISTVIEWSCRIPT", 4)]
        [InlineData("LISTVIEWMSCRIPT", 5)]
        public void AnAtomOfAnotherModuleIsCopiedFrom(string strList, int iType)
        {
            RepEditorSession.Run(true, s =>
            {
                s.Exec("INSERT INTO SYSTMODULE (APPSYSTNAME, MODNAME, SECTFULLPATH, MODNAMECASE, MODTYPE) VALUES ('SOLLAZO', 'OTHERMOD', '$ROOT.', 'OtherMod', 1)");
                s.Exec("INSERT INTO APPSTR (APPSYSTNAME, MODNAME, STRNAME, STRTYPE, LANGUE, SECTFULLPATH, STRDESC, STRNAMECASE) VALUES ('SOLLAZO', 'OTHERMOD', 'OTHERATOM', " + iType + ", 2, '$ROOT.', 'Other text', 'OtherAtom')");
                s.SelectList(strList);
                if (s.List.Items.Count == 0)
                    s.New("fldSTRNAMECASE", "Mine");
                s.CopyFrom("fldMODNAME", "OTHERMOD", "fldSTRNAMECHOICE", "OTHERATOM");
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("Other text", s.ReadColumn("SELECT STRDESC FROM APPSTR WHERE MODNAME='MISAVIA' AND STRNAME='OTHERATOM' AND STRNAMECASE='OtherAtom' AND STRTYPE=" + iType));
                Assert.True(s.ListShows("OtherAtom"));
            });
        }

        [Theory]
        [InlineData("LISTVIEWSQL", "GET_SYS_LANG", 1)]
        [InlineData("LISTVIEWMESSAGE", "$ANSRE", 3)]
        [InlineData("LISTVIEWSCRIPT", "NewScr", 4)]
        [InlineData("LISTVIEWMSCRIPT", "NewMScr", 5)]
        public void AnAtomDeletedUnderVersionControlIsUndeleted(string strList, string strItem, int iType)
        {
            RepEditorSession.Run(true, s =>
            {
                s.Exec("INSERT INTO SDPROTRIGHT (USERID, RIGHTID, SYSTEMNAME, SECTFULLPATH, COMPNAME) VALUES ('*', 'IsVCSControlled', 'SOLLAZO', '*', '*')");
                s.Repo.App.SecurityProfiles.Refresh();
                Assert.True(s.Main.VCS.CheckOut("SOLLAZO", "$ROOT.", "MISAVIA"));
                string strModCode = "SELECT MODCODE FROM APPSTR WHERE STRNAME='" + strItem.ToUpper() + "' AND STRTYPE=" + iType;
                s.SelectList(strList);
                if (s.List.Items.Count == 0)
                {
                    s.New("fldSTRNAMECASE", strItem);
                    s.Command("ItemSave");
                }
                s.SelectItem(strItem);
                s.AnswerYes();
                s.Command("ItemDel");
                // under version control the row stays, marked deleted; the list read again shows it read-only
                Assert.Equal("2", s.ReadColumn(strModCode));
                s.SelectList("LISTVIEWACTION");
                s.SelectList(strList);
                s.SelectItem(strItem);
                Assert.True(((VCSUtil.IVCSSupport)s.Child.RowsetTree).IsVCSDeleted);
                s.Command("miVCSUndelete");
                s.Command("ItemSave");
                Assert.Equal("1", s.ReadColumn(strModCode));
            });
        }

        [Fact]
        public void AMessagesLanguageDeletedUnderVersionControlIsUndeleted()
        {
            RepEditorSession.Run(true, s =>
            {
                s.Exec("INSERT INTO SDPROTRIGHT (USERID, RIGHTID, SYSTEMNAME, SECTFULLPATH, COMPNAME) VALUES ('*', 'IsVCSControlled', 'SOLLAZO', '*', '*')");
                s.Repo.App.SecurityProfiles.Refresh();
                Assert.True(s.Main.VCS.CheckOut("SOLLAZO", "$ROOT.", "MISAVIA"));
                // the French text of the message deleted under version control
                s.Exec("INSERT INTO APPSTR (APPSYSTNAME, SECTFULLPATH, MODNAME, LANGUE, STRNAME, STRNAMECASE, STRTYPE, STRDESC, MODCODE) VALUES ('SOLLAZO', '$ROOT.', 'MISAVIA', 1, '$ANSRE', '$ANSRE', 3, 'Une valeur est requise.', 2)");
                s.SelectList("LISTVIEWMESSAGE");
                s.Choose(s.Editor, "fldLANGLIST", "1");
                DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbLanguage = s.Find<DalteRia.Framework.Window.RowsetTreeDefNodeToolbar>(s.Editor, "nodeAPPSTRLANG");
                tbLanguage.Items[tbLanguage.Items.IndexOfKey("butDelete") + 1].PerformClick();
                RepEditorSession.Pump();
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("1,Une valeur est requise.", s.ReadColumn("SELECT MODCODE||','||STRDESC FROM APPSTR WHERE STRNAME='$ANSRE' AND LANGUE=1"));
            });
        }

        [Theory]
        [InlineData("LISTVIEWSQL", "ChoiceSystemList", null, "txtIntegritySqlCmdUsedByFields", "$ROOT. - ADDMODULE - APPSYSTNAME",
            "SELECT COUNT(*) FROM APPSTR WHERE STRNAME='CHOICESYSTEMLIST'")]
        [InlineData("LISTVIEWMESSAGE", "LANGUAGES", "UPDATE SYSTQUESTTXT SET ANSCHOICE='@LANGUAGES' WHERE QUNAME='LANGUE'", "txtIntegrityMessageUsedByFields", "$ROOT. - LANGUE - 2",
            "SELECT COUNT(*) FROM APPSTR WHERE STRNAME='LANGUAGES'")]
        [InlineData("LISTVIEWMESSAGE", "Version", "UPDATE SYSTQUESTTXT SET ANSCHOICE='@Version' WHERE QUNAME='LANGUE'", "txtIntegrityMessageUsedByFields", "$ROOT. - LANGUE - 2",
            "SELECT COUNT(*) FROM APPSTR WHERE STRNAME='Version'")]
        public void AnAtomStillInUseIsNotDeleted(string strList, string strItem, string strUse, string strMessage, string strUser, string strCount)
        {
            RepEditorSession.Run(true, s => DeleteIsRefused(s, strList, strItem, strUse, strMessage, strUser, strCount));
        }

        /// <summary>
        /// The delete command on an item still in use: the user confirms, the integrity check lists
        /// the users with its message and the user answers no (an informing check has OK alone);
        /// the item stays.
        /// </summary>
        internal static void DeleteIsRefused(RepEditorSession s, string strList, string strItem, string strUse, string strMessage, string strUser, string strCount)
        {
            if (strUse != null)
                foreach (string strSql in strUse.Split(';'))
                    s.Exec(strSql);
            s.SelectList(strList);
            s.SelectItem(strItem);
            string strShown = null;
            List<string> users = new List<string>();
            s.AnswerYes();
            s.Answer(f =>
            {
                strShown = s.Find<Label>(f, "lblIntegMessage").Text;
                users.AddRange(s.Find<Panel>(f, "pnlMain").Controls.OfType<ListBox>().SelectMany(l => l.Items.Cast<string>()));
                Control[] no = f.Controls.Find("butCancel", true);
                ((Button)(no.Length > 0 ? no[0] : s.Find<Button>(f, "btnOK"))).PerformClick();
                return true;
            });
            s.Command("ItemDel");
            Assert.Equal(HierarchyTranslator.ReplaceTagByDescription(s.Repo.App.GetAtomText(strMessage, AtomType.Message), frmMain.UseOldHierarchy), strShown);
            Assert.Contains(strUser, users);
            Assert.Equal("1", s.ReadColumn(strCount));
            Assert.True(s.ListShows(strItem));
        }

        [Theory]
        [InlineData("LISTVIEWMESSAGE", 3)]
        [InlineData("LISTVIEWERROR", 2)]
        public void ANewMessageIsSavedInTheSystemsLanguage(string strList, int iType)
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectList(strList);
                s.New("fldSTRNAMECASE", "msgHello");
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("$ROOT.,msgHello,2", s.ReadColumn("SELECT SECTFULLPATH||','||STRNAMECASE||','||LANGUE FROM APPSTR WHERE STRNAME='MSGHELLO' AND STRTYPE=" + iType));
                Assert.True(s.ListShows("msgHello"));
            });
        }

        [Fact]
        public void TheContextMenuHoldsTheEntriesOfTheEditorShownOnly()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectList("LISTVIEWSQL");
                int iCount = s.Editor.BaseContextMenu.MenuItems.Count;
                s.SelectList("LISTVIEWMESSAGE");
                s.SelectList("LISTVIEWSCRIPT");
                s.SelectList("LISTVIEWSQL");
                Assert.Equal(iCount, s.Editor.BaseContextMenu.MenuItems.Count);
                Assert.Single(s.Editor.BaseContextMenu.MenuItems.Cast<MenuItem>(), i => i.Name == "miCopyFrom");
            });
        }

        [Theory]
        [InlineData("LISTVIEWMESSAGE", 3, "$ANSRE", "ADD_COL_TO_TABLE", "Add a column to the table")]
        [InlineData("LISTVIEWERROR", 2, "$RAD", "Ask_CreateChainMenu_Prg", "Create the program's entry in the chaining menu?")]
        public void MessageOpensOnItsLanguageTextAndAnEditIsSaved(string strList, int iType, string strFirst, string strOther, string strOtherText)
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectList(strList);
                // the list opens on its first message (or error); another one of the list opens on its own text
                frmRepEditorChildMessage child = Assert.IsType<frmRepEditorChildMessage>(s.Child);
                Assert.Equal(s.ReadColumn("SELECT STRDESC FROM APPSTR WHERE STRNAME='" + strFirst + "' AND STRTYPE=" + iType), s.Find<DalteRiaField>(s.Editor, "fldSTRDESC").Text);
                s.SelectItem(strOther);
                Assert.Equal(strOtherText, s.Find<DalteRiaField>(s.Editor, "fldSTRDESC").Text);
                s.SelectItem(strFirst);
                s.Type(s.Editor, "fldSTRDESC", "A value is required!");
                s.Command("ItemSave");
                Assert.False(child.IsDirtyB());
                Assert.Equal("A value is required!", s.ReadColumn("SELECT STRDESC FROM APPSTR WHERE STRNAME='" + strFirst + "' AND LANGUE=2"));
            });
        }
    }
}
