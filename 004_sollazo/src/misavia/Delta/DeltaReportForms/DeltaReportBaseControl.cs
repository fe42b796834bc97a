/*
 * Base panel for delta reports: it shows one item from one source, and two such panels can be
 * compared by their field controls. A shared static table maps item-type keys to translated
 * captions. TranslateText fills it, and the translator constructor calls it only while the table
 * is still empty. On Load, the panel captions its first group box from that table using
 * DeltaItemType, then appends the key field's text to the caption. HighLightDifferencesInCtrls
 * takes two panels and a diff type. It either marks one side as the only source, or walks both
 * control trees in step and recolors the labels of fields whose text differs. It then makes every
 * editor in both panels read-only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Toolkit.Window.Ext.DeltaObject;
using misavia.Delta.Properties;

namespace misavia.Delta.DeltaReportForms {
    /// <summary>
    /// SD Delta report control for a DalteRiaRowset object
    /// </summary>
    public class DeltaReportBaseControl : UserControl {
        #region Attributes
        /// <summary>
        /// Written only through the DeltaItemType setter and read in the Load handler, so it must
        /// be set before the panel loads. If it is still null there, the lookup throws, and the
        /// caption falls back to this null value.
        /// </summary>
        protected string m_strDeltaItemType;
        /// <summary>
        /// Static, so every panel of every item type shares one table. It stays null until
        /// TranslateText runs, and each later call replaces it with a new dictionary.
        /// </summary>
        protected static Dictionary<string, string> m_dictTranslatedText = null;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Operations

        public DeltaReportBaseControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Translation runs only while the shared table is null, so the first translator passed in
        /// wins. Later translators are ignored unless TranslateText is called directly.
        /// </summary>
        public DeltaReportBaseControl(ControlTextTranslator translator) {
            InitializeComponent();
            if (m_dictTranslatedText == null) {
                TranslateText(translator);
            }
        }

        /// <summary>
        /// Builds a fresh dictionary and stores the translator's "Text" item under a key equal to
        /// the item name, for each fixed item type. The capacity given is only a starting size; the
        /// dictionary grows past it. Because the field is replaced, not cleared, panels that load
        /// later see the new table.
        /// </summary>
        public static void TranslateText(ControlTextTranslator translator) {
            m_dictTranslatedText = new Dictionary<string, string>(40);

            #region Translate texts
            // systems
            m_dictTranslatedText["DELTASYS"] = translator.GetItemText("DELTASYS", "Text");
            m_dictTranslatedText["DELTASECTION"] = translator.GetItemText("DELTASECTION", "Text");
            m_dictTranslatedText["DELTACOL"] = translator.GetItemText("DELTACOL", "Text");

            // tables
            m_dictTranslatedText["DELTATABLE"] = translator.GetItemText("DELTATABLE", "Text");
            m_dictTranslatedText["DELTATABLECOL"] = translator.GetItemText("DELTATABLECOL", "Text");
            m_dictTranslatedText["DELTATABLEIND"] = translator.GetItemText("DELTATABLEIND", "Text");
            m_dictTranslatedText["DELTATABLEINDCOL"] = translator.GetItemText("DELTATABLEINDCOL", "Text");
            m_dictTranslatedText["DELTATABLEFK"] = translator.GetItemText("DELTATABLEFK", "Text");
            m_dictTranslatedText["DELTATABLEFKCOL"] = translator.GetItemText("DELTATABLEFKCOL", "Text");

            // flds
            m_dictTranslatedText["DELTAFLD"] = translator.GetItemText("DELTAFLD", "Text");
            m_dictTranslatedText["DELTAFLDTXT"] = translator.GetItemText("DELTAFLDTXT", "Text");
            m_dictTranslatedText["DELTAPROGRAM"] = translator.GetItemText("DELTAPROGRAM", "Text");
            m_dictTranslatedText["DELTAPROGRAMTXT"] = translator.GetItemText("DELTAPROGRAMTXT", "Text");
            m_dictTranslatedText["DELTAAPPMACRO"] = translator.GetItemText("DELTAAPPMACRO", "Text");
            m_dictTranslatedText["DELTAAPPMACROARG"] = translator.GetItemText("DELTAAPPMACROARG", "Text");
            m_dictTranslatedText["DELTAMODULE"] = translator.GetItemText("DELTAMODULE", "Text");
            m_dictTranslatedText["DELTAMODULELST"] = translator.GetItemText("DELTAMODULELST", "Text");

            // group flds
            m_dictTranslatedText["DELTAGRP"] = translator.GetItemText("DELTAGRP", "Text");
            m_dictTranslatedText["DELTAGRPTXT"] = translator.GetItemText("DELTAGRPTXT", "Text");
            m_dictTranslatedText["DELTAGRPFLD"] = translator.GetItemText("DELTAGRPFLD", "Text");
            m_dictTranslatedText["DELTAGRPFLDTXT"] = translator.GetItemText("DELTAGRPFLDTXT", "Text");

            // cards
            m_dictTranslatedText["DELTACRD"] = translator.GetItemText("DELTACRD", "Text");
            m_dictTranslatedText["DELTACRDGRP"] = translator.GetItemText("DELTACRDGRP", "Text");

            // html files
            m_dictTranslatedText["DELTAHTMLFILE"] = translator.GetItemText("DELTAHTMLFILE", "Text");
            m_dictTranslatedText["DELTAHTMLFILELST"] = translator.GetItemText("DELTAHTMLFILELST", "Text");

            // atoms
            m_dictTranslatedText["DELTAATOM"] = translator.GetItemText("DELTAATOM", "Text");
            m_dictTranslatedText["DELTAATOM_SQL_CMD"] = translator.GetItemText("DELTAATOM_SQL_CMD", "Text");
            m_dictTranslatedText["DELTAATOM_MSG"] = translator.GetItemText("DELTAATOM_MSG", "Text");
            m_dictTranslatedText["DELTAATOM_ERROR_MSG"] = translator.GetItemText("DELTAATOM_ERROR_MSG", "Text");
            m_dictTranslatedText["DELTAATOM_SCRIPT"] = translator.GetItemText("DELTAATOM_SCRIPT", "Text");
            m_dictTranslatedText["DELTAATOM_METASCRIPT"] = translator.GetItemText("DELTAATOM_METASCRIPT", "Text");

            // blobs
            m_dictTranslatedText["DELTABLOB"] = translator.GetItemText("DELTABLOB", "Text");
            m_dictTranslatedText["DELTABLOBDATA"] = translator.GetItemText("DELTABLOBDATA", "Text");

            // actions
            m_dictTranslatedText["DELTAACTION"] = translator.GetItemText("DELTAACTION", "Text");
            m_dictTranslatedText["DELTAACTIONTXT"] = translator.GetItemText("DELTAACTIONTXT", "Text");

            // menus
            m_dictTranslatedText["DELTAMENUITEM"] = translator.GetItemText("DELTAMENUITEM", "Text");
            m_dictTranslatedText["DELTAMENUITEMTXT"] = translator.GetItemText("DELTAMENUITEMTXT", "Text");
            m_dictTranslatedText["DELTAMENULIST"] = translator.GetItemText("DELTAMENULIST", "Text");
            m_dictTranslatedText["DELTAMENULISTTXT"] = translator.GetItemText("DELTAMENULISTTXT", "Text");

            // PROs -entries
            m_dictTranslatedText["DELTAPROENTRY"] = translator.GetItemText("DELTAPROENTRY", "Text");

            // PROs -functions
            m_dictTranslatedText["DELTAPROFUNCTION"] = translator.GetItemText("DELTAPROFUNCTION", "Text");
            m_dictTranslatedText["DELTAPROFUNCTXT"] = translator.GetItemText("DELTAPROFUNCTXT", "Text");
            m_dictTranslatedText["DELTAPROFUNCROLE"] = translator.GetItemText("DELTAPROFUNCROLE", "Text");

            // PROs -roles
            m_dictTranslatedText["DELTAPROROLE"] = translator.GetItemText("DELTAPROROLE", "Text");
            m_dictTranslatedText["DELTAPROROLETXT"] = translator.GetItemText("DELTAPROROLETXT", "Text");
            m_dictTranslatedText["DELTAPROROLEFUNC"] = translator.GetItemText("DELTAPROROLEFUNC", "Text");

            // PROs -program group
            m_dictTranslatedText["DELTAPROPRGGRP"] = translator.GetItemText("DELTAPROPRGGRP", "Text");
            m_dictTranslatedText["DELTAPROPRGGRPMB"] = translator.GetItemText("DELTAPROPRGGRPMB", "Text");
            #endregion
        }

        #endregion

        #region Properties

        /// <summary>
        /// Write-only; the value is matched against the translation keys after upper-casing, so
        /// callers may pass any letter case.
        /// </summary>
        public string DeltaItemType {
            set {
                m_strDeltaItemType = value;
            }
        }
        #endregion

        #region Event handler methods 

        /// <summary>
        /// Wired to Load in InitializeComponent. It builds the caption from the item type and then
        /// extends it with the key field's value.
        /// </summary>
        private void DeltaReportBaseControl_Load(object sender, EventArgs e) {
            string strLabel;
            Control ctrlKey;
            GroupBox grpDetail = null;

            try {
                // The bare catch covers a missing key, a null table and a null item type alike.
                // For example, "deltatable" becomes "DELTATABLE" and gets its translation, while
                // an unknown type such as "xyz" is shown raw as "xyz".
                strLabel = m_dictTranslatedText[m_strDeltaItemType.ToUpper()];
            }
            catch {
                strLabel = m_strDeltaItemType;
            }

            ctrlKey = GetKeyField();
            // Only the first child is inspected; if it is not a GroupBox, no caption is set and
            // the key text is not appended.
            if (Controls.Count > 0 && Controls[0] is GroupBox) {
                grpDetail = (GroupBox)Controls[0];
                grpDetail.Text = strLabel;
            }

            // An empty or missing key field leaves the ancestor's title unchanged. Otherwise the
            // third ancestor up must exist when the panel loads, since its Text becomes the key
            // value.
            if (ctrlKey != null && ctrlKey.Text.Length > 0) {
                Parent.Parent.Parent.Text = ctrlKey.Text;

                if (grpDetail != null) {
                    // Example: label "Table" and key text "CUSTOMER" give the group box caption
                    // "Table CUSTOMER".
                    grpDetail.Text += String.Format(" {0}", ctrlKey.Text);
                }
            }
        }

        /// <summary>
        /// Return the field that identifies a given item, to be used
        /// as the name of the rowset/card detail form and the frame caption
        /// </summary>
        protected virtual Control GetKeyField() {
            // The base panel has no key field, so on load it sets only the group box caption, and
            // SetControlsState compares editors against an empty rowset name.
            return null;
        }
        #endregion

        #region IFldControl Members

        public virtual string[] GetFullKey() {
            // The base returns null; derived panels override this to return the key values of
            // their item.
            return null;
        }
        #endregion

        #region Internal Image Operations
        /// <summary>
        /// Recolors the given control and its whole subtree. FldLabel and GroupBox get a new
        /// ForeColor, and FldLinkLabel gets a new LinkColor instead.
        /// </summary>
        private static void SetLabelsForeColor(Control ctrl, Color color) {
            if (ctrl is FldLabel || ctrl is GroupBox) {
                ctrl.ForeColor = color;
            }
            if (ctrl is FldLinkLabel) {
                ((FldLinkLabel)ctrl).LinkColor = color;
            }
            foreach (Control innerCtrl in ctrl.Controls) {
                SetLabelsForeColor(innerCtrl, color);
            }
        }

        /// <summary>
        /// Maps field name to its caption control across the whole subtree, visiting a parent
        /// before its children. Every Label is read through IFldControl for its field name. When
        /// two controls share a field name, the one visited last replaces the earlier entry.
        /// </summary>
        private static void FindAllFldLabel(Dictionary<string, Control> dictFldCtrl, Control ctrl) {
            if (ctrl is Label) {
                dictFldCtrl[((DalteRia.Toolkit.FldControlUtil.IFldControl)ctrl).FieldFullName.FieldName] = ctrl;
            } else if (ctrl is DalteRiaStat) {
                dictFldCtrl[((DalteRiaStat)ctrl).FieldName] = ctrl;
            }
            foreach (Control innerCtrl in ctrl.Controls) {
                FindAllFldLabel(dictFldCtrl, innerCtrl);
            }
        }

        /// <summary>
        /// Compares ctrl1 and ctrl2, which sit at the same position in the two trees, by their
        /// Text. When the text differs, it looks up the caption for that field in each map and
        /// colors it. ColorEquivalent is used when the field definition has the user flag or is a
        /// primary key, and ColorDifferent otherwise. It then recurses into children by index, so
        /// both trees must have the same shape.
        /// </summary>
        private static void HighLightDifferences(Dictionary<string, Control> dictFldCtrl1, Control ctrl1, Dictionary<string, Control> dictFldCtrl2, Control ctrl2) {
            // Fetched on every call, including each recursive one, and used only for DalteRiaStat
            // captions.
            DalteRia.Application app = DalteRia.Application.GetApplication();
            Control ctrlLabel1 = null;
            Control ctrlLabel2 = null;
            FieldDef fieldDef1;
            FieldDef fieldDef2;

            // IFldControl is tested first, so the DalteRiaField branch handles only fields that do
            // not implement it.
            if (ctrl1 is DalteRia.Toolkit.FldControlUtil.IFldControl && ctrl1.Text != ctrl2.Text) {
                try {
                    // Only the first map is checked. If the second map lacks the name, the indexer
                    // throws after ctrlLabel1 is set, so the catch leaves only the first caption
                    // colored.
                    if (dictFldCtrl1.ContainsKey(((DalteRia.Toolkit.FldControlUtil.IFldControl)ctrl1).FieldFullName.FieldName)) {
                        ctrlLabel1 = dictFldCtrl1[((DalteRia.Toolkit.FldControlUtil.IFldControl)ctrl1).FieldFullName.FieldName];
                        ctrlLabel2 = dictFldCtrl2[((DalteRia.Toolkit.FldControlUtil.IFldControl)ctrl2).FieldFullName.FieldName];
                    }
                } catch {
                }
            } else if (ctrl1 is DalteRiaField && ((DalteRiaField)ctrl1).Text != ((DalteRiaField)ctrl2).Text) {
                try {
                    if (dictFldCtrl1.ContainsKey(((DalteRiaField)ctrl1).FieldName)) {
                        ctrlLabel1 = dictFldCtrl1[((DalteRiaField)ctrl1).FieldName];
                        ctrlLabel2 = dictFldCtrl2[((DalteRiaField)ctrl2).FieldName];
                    }
                } catch {
                }
            }
            // The same coloring rule is applied to each caption type. A null FieldDef counts as a
            // plain difference.
            if (ctrlLabel1 != null) {
                if (ctrlLabel1 is FldLabel) {
                    fieldDef1 = ((FldLabel)ctrlLabel1).FieldDef;
                    if (fieldDef1 != null && (fieldDef1.IsUserFlagOn || fieldDef1.IsPrimaryKey)) {
                        ctrlLabel1.ForeColor = Settings.Default.ColorEquivalent;
                    } else {
                        ctrlLabel1.ForeColor = Settings.Default.ColorDifferent;
                    }
                } else if (ctrlLabel1 is DalteRiaStat) {
                    // DalteRiaStat carries no FieldDef, so the definition is fetched from the
                    // application by rowset and field name.
                    fieldDef1 = app.FieldDef(((DalteRiaStat)ctrlLabel1).RowsetName, ((DalteRiaStat)ctrlLabel1).FieldName);
                    if (fieldDef1 != null && (fieldDef1.IsUserFlagOn || fieldDef1.IsPrimaryKey)) {
                        ctrlLabel1.ForeColor = Settings.Default.ColorEquivalent;
                    } else {
                        ctrlLabel1.ForeColor = Settings.Default.ColorDifferent;
                    }
                } else if (ctrlLabel1 is FldLinkLabel) {
                    fieldDef1 = ((FldLinkLabel)ctrlLabel1).FieldDef;
                    if (fieldDef1 != null && (fieldDef1.IsUserFlagOn || fieldDef1.IsPrimaryKey)) {
                        ((FldLinkLabel)ctrlLabel1).LinkColor = Settings.Default.ColorEquivalent;
                    } else {
                        ((FldLinkLabel)ctrlLabel1).LinkColor = Settings.Default.ColorDifferent;
                    }
                }
            }
            // Handled separately from the first caption because the two sides may use different
            // caption control types for the same field.
            if (ctrlLabel2 != null) {
                if (ctrlLabel2 is FldLabel) {
                    fieldDef2 = ((FldLabel)ctrlLabel2).FieldDef;
                    if (fieldDef2 != null && (fieldDef2.IsUserFlagOn || fieldDef2.IsPrimaryKey)) {
                        ctrlLabel2.ForeColor = Settings.Default.ColorEquivalent;
                    } else {
                        ctrlLabel2.ForeColor = Settings.Default.ColorDifferent;
                    }
                } else if (ctrlLabel2 is DalteRiaStat) {
                    fieldDef2 = app.FieldDef(((DalteRiaStat)ctrlLabel2).RowsetName, ((DalteRiaStat)ctrlLabel2).FieldName);
                    if (fieldDef2 != null && (fieldDef2.IsUserFlagOn || fieldDef2.IsPrimaryKey)) {
                        ctrlLabel2.ForeColor = Settings.Default.ColorEquivalent;
                    } else {
                        ctrlLabel2.ForeColor = Settings.Default.ColorDifferent;
                    }
                } else if (ctrlLabel2 is FldLinkLabel) {
                    fieldDef2 = ((FldLinkLabel)ctrlLabel2).FieldDef;
                    if (fieldDef2 != null && (fieldDef2.IsUserFlagOn || fieldDef2.IsPrimaryKey)) {
                        ((FldLinkLabel)ctrlLabel2).LinkColor = Settings.Default.ColorEquivalent;
                    } else {
                        ((FldLinkLabel)ctrlLabel2).LinkColor = Settings.Default.ColorDifferent;
                    }
                }
            }

            // Children are paired by index, not by name. If ctrl2 has fewer children than ctrl1,
            // the indexer throws out of this method.
            for (int i = 0; i < ctrl1.Controls.Count; i++) {
                HighLightDifferences(dictFldCtrl1, ctrl1.Controls[i], dictFldCtrl2, ctrl2.Controls[i]);
            }
        }

        /// <summary>
        /// Public entry point. Exclusive types mark the item as present in one source only. Version
        /// and Content compare field by field, and any other value skips highlighting. In every
        /// case both panels are then made read-only.
        /// </summary>
        public static void HighLightDifferencesInCtrls(DiffTypeE eDiffType, DeltaReportBaseControl ctrlSource1, DeltaReportBaseControl ctrlSource2) {
            Dictionary<string, Control> dictFldCtrl1 = new Dictionary<string, Control>(16);
            Dictionary<string, Control> dictFldCtrl2 = new Dictionary<string, Control>(16);
            Control attrValueCtrl;

            switch (eDiffType) {
                case DiffTypeE.eDiffType_Exclusive_Src1:
                    // Disabling only the top-level children also disables everything inside them,
                    // as WinForms children inherit a parent's disabled state. The other panel's
                    // captions take the source-only color.
                    foreach (Control S in ctrlSource2.Controls) {
                        attrValueCtrl = (Control)S;
                        attrValueCtrl.Enabled = false;
                    }
                    SetLabelsForeColor(ctrlSource1, Settings.Default.ColorExistInSrc1Only);
                    break;
                case DiffTypeE.eDiffType_Exclusive_Src2:
                    foreach (Control S in ctrlSource1.Controls) {
                        attrValueCtrl = (Control)S;
                        attrValueCtrl.Enabled = false;
                    }
                    SetLabelsForeColor(ctrlSource2, Settings.Default.ColorExistInSrc2Only);
                    break;
                case DiffTypeE.eDiffType_Version:
                case DiffTypeE.eDiffType_Content:
                    // Both maps must be built before the walk, because a difference found in one
                    // tree colors captions in both.
                    FindAllFldLabel(dictFldCtrl1, ctrlSource1);
                    FindAllFldLabel(dictFldCtrl2, ctrlSource2);
                    HighLightDifferences(dictFldCtrl1, ctrlSource1, dictFldCtrl2, ctrlSource2);
                    break;
            }
            // Passes each panel's own Enabled flag. The panels themselves stay enabled, since the
            // exclusive cases disable only their children.
            ctrlSource1.SetControlsState(ctrlSource1.Controls, ctrlSource1.Enabled);
            ctrlSource2.SetControlsState(ctrlSource2.Controls, ctrlSource2.Enabled);
        }

        /// <summary>
        /// Makes editors read-only and sets their background according to whether they belong to
        /// the key field's rowset. Any other container is recursed into with that container's own
        /// Enabled flag. For example, a container disabled by an exclusive diff turns all its
        /// editors grey.
        /// </summary>
        private void SetControlsState(Control.ControlCollection controls, bool bEnable) {
            string strKeyRowsetName = "";
            string strCurctrlRowsetName;
            // Called once for each container level, so a derived panel's GetKeyField runs
            // repeatedly during one pass.
            Control ctrlKey = GetKeyField();

            if (ctrlKey is DalteRia.Toolkit.FldControlUtil.IFldControl) {
                strKeyRowsetName = ((DalteRia.Toolkit.FldControlUtil.IFldControl)ctrlKey).FieldFullName.RowsetName;
            } else if (ctrlKey is DalteRiaField) {
                // A DalteRiaField has no FieldFullName, so its rowset is reached through its field
                // definition.
                strKeyRowsetName = ((DalteRiaField)ctrlKey).FieldDef.RowsetDef.Name;
            }

            // Editor types are handled here and are not recursed into. Anything else is treated as
            // a container.
            foreach (Control ctrl in controls) {
                if (ctrl is TextBox || ctrl is RadioButton || ctrl is CheckBox || ctrl is ComboBox || ctrl is DalteRiaField) {
                    if (ctrl is DalteRia.Toolkit.FldControlUtil.IFldControl) {
                        strCurctrlRowsetName = ((DalteRia.Toolkit.FldControlUtil.IFldControl)ctrl).FieldFullName.RowsetName;
                    } else if (ctrl is DalteRiaField) {
                        strCurctrlRowsetName = ((DalteRiaField)ctrl).FieldDef.RowsetDef.Name;
                    } else {
                        // A plain editor with no rowset has an empty name. It matches the key only
                        // when there is no key field or the key has no rowset name.
                        strCurctrlRowsetName = "";
                    }

                    // set back color
                    if (bEnable && String.Compare(strCurctrlRowsetName, strKeyRowsetName, true) == 0) {
                        // The rowset names are compared without regard to case. Only enabled
                        // editors from the key's rowset keep the normal window background; all
                        // others get the control-face background.
                        ctrl.BackColor = Color.FromKnownColor(KnownColor.Window);
                    } else {
                        ctrl.BackColor = Color.FromKnownColor(KnownColor.Control);
                    }

                    // set back fore 
                    if (ctrl is TextBox) {
                        ((TextBox)ctrl).ReadOnly = true;
                    } else if (ctrl is RadioButton || ctrl is CheckBox || ctrl is ComboBox || ctrl is DalteRiaField) {
                        // These controls have no read-only mode, so they are disabled, and their
                        // ForeColor is then set to WindowText.
                        ctrl.Enabled = false;
                        ctrl.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
                    }
                } else {
                    // The container's current Enabled flag decides the background for everything
                    // inside it.
                    SetControlsState(ctrl.Controls, ctrl.Enabled);
                }
            }
        }
        #endregion

        /// <summary>
        /// Carries the field definition whose text a derived panel wants compared.
        /// </summary>
        public class TextComparisonEventArgs : EventArgs {
            FieldDef m_fld;

            public TextComparisonEventArgs(FieldDef fld) {
                m_fld = fld;
            }
            public FieldDef Field {
                get { return m_fld; }
            }
        }

        public event EventHandler<TextComparisonEventArgs> TextComparisonEvent;
        /// <summary>
        /// Protected, so only derived panels raise the event. It does nothing when no handler is
        /// attached.
        /// </summary>
        protected void RaiseTextComparisonEvent(FieldDef fld) {
            if (TextComparisonEvent != null) {
                TextComparisonEvent(this, new TextComparisonEventArgs(fld));
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Releases the designer container only on explicit disposal, and then defers to the base.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both constructors call this, and it is the only place where the Load handler is
        /// attached.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "DeltaReportBaseControl";
            this.Size = new Size(614, 487);
            this.Load += new EventHandler(this.DeltaReportBaseControl_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
