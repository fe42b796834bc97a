using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// The configuration file of a program's windows (XML, one element per window under the
    /// root): a registered window reads its state from its element when registered and writes it
    /// back when it closes; the file is written when the attached window closes (or SaveToFile).
    /// </summary>
    public class UIConfigurationHelper
    {
        private const string ROOT = "Configuration";
        private readonly string m_strFilePath;
        private readonly XmlDocument m_doc = new XmlDocument();
        private Form m_attachedForm;

        public UIConfigurationHelper(string strFilePath)
        {
            m_strFilePath = strFilePath;
            try
            {
                if (File.Exists(strFilePath))
                    m_doc.Load(strFilePath);
            }
            catch (XmlException)
            {
                m_doc.RemoveAll();
            }
            if (m_doc.DocumentElement == null)
                m_doc.AppendChild(m_doc.CreateElement(ROOT));
        }

        public XmlDocument XmlDocument
        {
            get { return m_doc; }
        }

        /// <summary>The window whose closing writes the file.</summary>
        public Form AttachedForm
        {
            get { return m_attachedForm; }
            set
            {
                if (m_attachedForm != null)
                    m_attachedForm.FormClosed -= OnAttachedFormClosed;
                m_attachedForm = value;
                if (m_attachedForm != null)
                    m_attachedForm.FormClosed += OnAttachedFormClosed;
            }
        }

        private void OnAttachedFormClosed(object sender, FormClosedEventArgs e)
        {
            SaveToFile();
        }

        /// <summary>Gives a window its saved state now, and keeps the state it has when it closes.</summary>
        public void RegisterForm(Control ctl)
        {
            IUIConfiguration config = ctl as IUIConfiguration;
            if (config == null)
                return;
            XmlNode node = FindNode(null, NodeName(ctl));
            config.LoadState(this, node);
            Form frm = ctl as Form;
            if (frm != null)
                frm.FormClosing += delegate { config.SaveState(this, FindNode(null, NodeName(ctl))); };
        }

        private static string NodeName(Control ctl)
        {
            return string.IsNullOrEmpty(ctl.Name) ? ctl.GetType().Name : ctl.Name;
        }

        public void SaveToFile()
        {
            string strDir = Path.GetDirectoryName(m_strFilePath);
            if (!string.IsNullOrEmpty(strDir))
                Directory.CreateDirectory(strDir);
            m_doc.Save(m_strFilePath);
        }

        #region Nodes
        /// <summary>The child element of that name (of the root when nodeParent is null), created when missing.</summary>
        public XmlNode FindNode(XmlNode nodeParent, string strName)
        {
            XmlNode parent = nodeParent ?? m_doc.DocumentElement;
            XmlNode node = parent.SelectSingleNode(strName);
            if (node == null)
                node = parent.AppendChild(m_doc.CreateElement(strName));
            return node;
        }

        /// <summary>The child element of that name whose attribute has that value; created when missing and bCreate, else null.</summary>
        public XmlNode FindNodeUsingAttribute(XmlNode nodeParent, string strName, string strAttrName, string strAttrValue, bool bCreate)
        {
            XmlNode parent = nodeParent ?? m_doc.DocumentElement;
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node.Name == strName && GetNodeAttribute(node, strAttrName) == strAttrValue)
                    return node;
            }
            if (!bCreate)
                return null;
            XmlNode created = parent.AppendChild(m_doc.CreateElement(strName));
            SetNodeAttribute(created, strAttrName, strAttrValue);
            return created;
        }

        /// <summary>The attribute's value, or null when the node or the attribute is missing.</summary>
        public string GetNodeAttribute(XmlNode node, string strName)
        {
            XmlAttribute attr = node == null || node.Attributes == null ? null : node.Attributes[strName];
            return attr == null ? null : attr.Value;
        }

        public int GetNodeAttribute(XmlNode node, string strName, int iDefault)
        {
            int i;
            return int.TryParse(GetNodeAttribute(node, strName), NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : iDefault;
        }

        public void SetNodeAttribute(XmlNode node, string strName, string strValue)
        {
            if (node == null)
                return;
            XmlAttribute attr = node.Attributes[strName] ?? node.Attributes.Append(m_doc.CreateAttribute(strName));
            attr.Value = strValue ?? string.Empty;
        }

        public void SetNodeAttribute(XmlNode node, string strName, int iValue)
        {
            SetNodeAttribute(node, strName, iValue.ToString(CultureInfo.InvariantCulture));
        }
        #endregion

        #region Windows and controls
        /// <summary>Puts the window back maximized or normal as it was saved.</summary>
        public void LoadFormWindowState(Form frm, XmlNode node)
        {
            string strState = GetNodeAttribute(node, "WindowState");
            FormWindowState eState;
            if (strState != null && Enum.TryParse(strState, out eState) && eState != FormWindowState.Minimized)
                frm.WindowState = eState;
        }

        /// <summary>Puts the window at its saved place and size (when they fit on a screen); they come back in ptPos and szSize.</summary>
        public void LoadFormPosState(Form frm, XmlNode node, out Point ptPos, out Size szSize)
        {
            ptPos = new Point(GetNodeAttribute(node, "X", frm.Left), GetNodeAttribute(node, "Y", frm.Top));
            szSize = new Size(GetNodeAttribute(node, "Width", frm.Width), GetNodeAttribute(node, "Height", frm.Height));
            if (frm.WindowState != FormWindowState.Normal || Screen.FromPoint(ptPos).WorkingArea.Contains(ptPos) == false)
                return;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = ptPos;
            frm.Size = szSize;
        }

        public void SaveFormPosState(Form frm, XmlNode node, Point ptPos, Size szSize)
        {
            SetNodeAttribute(node, "WindowState", frm.WindowState.ToString());
            if (frm.WindowState == FormWindowState.Normal)
            {
                SetNodeAttribute(node, "X", ptPos.X);
                SetNodeAttribute(node, "Y", ptPos.Y);
                SetNodeAttribute(node, "Width", szSize.Width);
                SetNodeAttribute(node, "Height", szSize.Height);
            }
        }

        /// <summary>
        /// Gives a control (and the controls it holds) its saved state: a splitter's position, a
        /// list's column widths, or the state a configurable control keeps itself.
        /// </summary>
        public void LoadControlState(XmlNode node, Control ctl)
        {
            ControlState(node, ctl, true);
        }

        public void SaveControlState(XmlNode node, Control ctl)
        {
            ControlState(node, ctl, false);
        }

        private void ControlState(XmlNode node, Control ctl, bool bLoad)
        {
            if (string.IsNullOrEmpty(ctl.Name))
                return;
            XmlNode nodeCtl = FindNode(node, ctl.Name);
            if (ctl is IUIConfiguration)
            {
                if (bLoad)
                    ((IUIConfiguration)ctl).LoadState(this, nodeCtl);
                else
                    ((IUIConfiguration)ctl).SaveState(this, nodeCtl);
            }
            else if (ctl is SplitContainer)
            {
                SplitContainer split = (SplitContainer)ctl;
                if (bLoad)
                    split.SplitterDistance = Math.Max(split.Panel1MinSize, GetNodeAttribute(nodeCtl, "Splitter", split.SplitterDistance));
                else
                    SetNodeAttribute(nodeCtl, "Splitter", split.SplitterDistance);
            }
            else if (ctl is ListView)
            {
                foreach (ColumnHeader col in ((ListView)ctl).Columns)
                {
                    if (bLoad)
                        col.Width = GetNodeAttribute(nodeCtl, "Col" + col.Index, col.Width);
                    else
                        SetNodeAttribute(nodeCtl, "Col" + col.Index, col.Width);
                }
            }
            foreach (Control child in ctl.Controls)
                ControlState(nodeCtl, child, bLoad);
        }
        #endregion
    }
}
