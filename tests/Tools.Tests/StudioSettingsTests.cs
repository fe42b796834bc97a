/*
 * Opens Studio settings from the Tools menu through EditorToolsMenuTests.RunFromMenu and checks
 * what the dialog keeps. One test covers the data connection chosen for a repository; the other
 * covers the save mode, advanced mode and selection buffer choices across two sessions. Each
 * callback returns false until the settings form is open, and true once it has acted on it.
 */
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Tests;
using sollazo;
using Xunit;

namespace Tools.Tests
{
    public class StudioSettingsTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TheDataConnectionChosenInTheStudioSettingsIsKeptForTheRepository(bool bRepository)
        {
            using (Repository rep = new Repository())
            using (Repository data = new Repository(false))
            {
                try
                {
                    EditorToolsMenuTests.RunFromMenu(rep, new[] { "Tools", "Studio settings" }, (forms, editor) =>
                    {
                        frmSettings settings = forms.OfType<frmSettings>().FirstOrDefault();
                        if (settings == null)
                            return false;
                        DalteRiaField fld = ToolUi.Find<DalteRiaField>(settings, "fldDATACONNECTION");
                        // The choice is looked up by connection name in the field's choice list:
                        // either the repository's own connection or that of a second repository
                        // created with new Repository(false).
                        fld.SelectedIndex = fld.FieldDef.ChoiceList.FindValue((bRepository ? rep : data).ConnectionName);
                        ToolUi.Find<Button>(settings, "butOK").PerformClick();
                        return true;
                    });
                    // kept under the repository connection's name as the studio spells it (its arguments are upper-cased);
                    // the repository's own connection, listed in another case, is kept as none (the name itself is read back)
                    Assert.Equal(bRepository ? rep.ConnectionName.ToUpperInvariant() : data.ConnectionName,
                        frmSettings.Settings.GetDataConnection(rep.ConnectionName.ToUpperInvariant()), !bRepository);
                }
                finally
                {
                    // Runs even when the assert fails, clearing the value kept under the
                    // upper-cased repository name so it does not stay in frmSettings.Settings for
                    // later tests.
                    frmSettings.Settings.SetDataConnection(rep.ConnectionName.ToUpperInvariant(), "");
                }
            }
        }

        [Fact]
        public void TheStudioSettingsChosenAreKeptForTheNextSession()
        {
            EditorToolsMenuTests.WithOwnUserData(() =>
            {
                using (Repository rep = new Repository())
                {
                    string strShown = null;
                    // The first session chooses the settings (windows saved on demand only), the second shows them.
                    for (int i = 0; i < 2; i++)
                        EditorToolsMenuTests.RunFromMenu(rep, new[] { "Tools", "Studio settings" }, (forms, editor) =>
                        {
                            frmSettings settings = forms.OfType<frmSettings>().FirstOrDefault();
                            if (settings == null)
                                return false;
                            ComboBox modes = ToolUi.Find<ComboBox>(settings, "cbxModes");
                            RadioButton advanced = ToolUi.Find<RadioButton>(settings, "rbAdvModeYes"), buffer = ToolUi.Find<RadioButton>(settings, "rbSBNo");
                            // Captured on both passes; the second pass overwrites it, so the
                            // assert sees what the first pass saved.
                            strShown = string.Join(" ", modes.SelectedIndex, advanced.Checked, buffer.Checked);
                            // The enum value is cast to int to index the combo, which ties the
                            // enum's order to the combo's items.
                            modes.SelectedIndex = (int)DalteRia.Toolkit.Window.Ext.frmBaseMain.ConfigSaveModeE.Manual;
                            advanced.Checked = buffer.Checked = true;
                            ToolUi.Find<Button>(settings, "butOK").PerformClick();
                            return true;
                        });
                    // The expected 1 is (int)Manual as set by the first pass, and both radio
                    // buttons read back checked.
                    Assert.Equal("1 True True", strShown);
                }
            });
        }
    }
}
