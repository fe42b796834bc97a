using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Toolkit.Window;
using sollazo;
using Xunit;

namespace Studio.Tests
{
    /// <summary>The repository editor's own commands and the commands every child editor shares.</summary>
    public class EditorsLevelTests
    {
        /// <summary>The search-and-replace window a command shows (a window of its own beside the editor).</summary>
        private static Form SearchAndReplace(RepEditorSession s, string strCommand)
        {
            s.Command(strCommand);
            return System.Windows.Forms.Application.OpenForms.OfType<frmSearchAndReplace>().SingleOrDefault(f => f.Visible);
        }

        /// <summary>The rows the window finds for a text (the key and the column of each).</summary>
        private static string[] Find(RepEditorSession s, Form f, string strText)
        {
            s.Find<TextBox>(f, "txtFind").Text = strText;
            s.Find<Button>(f, "butFind").PerformClick();
            return s.Find<ListView>(f, "lvResults").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();
        }

        [Fact]
        public void TheUdaEditorsExportDialogHidesTheImportsEmptyOption()
        {
            RepEditorSession.Run(false, s =>
            {
                s.Exec("INSERT INTO USRDEFATTRLST (APPSYSTNAME, SECTFULLPATH, ATTRLSTNAME) VALUES ('$SYSTEM', '$ROOT.', 'COLORS')");
                s.Command("ToolsUDAEditor");
                frmUDAEditor uda = System.Windows.Forms.Application.OpenForms.OfType<frmUDAEditor>().Single();
                s.Find<ListView>(uda, "listView1").Items[0].Selected = true;
                int iShown = 0, iBack = 1;
                s.Answer(dlg =>
                {
                    Control fld = s.Find<Control>(dlg, "fldEMPTYUDA");
                    iBack = dlg.BackColor.ToArgb();
                    iShown = RepEditorSession.ScreenColor(dlg, new System.Drawing.Point(fld.Left + fld.Width / 2, fld.Top + fld.Height / 2)).ToArgb();
                    return false;
                });
                uda.CommandHolder.ExecuteCmd(frmUDAEditor.MANAGE_UDA_EXPORT);
                // the dialog's own colour where the option stands
                Assert.Equal(iBack, iShown);
            });
        }

        [Fact]
        public void FindReplaceAndAdminReplaceWorkOnTheEditorsKindOfComponent()
        {
            RepEditorSession.Run(true, s =>
            {
                s.Exec("INSERT INTO SYSTSYST (APPSYSTNAME, APPSYSTNAMECASE, SYSTLANGUE) VALUES ('OTHER', 'OTHER', 2)");
                s.Exec("INSERT INTO APPSTR (APPSYSTNAME, MODNAME, STRNAME, STRTYPE, LANGUE, SECTFULLPATH, STRDESC, STRNAMECASE) VALUES ('OTHER', 'OTHERMOD', 'OTHERSQL', 1, 2, 'OTHER.', 'SELECT SYSTLANGUE FROM SYSTSYST', 'OtherSql')");
                s.SelectList("LISTVIEWSQL");
                s.SelectItem("GET_SYS_LANG");

                // find: the SQL atoms of the editor's module that hold the text, no replace part
                Form f = SearchAndReplace(s, "miFind");
                Assert.False(s.Find<TextBox>(f, "txtReplace").Visible);
                Assert.Equal(new[] { "SOLLAZO MISAVIA 2 GET_SYS_LANG 1 STRDESC" }, Find(s, f, "systlangue"));

                // replace: in the rows checked
                f = SearchAndReplace(s, "miReplace");
                Find(s, f, "SYSTLANGUE");
                s.Find<ListView>(f, "lvResults").Items[0].Checked = true;
                s.Find<TextBox>(f, "txtReplace").Text = "SYSTLANGUAGE";
                s.Find<Button>(f, "butReplace").PerformClick();
                Assert.Equal("SELECT SYSTLANGUAGE FROM SYSTSYST WHERE APPSYSTNAME=:APPSYSTNAME", s.ReadColumn("SELECT STRDESC FROM APPSTR WHERE STRNAME='GET_SYS_LANG' AND STRTYPE=1"));

                // admin replace: for a version control administrator of a system under version control, in every system
                f.Close();
                Assert.Null(SearchAndReplace(s, "miAdminReplace"));
                s.Exec("INSERT INTO SDPROTRIGHT (USERID, RIGHTID, SYSTEMNAME, SECTFULLPATH, COMPNAME) VALUES ('*', 'IsVCSControlled', 'SOLLAZO', '*', '*')");
                s.Repo.App.SecurityProfiles.Refresh();
                s.SelectList("LISTVIEWMESSAGE");
                s.SelectList("LISTVIEWSQL");
                f = SearchAndReplace(s, "miAdminReplace");
                Assert.Equal(new[] { "OTHER OTHERMOD 2 OTHERSQL 1 STRDESC" }, Find(s, f, "SYSTLANGUE"));
            });
        }

        /// <summary>
        /// The base editor's open-in-new-window command opens nothing (only the column editor has one);
        /// an editor opens its item's section (system, module, ...) in a window of its own from the field's link.
        /// </summary>
        [Fact]
        public void AnEditorsSectionLinkOpensTheSectionInAWindowOfItsOwnWhereAnEditIsSaved()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWFIELD");
                s.SelectItem("ACCESSCAT");
                string strShown = null;
                s.Answer(dlg =>
                {
                    strShown = dlg.GetType().Name + " " + s.Find<DalteRiaField>(dlg, "fldSECTFULLPATH").Text;
                    s.Type(dlg, "fldSECTDESC", "The studio's section");
                    ((frmSingleRepEditor)dlg).CommandHolder.ExecuteCmd("ItemSave");
                    dlg.Close();
                    return true;
                });
                LinkLabel link = s.Find<LinkLabel>(s.Editor, "staLinkSECTFULLPATH");
                typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                Assert.Equal("frmSingleRepEditor $ROOT.", strShown);
                Assert.Equal("The studio's section", s.ReadColumn("SELECT SECTDESC FROM SYSTSECTION WHERE APPSYSTNAME='SOLLAZO' AND SECTFULLPATH='$ROOT.'"));
            });
        }

        /// <summary>A rowset tree's program (module) link opens the program (module) in a window of its own, the kind of the item in its title.</summary>
        [Theory]
        [InlineData("TREEPRG", "APPNAME", "MISAVIA", "ACTION", "Program")]
        [InlineData("TREEMOD", "MODNAME", "TOOLS", "TOOLSTREE", "Module")]
        public void AProgramOrModuleLinkOpensItInAWindowTitledWithItsKind(string strRowset, string strField, string strName, string strTree, string strKind)
        {
            RepEditorSession.Run(false, s =>
            {
                EditorsModuleTests.NewModule(s, "Tools", "2");
                s.Exec("INSERT INTO MODCARD (APPSYSTNAME, MODNAME, CARDNAME, SECTFULLPATH, CARDNAMECASE) VALUES ('SOLLAZO', 'TOOLS', 'TOOLSTREE', '$ROOT.', 'ToolsTree')");
                s.Editor.TreeView.SelectedNode = SectionList(s, strName, "LISTVIEWCARD", strRowset, strField);
                RepEditorSession.Pump();
                s.SelectItem(strTree);
                string strShown = null;
                s.Answer(dlg =>
                {
                    strShown = dlg.GetType().Name + ": " + dlg.Text;
                    dlg.Close();
                    return true;
                });
                LinkLabel link = s.Find<LinkLabel>(s.Editor, "staLinkMODNAME");
                typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                Assert.Equal("frmSingleRepEditor: Studio - " + strKind, strShown);
            });
        }

        /// <summary>
        /// The items of a list whose field holds a text, found by a direct search in a tab of their own;
        /// the tree is taken to another list, then Synchronize (the list's context menu) is run on the tab's item.
        /// </summary>
        private static DevComponents.DotNetBar.TabItem SearchAndSynchronize(RepEditorSession s, string strList, string strTable, string strField, string strText, string strOtherList)
        {
            s.SelectList(strList);
            DevComponents.DotNetBar.TabItem tabSearch = DirectSearch(s, strTable, strField, strText);
            s.SelectItem(strText);

            s.SelectList(strOtherList);
            TabControlSB tabs = s.Find<TabControlSB>(s.Editor, "tabCtrlMultiSB");
            tabs.SelectedTab = tabSearch;
            RepEditorSession.Pump();
            ContextMenu menu = s.Editor.BaseContextMenu;
            typeof(ContextMenu).GetField("src_control", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(menu, s.List);
            menu.MenuItems["ItemSynchronize"].PerformClick();
            RepEditorSession.Pump();
            return tabs.Tabs[0];
        }

        /// <summary>The direct search of the list shown for the items whose field holds a text: its tab of their own.</summary>
        private static DevComponents.DotNetBar.TabItem DirectSearch(RepEditorSession s, string strTable, string strField, string strText)
        {
            s.Answer(dlg =>
            {
                ComboBox cbxField = dlg.Controls[0].Controls.OfType<ComboBox>().Single();
                cbxField.SelectedIndex = cbxField.Items.IndexOf(s.Repo.App.FieldDef(strTable, strField).Prompt);
                dlg.Controls[0].Controls.OfType<TextBox>().Single().Text = strText;
                dlg.AcceptButton.PerformClick();
                return true;
            });
            s.Command("DirectSearch");
            TabControlSB tabs = s.Find<TabControlSB>(s.Editor, "tabCtrlMultiSB");
            Assert.NotSame(tabs.Tabs[0], tabs.SelectedTab);
            return tabs.SelectedTab;
        }

        /// <summary>
        /// Synchronize takes the tree to the list of the searched item (a system's chaining), and the
        /// tree's own tab takes it back.
        /// </summary>
        [Fact]
        public void SynchronizeTakesTheTreeToTheListOfTheSearchedItemAndBack()
        {
            RepEditorSession.Run(true, s =>
            {
                s.Exec("INSERT INTO SYSTMENULIST (APPOWNSYSTNAME, SECTFULLPATH, MENUPROG, APPSYSTNAME, APPSUBSYSTNAME, MENUPOS, ACCESSCAT, MENU_ITEM_TYPE) VALUES ('SOLLAZO', '$ROOT.', 'PRGMAIN', 'SOLLAZO', '$ROOT.', 1, 0, 'P')");
                DevComponents.DotNetBar.TabItem tabTree = SearchAndSynchronize(s, "LISTVIEWCHAINING", "SYSTMENULIST", "MENUPROG", "PRGMAIN", "LISTVIEWSQL");
                Assert.Equal(@"SOLLAZO\Chainings", s.Editor.TreeView.SelectedNode.FullPath);

                s.Find<TabControlSB>(s.Editor, "tabCtrlMultiSB").SelectedTab = tabTree;
                RepEditorSession.Pump();
                Assert.Equal(@"SOLLAZO\$ROOT.\MISAVIA\SQL atoms", s.Editor.TreeView.SelectedNode.FullPath);
            });
        }

        /// <summary>Synchronize on an atom (an SQL atom, a script: its list keys the language too; an action: its list keys its name first) takes the tree to the list of its kind under its program.</summary>
        [Theory]
        [InlineData("LISTVIEWSQL", "APPSTR", "STRNAME", "GET_SYS_LANG", "SQL atoms")]
        [InlineData("LISTVIEWSCRIPT", "APPSTR", "STRNAME", "SCRMAIN", "Scripts")]
        [InlineData("LISTVIEWACTION", "SYSTACTION", "ACTIONNAME", "actOpen", "Actions")]
        public void SynchronizeTakesTheTreeToTheListOfTheSearchedAtomsKindUnderItsProgram(string strList, string strTable, string strField, string strAtom, string strNode)
        {
            RepEditorSession.Run(true, s =>
            {
                s.Exec("INSERT INTO APPSTR (APPSYSTNAME, SECTFULLPATH, MODNAME, LANGUE, STRNAME, STRNAMECASE, STRTYPE, STRDESC) VALUES ('SOLLAZO', '$ROOT.', 'MISAVIA', 2, 'SCRMAIN', 'scrMain', 4, 'x = 1')");
                s.Exec("INSERT INTO SYSTACTION (APPSYSTNAME, MODNAME, ACTIONNAME, SECTFULLPATH) VALUES ('SOLLAZO', 'MISAVIA', 'actOpen', '$ROOT.')");
                SearchAndSynchronize(s, strList, strTable, strField, strAtom, "LISTVIEWMESSAGE");
                Assert.Equal(@"SOLLAZO\$ROOT.\MISAVIA\" + strNode, s.Editor.TreeView.SelectedNode.FullPath);
                Assert.DoesNotContain(s.Dialogs, d => d.StartsWith("MessageBox"));
            });
        }

        /// <summary>
        /// A direct search's tab opened from a module's list reads its search again under the program whose list the
        /// tree moves to: that program's line, not the line of the program chosen before.
        /// </summary>
        [Fact]
        public void ASearchTabReadsItsSearchUnderTheProgramOfTheListTheTreeMovesTo()
        {
            RepEditorSession.Run(true, s =>
            {
                s.Exec("INSERT INTO SYSTAPP (APPSYSTNAME, SECTFULLPATH, APPNAME, APPNAMECASE) VALUES ('SOLLAZO', '$ROOT.', 'OTHERPRG', 'OtherPrg')");
                s.Editor.FormRefresh();
                TreeNode prgList = SectionList(s, "MISAVIA", "LISTVIEWSQL", "TREEPRG", "APPNAME");
                s.Editor.TreeView.SelectedNode = SectionList(s, "MISAVIA", "LISTVIEWSQL", "TREEMOD", "MODNAME");
                RepEditorSession.Pump();
                DirectSearch(s, "APPSTR", "STRNAME", "GET_SYS_LANG");

                s.SelectNode("TREEPRG", "APPNAME", "OTHERPRG");
                s.Editor.TreeView.SelectedNode = prgList;
                RepEditorSession.Pump();
                Assert.True(s.ListShows("GET_SYS_LANG"));
            });
        }

        /// <summary>The report of all items run on a direct search's tab reports the rows of the tab, not those of the whole list.</summary>
        [Fact]
        public void TheReportOfAllItemsOnASearchTabCoversTheTabsRows()
        {
            RepEditorSession.Run(true, s =>
            {
                s.Exec("INSERT INTO APPSTR (APPSYSTNAME, SECTFULLPATH, MODNAME, LANGUE, STRNAME, STRNAMECASE, STRTYPE, STRDESC) VALUES ('SOLLAZO', '$ROOT.', 'MISAVIA', 2, 'OTHERSQL', 'OtherSql', 1, 'SELECT 1')");
                s.SelectList("LISTVIEWSQL");
                DirectSearch(s, "APPSTR", "STRNAME", "GET_SYS_LANG");
                s.Command("ManageReportAll");
                Form preview = System.Windows.Forms.Application.OpenForms.OfType<DalteRia.HtmlReportPreview.frmHtmlReportPreview>().Single();
                string strHtml = s.Find<TextBox>(preview, "txtReport").Text;
                Assert.Contains("GET_SYS_LANG", strHtml);
                Assert.DoesNotContain("OTHERSQL", strHtml);
            });
        }

        /// <summary>The list node of a kind of component under a section (or a module: TREEMOD, MODNAME) of the tree, shown.</summary>
        internal static TreeNode SectionList(RepEditorSession s, string strName, string strListName, string strRowset = "TREESECT", string strField = "SECTFULLPATH")
        {
            TreeNodeRowset section = s.SelectNode(strRowset, strField, strName);
            section.Expand();
            TreeNode list = section.Nodes.Cast<TreeNode>().Single(n => n is SCRepTreeView.RepTreeNodeListView && ((SCRepTreeView.RepTreeNodeListView)n).SelectionBufferRowsetTreeName == strListName);
            list.EnsureVisible();
            return list;
        }

        /// <summary>The list's current item dragged onto a tree node and dropped (Ctrl held: iKeyState 9).</summary>
        private static void Drop(RepEditorSession s, TreeNode target, int iKeyState)
        {
            DataObject data = new DataObject();
            data.SetData("DragListview", s.List);
            target.EnsureVisible();
            System.Drawing.Point pt = s.Editor.TreeView.PointToScreen(new System.Drawing.Point(target.Bounds.X + 5, target.Bounds.Y + target.Bounds.Height / 2));
            DragEventArgs e = new DragEventArgs(data, iKeyState, pt.X, pt.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
            foreach (string strHandler in new[] { "OnDragEnter", "OnDragOver", "OnDragDrop" })
                typeof(SCRepTreeView).GetMethod(strHandler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(s.Editor.TreeView, new object[] { e });
            RepEditorSession.Pump();
        }

        [Fact]
        public void AColumnDraggedToAnotherSectionIsMovedAndWithCtrlToAnotherSystemCopied()
        {
            RepEditorSession.Run(false, s =>
            {
                s.Exec("INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME, FATHERSECT) VALUES ('SOLLAZO', '$ROOT.SALES.', 'SALES', '$ROOT')");
                s.Exec("INSERT INTO SYSTSYST (APPSYSTNAME, APPSYSTNAMECASE, SYSTLANGUE) VALUES ('OTHER', 'OTHER', 2)");
                s.Exec("INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME) VALUES ('OTHER', 'OTHER.', 'OTHER')");
                s.Exec("INSERT INTO SYSTCOL (APPSYSTNAME, COLNAME, SECTFULLPATH, COLNAMECASE, COLTYPE, COLMAXSIZE) VALUES ('SOLLAZO', 'AMOUNT', '$ROOT.', 'Amount', 1, 10)");
                s.Command("ResetFilter");
                TreeNode sales = SectionList(s, "$ROOT.SALES.", "LISTVIEWCOL");
                TreeNode other = SectionList(s, "OTHER.", "LISTVIEWCOL");
                s.Editor.TreeView.SelectedNode = SectionList(s, "$ROOT.", "LISTVIEWCOL");
                RepEditorSession.Pump();
                s.SelectItem("AMOUNT");
                Drop(s, sales, 1);
                // the move is committed: a rollback keeps it
                s.Repo.App.DataConnection.Rollback();
                Assert.Equal("$ROOT.SALES.", s.ReadColumn("SELECT SECTFULLPATH FROM SYSTCOL WHERE APPSYSTNAME='SOLLAZO' AND COLNAME='AMOUNT'"));

                // the move read the tree again: its nodes are found anew
                other = SectionList(s, "OTHER.", "LISTVIEWCOL");
                s.Editor.TreeView.SelectedNode = SectionList(s, "$ROOT.SALES.", "LISTVIEWCOL");
                RepEditorSession.Pump();
                s.SelectItem("AMOUNT");
                Drop(s, other, 9);
                Assert.Equal("OTHER.|Amount|$ROOT.SALES.", s.ReadColumn("SELECT O.SECTFULLPATH || '|' || O.COLNAMECASE || '|' || S.SECTFULLPATH FROM SYSTCOL O, SYSTCOL S WHERE O.APPSYSTNAME='OTHER' AND S.APPSYSTNAME='SOLLAZO' AND O.COLNAME='AMOUNT' AND S.COLNAME='AMOUNT'"));
                Assert.Empty(s.Dialogs);
            });
        }

        /// <summary>An atom dragged onto the list of its kind under a module of another section moves into that module and section.</summary>
        [Fact]
        public void AnAtomDraggedOntoAModuleOfAnotherSectionIsMovedIntoItsSection()
        {
            RepEditorSession.Run(true, s =>
            {
                s.Exec("INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME, FATHERSECT) VALUES ('SOLLAZO', '$ROOT.SALES.', 'SALES', '$ROOT')");
                s.Exec("INSERT INTO SYSTMODULE (APPSYSTNAME, MODNAME, SECTFULLPATH, MODNAMECASE, MODTYPE) VALUES ('SOLLAZO', 'SALESMOD', '$ROOT.SALES.', 'SalesMod', 1)");
                s.Exec("INSERT INTO APPSTR (APPSYSTNAME, MODNAME, STRNAME, STRTYPE, LANGUE, SECTFULLPATH, STRDESC, STRNAMECASE) VALUES ('SOLLAZO', 'MISAVIA', 'MOVEDSQL', 1, 2, '$ROOT.', 'SELECT 1', 'MovedSql')");
                s.Command("ResetFilter");
                TreeNode target = SectionList(s, "SALESMOD", "LISTVIEWSQL", "TREEMOD", "MODNAME");
                s.SelectList("LISTVIEWSQL");
                s.SelectItem("MOVEDSQL");
                Drop(s, target, 1);
                Assert.Equal("$ROOT.SALES.|SALESMOD", s.ReadColumn("SELECT SECTFULLPATH || '|' || MODNAME FROM APPSTR WHERE STRNAME='MOVEDSQL'"));
            });
        }

        /// <summary>The entries of the editor's menu bar and context menu that show no text or a check mark.</summary>
        private static void AddBlankEntries(RepEditorSession s, string strWhere, List<string> lstBlank)
        {
            Func<DevComponents.DotNetBar.BaseItem, IEnumerable<DevComponents.DotNetBar.BaseItem>> barItems = null;
            barItems = i => new[] { i }.Concat(i.SubItems.Cast<DevComponents.DotNetBar.BaseItem>().SelectMany(barItems));
            lstBlank.AddRange(s.Editor.MainBar.Bars.Cast<DevComponents.DotNetBar.Bar>().SelectMany(b => b.Items.Cast<DevComponents.DotNetBar.BaseItem>()).SelectMany(barItems)
                .Where(i => i.Visible && string.IsNullOrEmpty(i.Text) && !(i is DevComponents.DotNetBar.DockContainerItem)).Select(i => strWhere + " " + i.Name));
            Func<Menu, IEnumerable<MenuItem>> menuItems = null;
            menuItems = m => m.MenuItems.Cast<MenuItem>().SelectMany(i => new[] { i }.Concat(menuItems(i)));
            lstBlank.AddRange(menuItems(s.Editor.BaseContextMenu).Where(i => i.Visible && (string.IsNullOrEmpty(i.Text) || i.Checked)).Select(i => strWhere + " [" + i.Text + "]"));
        }

        /// <summary>
        /// No entry of the editor's menus and of the tree's context menu is blank or check-marked, on each kind of
        /// item; the compare dialog's connection and copy buttons show a text.
        /// </summary>
        [Fact]
        public void EveryMenuEntryAndTheCompareDialogsButtonsShowTheirTexts()
        {
            RepEditorSession.Run(true, s =>
            {
                List<string> lstBlank = new List<string>();
                foreach (string[] arrNode in new[] { new[] { "TREESYS", "APPSYSTNAME", "SOLLAZO" }, new[] { "TREESECT", "SECTFULLPATH", "$ROOT." }, new[] { "TREEPRG", "APPNAME", "MISAVIA" }, new[] { "TREEMOD", "MODNAME", "MISAVIA" } })
                {
                    s.SelectNode(arrNode[0], arrNode[1], arrNode[2]);
                    AddBlankEntries(s, arrNode[0], lstBlank);
                }
                foreach (string strList in new[] { "LISTVIEWCOL", "LISTVIEWFIELD", "LISTVIEWGROUP", "LISTVIEWCARD", "LISTVIEWSQL" })
                {
                    s.SelectList(strList);
                    ((ListViewRowset)s.List).SelectedItem = s.List.Items[0];
                    RepEditorSession.Pump();
                    AddBlankEntries(s, strList, lstBlank);
                }
                Assert.Empty(lstBlank);

                s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
                string[] arrTexts = null;
                s.Answer(dlg =>
                {
                    arrTexts = new[] { "btnConnect", "btnOneToTwo", "btnTwoToOne", "cbAutoSelect" }.SelectMany(n => dlg.Controls.Find(n, true)).Select(c => c.Text).ToArray();
                    return false;
                });
                s.Command("miCompareSystem");
                Assert.Equal(new[] { "...", "...", ">", "<", "Auto" }, arrTexts);
            });
        }

        /// <summary>The French words of the forms' designer texts, which their text atoms replace with English ones.</summary>
        private static readonly Regex s_french = new Regex(@"[\u00C0-\u00FF]|\b(de|des|du|la|le|les|un|une|par|sans|avec|ou|en|Valider|Langue|Ajouter|Enlever|Rapports|Aide|Vider|Invalider|Laisser|Casse|Mosaique|Positionnement|Actualiser|Annuler|Composants|Remplacer|Configurer|Recherche|globales|Comparaison)\b|\b[dl]'\w");

        /// <summary>
        /// The texts under root that read French (labels, buttons, check boxes, groups, tabs, tool strip and context menu
        /// items, the form's own context menus included, and their tooltips, list and grid column headers), and the blank
        /// headers over a grid's column of values.
        /// </summary>
        private static void AddFrenchTexts(Control root, Form form, string strWhere, List<string> lstFound)
        {
            Func<Control, IEnumerable<Control>> controls = null;
            controls = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(controls(x)));
            List<ContextMenuStrip> lstMenus = new List<ContextMenuStrip>();
            for (Type t = form.GetType(); t != typeof(Form); t = t.BaseType)
                lstMenus.AddRange(t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.NonPublic).Select(fi => fi.GetValue(form)).OfType<ContextMenuStrip>());
            foreach (Control c in new[] { root }.Concat(controls(root)).Concat(lstMenus))
            {
                List<string> lstTexts = new List<string>();
                if (c is Label || c is ButtonBase || c is GroupBox || c is TabPage)
                    lstTexts.Add(c.Text);
                foreach (ToolStrip strip in new[] { c as ToolStrip, c.ContextMenuStrip }.Where(t => t != null))
                    lstTexts.AddRange(strip.Items.Cast<ToolStripItem>().SelectMany(i => new[] { i.Text, i.ToolTipText }));
                if (c is ListView)
                    lstTexts.AddRange(((ListView)c).Columns.Cast<ColumnHeader>().Select(h => h.Text));
                foreach (DataGridViewColumn col in (c as DataGridView)?.Columns.Cast<DataGridViewColumn>() ?? Enumerable.Empty<DataGridViewColumn>())
                {
                    lstTexts.Add(col.ToolTipText);
                    if (col.Visible && !(col is DataGridViewButtonColumn) && !(col is DataGridViewImageColumn))
                        lstTexts.Add(string.IsNullOrEmpty(col.HeaderText) ? "(blank header)" : col.HeaderText);
                }
                lstFound.AddRange(lstTexts.Where(t => t != null && (t == "(blank header)" || s_french.IsMatch(t))).Select(t => strWhere + " " + c.Name + ": " + t));
            }
        }

        /// <summary>
        /// No editor of an item, of either mode, shows a French designer text or a blank column header where its text atom
        /// gives the English one; nor do the key dialogs, the rowset's SQL commands editor and the compare dialog.
        /// </summary>
        [Fact]
        public void EveryEditorAndItsDialogsShowTheirTextsInEnglish()
        {
            List<string> lstFrench = new List<string>();
            RepEditorSession.Run(true, s =>
            {
                s.Exec("INSERT INTO SYSTMENULIST (APPOWNSYSTNAME, SECTFULLPATH, MENUPROG, APPSYSTNAME, APPSUBSYSTNAME, MENUPOS, ACCESSCAT, MENU_ITEM_TYPE) VALUES ('SOLLAZO', '$ROOT.', 'PRGMAIN', 'SOLLAZO', '$ROOT.', 1, 0, 'P')");
                s.Exec("INSERT INTO APPBLOB (APPSYSTNAME, MODNAME, BLOBNAME, LANGUE, SECTFULLPATH, BLOBNAMECASE, BLOBTYPE) VALUES ('SOLLAZO', 'MISAVIA', 'BLBLOGO', 2, '$ROOT.', 'blbLogo', 1)");
                s.Exec("INSERT INTO SYSTACTION (APPSYSTNAME, MODNAME, ACTIONNAME, SECTFULLPATH) VALUES ('SOLLAZO', 'MISAVIA', 'actOpen', '$ROOT.')");
                s.Exec("INSERT INTO SYSTMITEM (APPSYSTNAME, MODNAME, MITEMNAME, SECTFULLPATH, ACTIONNAME) VALUES ('SOLLAZO', 'MISAVIA', 'miOpen', '$ROOT.', 'actOpen')");
                s.Exec("INSERT INTO APPMACRO (APPSYSTNAME, APPNAME, MACROUNIQUENAME, SECTFULLPATH, MACROTYPE) VALUES ('SOLLAZO', 'MISAVIA', 'macOne', '$ROOT.', 2)");
                s.Exec("INSERT INTO MODGRP (APPSYSTNAME, MODNAME, GRPNAME, SECTFULLPATH, GRPNAMECASE) VALUES ('SOLLAZO', 'MISAVIA', 'FRMONE', '$ROOT.', 'frmOne')");
                s.Exec("INSERT INTO APPSTR (APPSYSTNAME, SECTFULLPATH, MODNAME, LANGUE, STRNAME, STRNAMECASE, STRTYPE, STRDESC) VALUES ('SOLLAZO', '$ROOT.', 'MISAVIA', 2, 'SCRMAIN', 'scrMain', 4, 'x = 1')");
                s.Exec("INSERT INTO APPSTR (APPSYSTNAME, SECTFULLPATH, MODNAME, LANGUE, STRNAME, STRNAMECASE, STRTYPE, STRDESC) VALUES ('SOLLAZO', '$ROOT.', 'MISAVIA', 2, 'MSCRMAIN', 'mscrMain', 5, 'x = 1')");
                s.Command("ResetFilter");
                foreach (string[] arrNode in new[] { new[] { "TREESYS", "APPSYSTNAME", "SOLLAZO" }, new[] { "TREESECT", "SECTFULLPATH", "$ROOT." }, new[] { "TREEPRG", "APPNAME", "MISAVIA" }, new[] { "TREEMOD", "MODNAME", "MISAVIA" } })
                {
                    s.SelectNode(arrNode[0], arrNode[1], arrNode[2]);
                    AddFrenchTexts(s.Editor, s.Child, arrNode[0], lstFrench);
                }
                foreach (string strList in new[] { "LISTVIEWTABLE", "LISTVIEWCOL", "LISTVIEWFIELD", "LISTVIEWGROUP", "LISTVIEWCARD", "LISTVIEWSQL", "LISTVIEWMESSAGE", "LISTVIEWERROR", "LISTVIEWSCRIPT",
                    "LISTVIEWMSCRIPT", "LISTVIEWBLOB", "LISTVIEWACTION", "LISTVIEWMENUITEM", "LISTVIEWCHAINING", "LISTVIEWMACRO", "LISTVIEWFORM" })
                {
                    s.SelectList(strList);
                    AddFrenchTexts(s.Editor, s.Child, strList, lstFrench);
                    s.Answer(f => { AddFrenchTexts(f, f, f.Name, lstFrench); return false; });
                    s.Command("ItemNew");
                }

                // the SQL commands editor of a rowset of a table
                s.SelectList("LISTVIEWGROUP");
                s.Answer(f => { AddFrenchTexts(f, f, f.Name, lstFrench); return false; });
                s.SelectItem("SYSTAPP");
                Button btnSqlCmds = s.Find<Button>(s.Editor, "btnSqlCmds");
                ((TabControl)btnSqlCmds.Parent.Parent).SelectedTab = (TabPage)btnSqlCmds.Parent;
                btnSqlCmds.PerformClick();
                RepEditorSession.Pump();

                s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
                s.Answer(f => { AddFrenchTexts(f, f, f.Name, lstFrench); return false; });
                s.Command("miCompareSystem");
                Assert.Equal(new[] { "frmSqlCmdsEditor", "frmDeltaParameters" }, s.Dialogs.Skip(s.Dialogs.Count - 2).Select(d => d.Split(':')[0]));
            });
            // the HTML files, in the data mode
            RepEditorSession.Run(false, s =>
            {
                s.Exec("INSERT INTO MODHTMLFILE (APPSYSTNAME, MODNAME, HTMLFILENAMEUC, SECTFULLPATH, HTMLFILENAME, HTMLOPT) VALUES ('SOLLAZO', 'MISAVIA', 'page.htm', '$ROOT.', 'page.htm', 0)");
                s.SelectList("LISTVIEWHTMLFILE");
                AddFrenchTexts(s.Editor, s.Child, "LISTVIEWHTMLFILE", lstFrench);
            });
            Assert.True(lstFrench.Count == 0, string.Join("\n", lstFrench));
        }

        /// <summary>The combos of the fields shown that offer no choice (but a text typed in none), or show none for the value their field holds.</summary>
        private static void AddBlankCombos(Control root, string strWhere, List<string> lstBlank)
        {
            Func<Control, IEnumerable<Control>> controls = null;
            controls = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(controls(x)));
            foreach (DalteRiaField fld in controls(root).OfType<DalteRiaField>().Where(f => f.FieldDef != null && f.FieldDef.IsVisible && f.Controls.Count == 1 && f.Controls[0] is ComboBox))
            {
                ComboBox cbx = (ComboBox)fld.Controls[0];
                string strValue = fld.FieldDef.Value ?? "";
                if ((cbx.Items.Count == 0 && (strValue != "" || cbx.DropDownStyle == ComboBoxStyle.DropDownList)) || (strValue != "" && cbx.SelectedIndex < 0))
                    lstBlank.Add(strWhere + " " + fld.Name);
            }
        }

        /// <summary>
        /// Every combo of the program, column, field, blob and chaining editors, of the key dialogs of columns, fields
        /// and rowsets and of the field generator shows the value its field holds and offers its choices.
        /// </summary>
        [Fact]
        public void EveryComboOfTheEditorsAndTheirDialogsShowsItsValueAndOffersItsChoices()
        {
            RepEditorSession.Run(true, s =>
            {
                s.Exec("INSERT INTO SYSTMENULIST (APPOWNSYSTNAME, SECTFULLPATH, MENUPROG, APPSYSTNAME, APPSUBSYSTNAME, MENUPOS, ACCESSCAT, MENU_ITEM_TYPE) VALUES ('SOLLAZO', '$ROOT.', 'PRGMAIN', 'SOLLAZO', '$ROOT.', 1, 0, 'P')");
                s.Exec("INSERT INTO APPBLOB (APPSYSTNAME, MODNAME, BLOBNAME, LANGUE, SECTFULLPATH, BLOBNAMECASE, BLOBTYPE) VALUES ('SOLLAZO', 'MISAVIA', 'BLBLOGO', 2, '$ROOT.', 'blbLogo', 1)");
                List<string> lstBlank = new List<string>();
                s.SelectNode("TREEPRG", "APPNAME", "MISAVIA");
                AddBlankCombos(s.Editor, "TREEPRG", lstBlank);
                foreach (string strList in new[] { "LISTVIEWCOL", "LISTVIEWFIELD", "LISTVIEWGROUP", "LISTVIEWBLOB", "LISTVIEWCHAINING" })
                {
                    s.SelectList(strList);
                    AddBlankCombos(s.Editor, strList, lstBlank);
                    if (strList == "LISTVIEWFIELD")
                    {
                        s.Answer(f => { AddBlankCombos(f, f.Name, lstBlank); return false; });
                        s.Command("miGenerateField");
                    }
                    s.Answer(f => { AddBlankCombos(f, f.Name, lstBlank); return false; });
                    s.Command("ItemNew");
                }
                Assert.Equal(new[] { "frmRepEditorChildColumnPK", "frmFieldGenerator", "frmRepEditorChildFieldPK", "frmRepEditorChildRowsetPK", "frmRepEditorChildBlobPK", "frmRepEditorChildChainPK" },
                    s.Dialogs.Select(d => d.Split(':')[0]));
                Assert.Empty(lstBlank);
            });
        }

        /// <summary>
        /// A copy-from dialog and the compare dialog read their titles (a copy-from dialog's own text atom, the compare dialog's
        /// line in its text atom), not the names of their classes.
        /// </summary>
        [Fact]
        public void TheCopyFromAndCompareDialogsReadTheirTitles()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectList("LISTVIEWGROUP");
                s.SelectItem("ADDMODULE");
                s.Command("miCopyFrom");
                Assert.Equal("Copy a rowset", s.Child.CopyFromForm.Text);
                s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
                s.Command("miCompareSystem");
                Assert.Equal("frmDeltaParameters: Compare", s.Dialogs.Single());
            });
        }

        [Fact]
        public void AboutTellsTheSystemProgramUserAndConnection()
        {
            RepEditorSession.Run(false, s =>
            {
                string strInfo = null;
                s.Answer(dlg =>
                {
                    strInfo = s.Find<Label>(dlg, "lblInfo").Text;
                    return false;
                });
                s.Command("HelpAbout");
                Assert.Equal("frmAbout: " + s.Repo.App.GetAtomText("txtAbout", AtomType.Message), s.Dialogs.Single());
                Assert.EndsWith("SOLLAZO / MISAVIA\n$SUPERUSER @ " + s.Repo.App.ConnectionName, strInfo);
            });
        }
    }
}
