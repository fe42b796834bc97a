using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DalteRia.Toolkit.FldControlUtil;

namespace DalteRia.Toolkit.Window.Ext
{
    /// <summary>
    /// Lets controls and statements written for the source 1 rowsets of a DeltaObject serve its
    /// source 2 copies: the names of a node's rowset and of its fathers' become their source 2
    /// names.
    /// </summary>
    public class DeltaObjectUIUtil
    {
        private readonly DeltaObject m_deltaObj;

        public DeltaObjectUIUtil(DeltaObject deltaObj)
        {
            m_deltaObj = deltaObj;
        }

        /// <summary>The source 2 name of the node's rowset and of each of its fathers', by source 1 name.</summary>
        private Dictionary<string, string> Source2Names(RowsetTreeDefNode nodeSrc1)
        {
            Dictionary<string, string> names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (RowsetTreeDefNode node = nodeSrc1; node != null; node = node.Parent)
                names[node.Name] = m_deltaObj.FindSource2Node(node).Name;
            return names;
        }

        /// <summary>Binds the field controls (and those they hold) that show a field of the node or of its fathers to source 2.</summary>
        public void AttachControlToRowsetDef(Control.ControlCollection controls, RowsetTreeDefNode nodeSrc1)
        {
            Attach(controls, Source2Names(nodeSrc1));
        }

        /// <summary>Shows in the field controls under ctl the lines ReadData made current (a window kept for the next item).</summary>
        public void DisplayControls(Control ctl)
        {
            FldBinding.DisplayFields(ctl);
        }

        private static void Attach(Control.ControlCollection controls, Dictionary<string, string> names)
        {
            string strName;
            foreach (Control ctl in controls)
            {
                IFldControl fldCtl = ctl as IFldControl;
                PropertyInfo pi = ctl.GetType().GetProperty("RowsetName", typeof(string));
                if (fldCtl != null && fldCtl.FieldFullName != null && fldCtl.FieldFullName.RowsetName != null
                    && names.TryGetValue(fldCtl.FieldFullName.RowsetName, out strName))
                    fldCtl.FieldFullName.RowsetName = strName;
                else if (fldCtl == null && pi != null && pi.CanWrite && pi.GetValue(ctl, null) is string
                    && names.TryGetValue((string)pi.GetValue(ctl, null), out strName))
                    pi.SetValue(ctl, strName, null);
                Attach(ctl.Controls, names);
            }
        }

        /// <summary>Points the ":ROWSET." host variables of a statement naming the node or its fathers at the source 2 rowsets.</summary>
        public string ReplaceRowsetNameInSqlCmd(string strSqlCmd, RowsetTreeDefNode nodeLowest)
        {
            foreach (KeyValuePair<string, string> kv in Source2Names(nodeLowest))
                strSqlCmd = Regex.Replace(strSqlCmd, ":" + Regex.Escape(kv.Key) + @"\.", ":" + kv.Value + ".", RegexOptions.IgnoreCase);
            return strSqlCmd;
        }
    }
}
