using System.Windows.Forms;
using DalteRia.Toolkit.Window;

namespace DalteRia.Framework.Window
{
    /// <summary>The window that holds a selection buffer and shows the child editor of its current item.</summary>
    public interface ITopSBEditor
    {
        Application Application { get; }

        /// <summary>The panel the child editors show in.</summary>
        Panel ChildPanel { get; }

        ControlTextTranslator ControlTextTranslator { get; }

        /// <summary>Creates the child editors (SetEditorFactoryV).</summary>
        ISBChildEditorFactory EditorFactory { get; }

        UIConfigurationHelper ConfigHelper { get; }

        /// <summary>The kind of child editor for the items of a rowset definition.</summary>
        int GetEditorTypeFromRowsetDefNameI(string strRowsetDefName);

        /// <summary>Gives a new item the key of the context the selection buffer lists.</summary>
        void SetPrimaryKey(Rowset rs);
    }
}
