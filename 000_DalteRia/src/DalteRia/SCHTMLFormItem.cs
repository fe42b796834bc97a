using System.Collections;

namespace DalteRia
{
    /// <summary>A form of an HTML file with its named controls (SCHTMLCtlItem).</summary>
    public class SCHTMLFormItem
    {
        public string m_strFormName;
        public ArrayList m_arrCtlItem = new ArrayList();
    }
}
