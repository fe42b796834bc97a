/*
 * Tests the UDA editor started alone with /UDAEDITOR, over a repository given one list COLORS and
 * one attribute by direct inserts. It checks the list pane and the fields shown for the selected
 * list. Type, shared with UdaListTests, sets a field's text and then validates the form.
 */
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Tests;
using sollazo;
using Xunit;

namespace Tools.Tests
{
    public class UdaEditorTests
    {
        internal static void Type(Form form, string strField, string strValue)
        {
            ToolUi.Find<DalteRiaField>(form, strField).Text = strValue;
            // ValidateChildren validates every child control of the form, not only the field just
            // set.
            form.ValidateChildren();
        }


        [Fact]
        public void TheUdaEditorStartedAloneShowsTheListsAndTheAttributesOfTheSelectedOne()
        {
            using (Repository rep = new Repository())
            {
                // The rows go in through a connection that is closed before the studio starts.
                Connection cnx = rep.App.Connections.Open(rep.ConnectionName);
                // The list COLORS and its section row (the section $ROOT. uses it), which the list does not show.
                foreach (string strSystem in new[] { "$SYSTEM", "SOLLAZO" })
                    DeltaTests.Exec(cnx, "INSERT INTO USRDEFATTRLST (APPSYSTNAME, SECTFULLPATH, ATTRLSTNAME, ATTRLSTSDESC) VALUES (:S, :P, :L, :D)",
                        ":S", strSystem, ":P", "$ROOT.", ":L", "COLORS", ":D", "The colours");
                // a text attribute of the fields, in an edit box
                DeltaTests.Exec(cnx, "INSERT INTO USRDEFATTR (APPSYSTNAME, SECTFULLPATH, ATTRLSTNAME, ATTRNAME, ATTRPROMPT, ATTRCAT, ATTRTYPE, ATTRCTLTYPE) VALUES (:S, :P, :L, :A, :T, 1, 8, 10)",
                    ":S", "$SYSTEM", ":P", "$ROOT.", ":L", "COLORS", ":A", "BACKCOLOR", ":T", "Back colour");
                cnx.Close();
                int iStep = 0;
                string[] arrLists = null;
                string strDesc = null, strAttribute = null, strPrompt = null, strCombos = null;
                ToolUi.RunStudio(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/UDAEDITOR" }, forms =>
                {
                    frmUDAEditor editor = forms.OfType<frmUDAEditor>().FirstOrDefault();
                    Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                        throw new System.InvalidOperationException(box.Text + ": " + ToolUi.MessageOf(box));
                    if (editor != null && iStep == 0)
                    {
                        // The lists of the repository; the first one is selected.
                        iStep = 1;
                        ListView list = ToolUi.Find<ListView>(editor, "listView1");
                        // Each list row is reduced to the texts of its first three subitems,
                        // joined by commas.
                        arrLists = list.Items.Cast<ListViewItem>().Select(i => string.Join(",", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).Take(3))).ToArray();
                        // Selecting the first item leaves its details for the next call to read at
                        // iStep 1.
                        list.Items[0].Selected = true;
                    }
                    else if (editor != null && iStep == 1)
                    {
                        // Reads the list description, the attribute name and prompt, and, for each
                        // of the three combo fields (the field itself or its single ComboBox
                        // child), its text and the count of its items.
                        iStep = 2;
                        strDesc = ToolUi.Find<DalteRiaField>(editor, "fldATTRLSTSDESC").Text;
                        strAttribute = ToolUi.Find<DalteRiaField>(editor, "fldATTRNAME").Text;
                        strPrompt = ToolUi.Find<DalteRiaField>(editor, "fldATTRPROMPT").Text;
                        // the category, type and control type lists: the saved choice and the count of choices offered
                        strCombos = string.Join(",", new[] { "fldATTRCAT", "fldATTRTYPE", "fldCTLTYPE" }.Select(n => editor.Controls.Find(n, true).Single())
                            .Select(c => c.Text + ":" + (c as ComboBox ?? c.Controls.OfType<ComboBox>().Single()).Items.Count));
                        editor.Close();
                    }
                    else if (iStep == 2)
                        foreach (Form f in forms)
                            f.Close();
                });
                Assert.Equal(2, iStep);
                // A single row: the list pane shows the name, system and section path of the
                // $SYSTEM row.
                Assert.Equal(new[] { "COLORS,$SYSTEM,$ROOT." }, arrLists);
                Assert.Equal("The colours", strDesc);
                Assert.Equal("BACKCOLOR", strAttribute);
                Assert.Equal("Back colour", strPrompt);
                // Besides the saved texts, the expected item counts are 6, 35 and 10.
                Assert.Equal("Field:6,Text:35,Edit text:10", strCombos);
            }
        }
    }
}
