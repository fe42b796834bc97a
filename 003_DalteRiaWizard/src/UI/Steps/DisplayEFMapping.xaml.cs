/*
 * Shows a dialog listing how entity classes map to database tables. BuildMappingResult fills a
 * Windows Forms ListView with one group per mapping, titled with both names, and one row per
 * property and column pair. Missing names are replaced by a translated placeholder and shown in
 * bold. All captions come from a WpfControlTextTranslator built from the EFMapping_Controls
 * resource, so it must exist before the list is built. The difference flag sets the OK button's
 * caption and decides whether a no-differences message appears once the window is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Forms;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Toolkit;
using DalteRia.Toolkit.UI;
using DalteRia.Toolkit.WPF;
using ListViewItem = System.Windows.Forms.ListViewItem;
using FontStyle = System.Drawing.FontStyle;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using MessageBox = System.Windows.MessageBox;

namespace DalteRia.Wizard.UI.Steps
{
    /// <summary>
    /// Interaction logic for DisplayEFMapping.xaml
    /// </summary>
    public partial class DisplayEFMapping : Window
    {
        /// <summary>
        /// Set only by the list-taking constructors; every text lookup in this window goes through
        /// it.
        /// </summary>
        private WpfControlTextTranslator m_translator;

        /// <summary>
        /// Used to check if EF Mapping found a differences
        /// </summary>
        private bool m_bDiffFound;

        /// <summary>
        /// Configures lvResults as a full-row details view. m_bDiffFound defaults to true, so the
        /// no-differences message appears only when a caller passes false.
        /// </summary>
        public DisplayEFMapping()
        {
            InitializeComponent();
            lvResults.FullRowSelect = true;
            lvResults.Name = "lvResults";
            lvResults.UseCompatibleStateImageBehavior = false;
            lvResults.View = System.Windows.Forms.View.Details;
            lvResults.Width = 789;

            // initialize
            m_bDiffFound = true;
        }

        /// <summary>
        /// Initialize display UI and translator
        /// </summary>
        public DisplayEFMapping(List<InfoNodeEDMX> lstNodePOCO) 
            : this()
        {
            // The translator is created before BuildMappingResult because that method reads the
            // column headers and the placeholder text from it.
            m_translator = new WpfControlTextTranslator(GetDefaultTranslation());
            m_translator.TranslateControl(this);
            BuildMappingResult(lstNodePOCO);
        }

        public DisplayEFMapping(List<InfoNodeEDMX> lstNodePOCO, bool bDiffFound)
            :this(lstNodePOCO)
        {
            // The chained constructor has already built the list; this one only changes the flag
            // and relabels the button, as an update button when differences exist and a cancel
            // button otherwise.
            m_bDiffFound = bDiffFound;

            // adjust OK / Cancel button
            btnOK.Content = m_translator.GetItemText(m_bDiffFound ? "txtUpdateBtn" : "txtCancelBtn");
        }
        protected string[] GetDefaultTranslation()
        {
            // Windows line endings are normalised first, so each resource line becomes one entry
            // without a trailing carriage return.
            char[] arrsplit = { '\n' };
            return Translations.EFMapping_Controls.Replace("\r\n", "\n").Split(arrsplit);
        }

        /// <summary>
        /// Rebuilds lvResults with one group per entry in nodePOCOs and one item per property and
        /// field pair.
        /// </summary>
        private void BuildMappingResult(List<InfoNodeEDMX> nodePOCOs)
        {
            ListViewGroup lParentGroup = null;
            ListViewItem lItem;
            ListViewItem.ListViewSubItem subItem1, subItem2;

            String strNotFound = m_translator.GetItemText("txtNotFound");
            String strPOCOName, strDBName;

            // Begin update; this updates avoid continously update
            // the ListView control for every update made
            lvResults.BeginUpdate();
            // The finally block makes sure EndUpdate runs, so the list resumes painting even if
            // filling it throws.
            try
            {
                lvResults.Clear();
                lvResults.Columns.Add(m_translator.GetItemText("txtProperties"));
                lvResults.Columns.Add(m_translator.GetItemText("txtFields"));
                foreach (InfoNodeEDMX oPoco in nodePOCOs)
                {
                    strPOCOName = string.IsNullOrEmpty(oPoco.POCO) ? strNotFound : oPoco.POCO;
                    strDBName = string.IsNullOrEmpty(oPoco.Name) ? strNotFound : oPoco.Name;

                    // create group (POCO entity mapping to the Database table)
                    lParentGroup = new ListViewGroup(string.Format("{0}: {1}", strPOCOName, strDBName), System.Windows.Forms.HorizontalAlignment.Left);
                    lvResults.Groups.Add(lParentGroup);

                    // Parse through all the mapping found including empty result set
                    if (oPoco.PropFields.Count > 0)
                    {
                        foreach (InfoNodeEDMX.PropField oPropField in oPoco.PropFields)
                        {
                            lItem = new ListViewItem(lParentGroup);
                            // Without this, the item's own style would override the fonts set on
                            // the subitems below.
                            lItem.UseItemStyleForSubItems = false;
                            // subItem1 only supplies the default font for subItem2 and is never
                            // added to the item.
                            subItem1 = new ListViewItem.ListViewSubItem();
                            subItem2 = new ListViewItem.ListViewSubItem();
                            if (string.IsNullOrEmpty(oPropField.PropName))
                            {
                                lItem.Text = strNotFound;
                                lItem.SubItems[0].Font = new Font(lItem.Font, System.Drawing.FontStyle.Bold);
                            }
                            else
                            {
                                lItem.Text = oPropField.PropName;
                            }
                            if (string.IsNullOrEmpty(oPropField.FieldName))
                            {
                                subItem2.Text = strNotFound;
                                subItem2.Font = new Font(subItem1.Font, System.Drawing.FontStyle.Bold);
                            }
                            else
                            {
                                subItem2.Text = oPropField.FieldName;
                                subItem2.Font = new Font(subItem1.Font, System.Drawing.FontStyle.Regular);
                            }
                            lItem.SubItems.Add(subItem2);
                            lvResults.Items.Add(lItem);
                        }
                    }
                    else
                    {
                        // Even if no item exist, we still want to show the POCO and Database Entity
                        lItem = new ListViewItem(string.Empty);
                        lItem.Group = lParentGroup;
                        lvResults.Items.Add(lItem);
                    }
                }
            }
            finally
            {
                // End update;
                lvResults.EndUpdate();
            }

            // Resize column for better look
            lvResults.AutoResizeColumn(1, (lvResults.Items.Count != 0) ? ColumnHeaderAutoResizeStyle.ColumnContent : ColumnHeaderAutoResizeStyle.HeaderSize);
            // Column 1 fits its content, or its header when the list is empty, and column 0 takes
            // the remaining client width, so the two columns span the list exactly.
            lvResults.Columns[0].Width = lvResults.ClientSize.Width - lvResults.Columns[1].Width;
        }

        /// <summary>
        /// Called when the window content are rendered
        /// </summary>
        /// <param name="e"></param>
        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);

            // Shown here rather than in a constructor so the message appears after the window is
            // visible.
            if (m_bDiffFound == false)
            {
                MessageBox.Show(m_translator.GetItemText("txtNoDiffFound"), m_translator.GetItemText("txtUpdateTitle"));
            }
        }

        private void btnOK_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and returns true to the
            // caller.
            this.DialogResult = true;
        }
    }
}
