// Stand-in for DevComponents DotNetBar (no registry serves it): DotNetBarManager, which loads a form's
// bars from its layout file (DefinitionName), places them in the form's dock sites and dispatches the
// items' shortcut keys; and ToolTip, the tooltip a ToolTipShowing handler may change.
//
// The layout file is XML: element names are the stand-in's class names, attribute names its
// property names. Example:
//   <DotNetBar>
//     <Bar Name="mnuMain" Text="Menu" MenuBar="true" ImageSize="Medium">
//       <ButtonItem Name="miFile" Text="&amp;File">
//         <ButtonItem Name="ItemNew" Text="&amp;New" ImageIndex="0" Shortcuts="CtrlN" />
//         <ButtonItem Name="miFileExit" Text="E&amp;xit" BeginGroup="true" />
//       </ButtonItem>
//     </Bar>
//     <Bar Name="barNavigate" Text="Navigate" DockSide="Top">
//       <ButtonItem Name="miToolsRepEditor" Text="Repository editor" ImageIndex="3" Tooltip="..." />
//       <ComboBoxItem Name="cbxZoom"><Item>100 %</Item><Item>80 %</Item></ComboBoxItem>
//     </Bar>
//     <Bar Name="barNodeDetails" Text="Node" DockSide="Right" DockSize="250" AutoHide="false">
//       <DockContainerItem Name="dNodeDetails" Text="Node" />
//     </Bar>
//   </DotNetBar>
// Bar: Name, Text, DockSide (Top|Bottom|Left|Right), MenuBar, ImageSize (Default|Medium|Large: the
// manager's Images, ImagesMedium or ImagesLarge), DockSize (a dock bar's width in a side site or
// height in a top/bottom one; the site's own size when left out), Visible, AutoHide.
// Items: ButtonItem (Name, Text, Tooltip, ImageIndex, DisabledImageIndex, BeginGroup, Checked,
// Enabled, Visible, Shortcuts: comma-separated names such as F1, Del, CtrlC, CtrlShiftF; nested
// ButtonItems are its popup), ComboBoxItem (Item children are its entries), DockContainerItem.
// The file is an embedded resource of the form's assembly (or of a base form's) whose name ends
// with the DefinitionName, else the file of that name in the program's folder.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace DevComponents.DotNetBar
{
    public class DotNetBarManager : Component, IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        private readonly BarsCollection m_bars = new BarsCollection();
        private readonly System.Windows.Forms.ToolTip m_captionTip = new System.Windows.Forms.ToolTip();
        private Form m_parentForm;
        private bool m_bLoaded;

        public DotNetBarManager()
        {
            this.AutoDispatchShortcuts = new ShortcutsCollection(null);
        }

        public DotNetBarManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public DockSite TopDockSite { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }

        /// <summary>Name of the layout file (see the top of this file).</summary>
        public string DefinitionName { get; set; }

        public ImageList Images { get; set; }
        public ImageList ImagesMedium { get; set; }
        public ImageList ImagesLarge { get; set; }

        /// <summary>Shortcuts left to the focused text box instead of the items.</summary>
        public ShortcutsCollection AutoDispatchShortcuts { get; private set; }

        /// <summary>True: every key goes to the focused control and no item shortcut is dispatched.</summary>
        public bool DispatchShortcuts { get; set; }

        /// <summary>The form whose bars these are; they are loaded when it loads or when first asked for.</summary>
        public Form ParentForm
        {
            get { return m_parentForm; }
            set
            {
                m_parentForm = value;
                m_parentForm.Load += delegate { EnsureLoaded(); };
                Application.AddMessageFilter(this);
            }
        }

        public BarsCollection Bars
        {
            get
            {
                EnsureLoaded();
                return m_bars;
            }
        }

        /// <summary>Raised with the clicked item as sender.</summary>
        public event EventHandler ItemClick;

        /// <summary>Raised at load with each DockContainerItem as sender, to set its Control.</summary>
        public event EventHandler ContainerLoadControl;

        /// <summary>Raised with a ToolTip as sender before a dock bar's caption tip shows.</summary>
        public event EventHandler ToolTipShowing;

        /// <summary>The first item of that name in any bar or popup, or null.</summary>
        public BaseItem GetItem(string name)
        {
            EnsureLoaded();
            return m_bars.SelectMany(b => AllItems(b.Items)).FirstOrDefault(i => i.Name == name);
        }

        internal void OnItemClick(BaseItem item)
        {
            if (this.ItemClick != null)
                this.ItemClick(item, EventArgs.Empty);
        }

        internal void ShowCaptionTip(Control caption, string text)
        {
            ToolTip tip = new ToolTip();
            tip.Text = text;
            if (this.ToolTipShowing != null)
                this.ToolTipShowing(tip, EventArgs.Empty);
            m_captionTip.SetToolTip(caption, tip.Text);
        }

        private static System.Collections.Generic.IEnumerable<BaseItem> AllItems(SubItemsCollection items)
        {
            return items.SelectMany(i => new[] { i }.Concat(AllItems(i.SubItems)));
        }

        /// <summary>Clicks the enabled item whose shortcut is pressed in the parent form.</summary>
        public bool PreFilterMessage(ref Message m)
        {
            if ((m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) || m_parentForm == null || this.DispatchShortcuts)
                return false;
            Control target = Control.FromChildHandle(m.HWnd);
            if (target == null || target.TopLevelControl != m_parentForm)
                return false;
            eShortcut key = (eShortcut)(((Keys)(long)m.WParam & Keys.KeyCode) | Control.ModifierKeys);
            if (this.AutoDispatchShortcuts.Contains(key) && target is TextBoxBase)
                return false;
            ButtonItem item = m_bars.Where(b => b.Enabled).Select(b => FindShortcut(b.Items, key)).FirstOrDefault(i => i != null);
            if (item == null)
                return false;
            item.RaiseClick();
            return true;
        }

        private static ButtonItem FindShortcut(SubItemsCollection items, eShortcut key)
        {
            foreach (BaseItem item in items.Where(i => i.Enabled && i.Visible))
            {
                ButtonItem button = item as ButtonItem;
                if (button != null && button.Shortcuts.Contains(key))
                    return button;
                button = FindShortcut(item.SubItems, key);
                if (button != null)
                    return button;
            }
            return null;
        }

        private void EnsureLoaded()
        {
            if (m_bLoaded || string.IsNullOrEmpty(this.DefinitionName))
                return;
            m_bLoaded = true;
            XmlDocument doc = new XmlDocument();
            using (Stream stream = OpenDefinition())
                doc.Load(stream);

            DockSite[] sites = { this.TopDockSite, this.BottomDockSite, this.LeftDockSite, this.RightDockSite };
            foreach (DockSite site in sites.Where(s => s != null))
                site.SuspendLayout();
            foreach (XmlElement xmlBar in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                Bar bar = new Bar();
                bar.m_manager = this;
                SetProperties(bar, xmlBar);
                LoadItems(bar.Items, xmlBar);
                DockSite site = bar.DockSide == DockStyle.Bottom ? this.BottomDockSite
                    : bar.DockSide == DockStyle.Left ? this.LeftDockSite
                    : bar.DockSide == DockStyle.Right ? this.RightDockSite : this.TopDockSite;
                if (bar.DockSize == 0 && site != null)
                    bar.DockSize = (site.Dock == DockStyle.Left || site.Dock == DockStyle.Right) ? site.Width : site.Height;
                m_bars.Add(bar);
                if (site != null)
                    site.Controls.Add(bar);
            }
            foreach (DockContainerItem dock in m_bars.SelectMany(b => AllItems(b.Items)).OfType<DockContainerItem>())
            {
                if (this.ContainerLoadControl != null)
                    this.ContainerLoadControl(dock, EventArgs.Empty);
            }
            foreach (Bar bar in m_bars)
                bar.RecalcLayout();
            foreach (DockSite site in sites.Where(s => s != null))
                site.ResumeLayout(true);
        }

        private Stream OpenDefinition()
        {
            for (Type type = m_parentForm == null ? null : m_parentForm.GetType(); type != null; type = type.BaseType)
            {
                string resource = type.Assembly.GetManifestResourceNames()
                    .FirstOrDefault(n => n == this.DefinitionName || n.EndsWith("." + this.DefinitionName));
                if (resource != null)
                    return type.Assembly.GetManifestResourceStream(resource);
            }
            return File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, this.DefinitionName));
        }

        private static void LoadItems(SubItemsCollection items, XmlElement parent)
        {
            foreach (XmlElement xmlItem in parent.ChildNodes.OfType<XmlElement>())
            {
                Type type = typeof(BaseItem).Assembly.GetType(typeof(BaseItem).Namespace + "." + xmlItem.LocalName, true);
                BaseItem item = (BaseItem)Activator.CreateInstance(type);
                SetProperties(item, xmlItem);
                if (item is ComboBoxItem)
                {
                    foreach (XmlElement entry in xmlItem.ChildNodes.OfType<XmlElement>())
                        ((ComboBoxItem)item).Items.Add(entry.InnerText);
                }
                else
                {
                    LoadItems(item.SubItems, xmlItem);
                }
                items.Add(item);
            }
        }

        private static void SetProperties(object target, XmlElement element)
        {
            foreach (XmlAttribute attribute in element.Attributes)
            {
                if (attribute.Name == "Shortcuts")
                {
                    foreach (string name in attribute.Value.Split(','))
                        ((ButtonItem)target).Shortcuts.Add(ParseShortcut(name.Trim()));
                    continue;
                }
                PropertyInfo property = target.GetType().GetProperty(attribute.Name,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (property == null)
                    throw new XmlException("Unknown attribute " + attribute.Name + " on " + element.Name + " in the bar layout");
                property.SetValue(target, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(attribute.Value), null);
            }
        }

        /// <summary>Reads a shortcut name: Ctrl, Shift and Alt prefixes, then a key (Del and Ins for Delete and Insert).</summary>
        private static eShortcut ParseShortcut(string name)
        {
            Keys modifiers = Keys.None;
            string[] prefixes = { "Ctrl", "Shift", "Alt" };
            Keys[] prefixKeys = { Keys.Control, Keys.Shift, Keys.Alt };
            for (int i = 0; i < prefixes.Length; i++)
            {
                if (name.StartsWith(prefixes[i]) && name.Length > prefixes[i].Length)
                {
                    modifiers |= prefixKeys[i];
                    name = name.Substring(prefixes[i].Length);
                }
            }
            Keys key = name == "Del" ? Keys.Delete : name == "Ins" ? Keys.Insert : (Keys)Enum.Parse(typeof(Keys), name, true);
            return (eShortcut)(modifiers | key);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Application.RemoveMessageFilter(this);
                m_captionTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>The tooltip about to show; a handler may change its text.</summary>
    public class ToolTip
    {
        public string Text { get; set; }
    }
}
