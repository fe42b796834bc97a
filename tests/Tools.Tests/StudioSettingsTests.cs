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
        [Fact]
        public void TheDataConnectionChosenInTheStudioSettingsIsKeptForTheRepository()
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
                        fld.SelectedIndex = fld.FieldDef.ChoiceList.FindValue(data.ConnectionName);
                        ToolUi.Find<Button>(settings, "butOK").PerformClick();
                        return true;
                    });
                    // kept under the repository connection's name as the studio spells it (its arguments are upper-cased)
                    Assert.Equal(data.ConnectionName, frmSettings.Settings.GetDataConnection(rep.ConnectionName.ToUpperInvariant()), true);
                }
                finally
                {
                    frmSettings.Settings.SetDataConnection(rep.ConnectionName.ToUpperInvariant(), "");
                }
            }
        }
    }
}
