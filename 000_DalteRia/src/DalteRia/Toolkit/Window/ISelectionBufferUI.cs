namespace DalteRia.Toolkit.Window
{
    /// <summary>The list of items (selection buffer) an editor's items are chosen from.</summary>
    public interface ISelectionBufferUI
    {
        /// <summary>Takes the current item out of the list (it was deleted); bReselect: the next one becomes current.</summary>
        void DeleteItemFromSelectionBuffer(bool bReselect);
    }
}
