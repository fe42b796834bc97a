namespace DalteRia
{
    /// <summary>A named control (input, select, textarea, button) of an HTML form.</summary>
    public class SCHTMLCtlItem
    {
        public string m_strCtlName;
    }
}
