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
                    frmSettings.Settings.SetDataConnection(rep.ConnectionName.ToUpperInvariant(), "");
                }
            }
        }
    }
}
