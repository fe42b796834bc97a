namespace DalteRia.Toolkit.UI
{
    /// <summary>
    /// Sets the texts and tooltips of a window and of the controls it holds.
    /// </summary>
    public interface IControlTextTranslator
    {
        void TranslateControl(object obj);
    }
}
