using System.Windows.Forms;
using DalteRia.Toolkit;

namespace DalteRia.Framework.Window
{
    /// <summary>A selection buffer filter whose values the user gives in a dialog.</summary>
    public interface ISBFilterUI : ISBFilter
    {
        /// <summary>Asks the user for the filter's values; true when they were given.</summary>
        bool ShowFilterDialog(IWin32Window owner);

        /// <summary>Clears the filter's values.</summary>
        void Reset();
    }
}
