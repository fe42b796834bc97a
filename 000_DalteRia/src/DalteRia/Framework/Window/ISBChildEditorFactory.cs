namespace DalteRia.Framework.Window
{
    /// <summary>Creates the child editor of a kind of item, for the items of a selection buffer.</summary>
    public interface ISBChildEditorFactory
    {
        frmSBChildEditor CreateEditor(Rowset rsSelectionBuffer, int iEditorType);
    }
}
