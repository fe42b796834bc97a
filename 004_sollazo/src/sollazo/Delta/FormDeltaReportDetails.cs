/*
 * Shows one item of a comparison report as two side-by-side panes, source 1 on the left and source
 * 2 on the right, with a toolbar to edit either side and to step between differences. Callers set
 * DeltaObj first and then NodeDelta. Each NodeDelta assignment reads the node's data, fills the
 * panes once with a matching pair of detail controls, reuses them afterwards, and then colours the
 * differences and writes the state to the status bar. Scrolling one pane scrolls the other. Window
 * layout is saved and restored per rowset definition through the configuration helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalteRia.Toolkit.Window.Ext;
using DalteRia;
using sollazo.Delta.DeltaReportForms;
using System.Xml;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta
{
    public class FormDeltaReportDetails : Form, IUIConfiguration
    {
        /// <summary>
        /// Caption texts default to English and are replaced with translated text in the full
        /// constructor; UpdateUIDeltaReportDetails joins the state prefix with one of the five
        /// state texts.
        /// </summary>
        private String m_strLblState = "State:";
        private String m_strLblIdentical = "Identical";
        private String m_strLblDifferent = "Different";
        private String m_strLblExistsOnlyInSource1 = "Exists only in source 1";
        private String m_strLblExistsOnlyInSource2 = "Exists only in source 2";
        private String m_strLblEquivalent = "Equivalent";
        /// <summary>
        /// The tree view form supplies the node icon and decides whether a previous or next
        /// difference exists; the navigation buttons hand the current node back to it.
        /// </summary>
        private FormDeltaReportTreeView m_formTreeviewDiff = null;
        private DeltaObject m_deltaObj = null;
        /// <summary>
        /// Created only by the DeltaObj setter, so DeltaObj must be assigned before any node is
        /// shown.
        /// </summary>
        private DeltaObjectUIUtil m_deltaObjUIUtil = null;
        private DeltaObject.DeltaNode m_nodeDelta = null;
        private ControlTextTranslator m_translator = null;
        private UIConfigurationHelper m_configHelper = null;
        /// <summary>
        /// Passed only to the program and application macro detail controls when they are created.
        /// </summary>
        private bool m_bSQLD = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripButton tsBtnEditLeft;
        private System.Windows.Forms.ToolStripButton tsBtnEditRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsBtnPrevDiff;
        private System.Windows.Forms.ToolStripButton tsBtnNextDiff;
        protected System.Windows.Forms.SplitContainer splitContainerResults;
        protected System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelState;
        protected System.Windows.Forms.ToolStrip toolStripToolbar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSpacer;
        protected System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelInfo;
        protected System.Windows.Forms.StatusStrip statusStrip1;

        /// <summary>
        /// Raised when a detail control asks for a text comparison, carrying both panes' texts for
        /// the requested field.
        /// </summary>
        public event EventHandler<TextDiffDetailEventArgs> TextDiffDetailEvent;

        /// <summary>
        /// All constructors are needed for the designer
        /// </summary>
        public FormDeltaReportDetails()
        {
            InitializeComponent();
        }
        /// <summary>
        /// All constructors are needed for the designer
        /// </summary>
        public FormDeltaReportDetails(FormDeltaReportTreeView formTreeviewDiff, ControlTextTranslator translator, UIConfigurationHelper configHelper, bool bSQLD)
        {
            // The parameterless constructor does not translate labels or hook the scroll events,
            // so pane scrolling is synchronised only for instances built with this constructor.
            InitializeComponent();

            m_formTreeviewDiff = formTreeviewDiff;
            m_translator = translator;
            m_bSQLD = bSQLD;

            m_strLblState = translator.GetItemText("DiffTypeStatusLabel", "Text");
            m_strLblIdentical = translator.GetItemText("DiffTypeSame", "Text");
            m_strLblDifferent = translator.GetItemText("DiffTypeModified", "Text");
            m_strLblExistsOnlyInSource1 = translator.GetItemText("DiffTypeExistInSrc1Only", "Text");
            m_strLblExistsOnlyInSource2 = translator.GetItemText("DiffTypeExistInSrc2Only", "Text");
            m_strLblEquivalent = translator.GetItemText("DiffTypeEquivalent", "Text");

            tsBtnEditLeft.Text = translator.GetItemText("tsBtnEditLeft", "Text");
            tsBtnEditRight.Text = translator.GetItemText("tsBtnEditRight", "Text");
            tsBtnPrevDiff.Text = translator.GetItemText("tsBtnPrevDiff", "Text");
            tsBtnNextDiff.Text = translator.GetItemText("tsBtnNextDiff", "Text");

            m_configHelper = configHelper;

            // Both panels share one handler pair, and SyncScroll works out which panel moved by
            // comparing the sender with Panel1.
            splitContainerResults.Panel1.Scroll += new ScrollEventHandler(SplitPanel_Scroll);
            splitContainerResults.Panel1.MouseWheel += new MouseEventHandler(SplitPanel_MouseWheel);
            splitContainerResults.Panel2.Scroll += new ScrollEventHandler(SplitPanel_Scroll);
            splitContainerResults.Panel2.MouseWheel += new MouseEventHandler(SplitPanel_MouseWheel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Write-only. It rebuilds the UI helper for the new object, and ShowDifferences does
        /// nothing while this is still null.
        /// </summary>
        public DeltaObject DeltaObj
        {
            set
            {
                m_deltaObj = value;
                m_deltaObjUIUtil = new DeltaObjectUIUtil(m_deltaObj);
            }
        }

        /// <summary>
        /// The icon changes only when the node changes. On the first assignment, when the old node
        /// is null, only ShowDifferences runs, and the status text is filled later by the Load
        /// handler. Later assignments also recolour the panes, refresh the status text, and raise
        /// the form if another form is active. The navigation buttons are recomputed on every
        /// assignment, even when the same node is set again.
        /// </summary>
        public DeltaObject.DeltaNode NodeDelta
        {
            get
            {
                return m_nodeDelta;
            }
            set
            {
                if (m_nodeDelta != value)
                {
                    this.Icon = m_formTreeviewDiff.GetIconFromDeltaNode(value);
                }

                if (m_nodeDelta != null)
                {
                    
                    m_nodeDelta = value;
                    ShowDifferences();
                    UpdateUIDeltaReportDetails();

                    if (ActiveForm != this)
                    {
                        BringToFront();
                    }
                }
                else
                {
                    m_nodeDelta = value;
                    ShowDifferences();
                }

                tsBtnPrevDiff.Enabled = m_formTreeviewDiff.CanPreviousDifference(value);
                tsBtnNextDiff.Enabled = m_formTreeviewDiff.CanNextDifference(value);
            }
        }

        /// <summary>
        /// Reuses the controls already in both panes for the current node. It casts Controls[0] of
        /// each panel, so it may only run when both panels hold a detail control, which
        /// ShowDifferences checks before calling it. It is virtual so a derived form can load the
        /// panes differently.
        /// </summary>
        protected virtual void UpdateReportDetail()
        {
            RowsetTreeDefNode rowsetDefLeft = m_deltaObj.Source1RowsetTreeDef.FindNode(m_nodeDelta.PrimaryKeyItem.m_strRowsetDefName);
            DeltaReportBaseControl ctlChildLeft = (DeltaReportBaseControl)splitContainerResults.Panel1.Controls[0];
            DeltaReportBaseControl ctlChildRight = (DeltaReportBaseControl)splitContainerResults.Panel2.Controls[0];

            // Order matters here: load left, attach right to the left definition, then load right.
            // Each pane shows the new node's lines before its caption takes the key shown.
            m_deltaObjUIUtil.DisplayControls(ctlChildLeft);
            ctlChildLeft.LoadControlContent();
            //Important to fill ControlList at Left
            m_deltaObjUIUtil.AttachControlToRowsetDef(ctlChildRight.Controls, rowsetDefLeft);
            m_deltaObjUIUtil.DisplayControls(ctlChildRight);
            ctlChildRight.LoadControlContent();
        }

        /// <summary>
        /// Loads the current node's data, refreshes both rowset definitions, and sets the edit
        /// buttons. It then either refreshes the existing pane controls or, the first time, creates
        /// a pair chosen by the left definition's alternate name. It returns without doing anything
        /// if DeltaObj or NodeDelta is null.
        /// </summary>
        private void ShowDifferences()
        {
            if (m_deltaObj != null && m_nodeDelta != null)
            {
                m_deltaObj.ReadData(m_nodeDelta);

                DalteRia.Application app = m_deltaObj.RepositoryConnection.Application;

                RowsetTreeDefNode rowsetDefLeft = m_deltaObj.Source1RowsetTreeDef.FindNode(m_nodeDelta.PrimaryKeyItem.m_strRowsetDefName);
                // The right-hand definition is looked up from the left one, so both panes describe
                // the same kind of item.
                RowsetTreeDefNode rowsetDefRight = m_deltaObj.FindSource2Node(rowsetDefLeft);

                rowsetDefLeft.Refresh(true);
                rowsetDefRight.Refresh(true);

                // A side can be edited only when its source is read through the repository
                // connection itself; reference equality of the connection objects decides this.
                bool bCanEditLeft = m_deltaObj.Source1Connection == m_deltaObj.RepositoryConnection;
                bool bCanEditRight = m_deltaObj.Source2Connection == m_deltaObj.RepositoryConnection;

                // The left side is editable only when the item exists there (source 1 only,
                // equivalent or modified). The right side mirrors this with source 2 only. For an
                // identical item both buttons are disabled.
                tsBtnEditLeft.Enabled = bCanEditLeft && (m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.DTE_Source1Only || m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.DTE_Equivalent || m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.DTE_Modified);
                tsBtnEditRight.Enabled = bCanEditRight && (m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.DTE_Source2Only || m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.DTE_Equivalent || m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.DTE_Modified);

                // When a side cannot be edited because of its connection, the tooltip explains why
                // instead of repeating the button text.
                tsBtnEditLeft.ToolTipText = bCanEditLeft ? m_translator.GetItemText(tsBtnEditLeft.Name, "Text") : app.GetAtomText("lblCantEditConnection", AtomType.Message);
                tsBtnEditRight.ToolTipText = bCanEditRight ? m_translator.GetItemText(tsBtnEditRight.Name, "Text") : app.GetAtomText("lblCantEditConnection", AtomType.Message);

                DeltaReportBaseControl ctlChildLeft = null;
                DeltaReportBaseControl ctlChildRight = null;

                if (splitContainerResults.Panel1.Controls.Count != 0)
                {
                    ctlChildLeft = (DeltaReportBaseControl)splitContainerResults.Panel1.Controls[0];
                }

                if (splitContainerResults.Panel2.Controls.Count != 0)
                {
                    ctlChildRight = (DeltaReportBaseControl)splitContainerResults.Panel2.Controls[0];
                }

                // Once both panes hold a control, the control type is not chosen again. Each later
                // node only reloads the existing controls, which assumes a form instance always
                // shows the same kind of item.
                if (ctlChildLeft != null && ctlChildRight != null)
                {
                    UpdateReportDetail();
                    return;
                }

                // The item type given to the controls defaults to the rowset definition's name;
                // only the atom case below replaces it.
                string strControlType = rowsetDefLeft.RowsetDef.Name;
                // The comparison ignores case, so "DeltaCol" selects the same pair as "DELTACOL".
                // An unlisted name leaves both controls null, and neither pane is filled.
                switch (rowsetDefLeft.AlternateName.ToUpper())
                {
                    case "DELTASYS":
                        ctlChildLeft = new DeltaSysControl(m_translator);
                        ctlChildRight = new DeltaSysControl(m_translator);
                        break;
                    case "DELTASECTION":
                        ctlChildLeft = new DeltaSectionControl(m_translator);
                        ctlChildRight = new DeltaSectionControl(m_translator);
                        break;
                    case "DELTACOL":
                        ctlChildLeft = new DeltaColumnControl(m_translator);
                        ctlChildRight = new DeltaColumnControl(m_translator);
                        break;
                    case "DELTATABLE":
                        ctlChildLeft = new DeltaTableControl(m_translator);
                        ctlChildRight = new DeltaTableControl(m_translator);
                        break;
                    case "DELTATABLECOL":
                        ctlChildLeft = new DeltaTableColControl(m_translator);
                        ctlChildRight = new DeltaTableColControl(m_translator);
                        break;
                    case "DELTATABLEIND":
                        ctlChildLeft = new DeltaTableIndControl(m_translator);
                        ctlChildRight = new DeltaTableIndControl(m_translator);
                        break;
                    case "DELTATABLEINDCOL":
                        ctlChildLeft = new DeltaTableIndColControl(m_translator);
                        ctlChildRight = new DeltaTableIndColControl(m_translator);
                        break;
                    case "DELTATABLEFK":
                        ctlChildLeft = new DeltaTableFkControl(m_translator);
                        ctlChildRight = new DeltaTableFkControl(m_translator);
                        break;
                    case "DELTATABLEFKCOL":
                        ctlChildLeft = new DeltaTableFkColControl(m_translator);
                        ctlChildRight = new DeltaTableFkColControl(m_translator);
                        break;
                    case "DELTAFLD":
                        ctlChildLeft = new DeltaFldControl(m_translator);
                        ctlChildRight = new DeltaFldControl(m_translator);
                        break;
                    case "DELTAFLDTXT":
                        ctlChildLeft = new DeltaFldTxtControl(m_translator);
                        ctlChildRight = new DeltaFldTxtControl(m_translator);
                        break;                    
                    case "DELTAPROGRAM":
                        ctlChildLeft = new DeltaProgramControl(m_translator, m_bSQLD);
                        ctlChildRight = new DeltaProgramControl(m_translator, m_bSQLD);
                        break;
                    case "DELTAPROGRAMTXT":
                        ctlChildLeft = new DeltaProgramTxtControl(m_translator);
                        ctlChildRight = new DeltaProgramTxtControl(m_translator);
                        break;
                    case "DELTAAPPMACRO":
                        ctlChildLeft = new DeltaAppMacroControl(m_translator, m_bSQLD);
                        ctlChildRight = new DeltaAppMacroControl(m_translator, m_bSQLD);
                        break;
                    case "DELTAAPPMACROARG":
                        ctlChildLeft = new DeltaAppMacroArgControl(m_translator);
                        ctlChildRight = new DeltaAppMacroArgControl(m_translator);
                        break;
                    case "DELTAMODULE":
                        ctlChildLeft = new DeltaModuleControl(m_translator);
                        ctlChildRight = new DeltaModuleControl(m_translator);
                        break;
                    case "DELTAMODULELST":
                        ctlChildLeft = new DeltaModuleLstControl(m_translator);
                        ctlChildRight = new DeltaModuleLstControl(m_translator);
                        break;
                    case "DELTAGRP":
                        ctlChildLeft = new DeltaRowsetControl(m_translator);
                        ctlChildRight = new DeltaRowsetControl(m_translator);
                        break;
                    case "DELTAGRPTXT":
                        ctlChildLeft = new DeltaRowsetTxtControl(m_translator);
                        ctlChildRight = new DeltaRowsetTxtControl(m_translator);
                        break;
                    case "DELTAGRPFLD":
                        ctlChildLeft = new DeltaRowsetFldControl(m_translator);
                        ctlChildRight = new DeltaRowsetFldControl(m_translator);
                        break;
                    case "DELTAGRPFLDTXT":
                        ctlChildLeft = new DeltaRowsetFldTxtControl(m_translator);
                        ctlChildRight = new DeltaRowsetFldTxtControl(m_translator);
                        break;
                    case "DELTAGRPCTL":
                        ctlChildLeft = new DeltaRowsetCtlControl(m_translator);
                        ctlChildRight = new DeltaRowsetCtlControl(m_translator);
                        break;
                    case "DELTACRD":
                        ctlChildLeft = new DeltaRowsetTreeControl(m_translator);
                        ctlChildRight = new DeltaRowsetTreeControl(m_translator);
                        break;
                    case "DELTACRDGRP":
                        ctlChildLeft = new DeltaNodeControl(m_translator);
                        ctlChildRight = new DeltaNodeControl(m_translator);
                        break;
                    case "DELTAHTMLFILE":
                        ctlChildLeft = new DeltaHtmlFileControl(m_translator);
                        ctlChildRight = new DeltaHtmlFileControl(m_translator);
                        break;
                    case "DELTAHTMLFILELST":
                        ctlChildLeft = new DeltaHtmlFileLstControl(m_translator);
                        ctlChildRight = new DeltaHtmlFileLstControl(m_translator);
                        break;
                    case "DELTAATOM":
                        ctlChildLeft = new DeltaAtomControl(m_translator);
                        ctlChildRight = new DeltaAtomControl(m_translator);
                        // The first primary key value picks the atom variant. For example, "2"
                        // gives "DELTAATOM_ERROR_MSG", and any value other than "1", "2" or "3"
                        // keeps "DELTAATOM".
                        switch (m_nodeDelta.PrimaryKeyItem[0])
                        {
                            case "1":
                                strControlType = "DELTAATOM_SQL_CMD";
                                break;
                            case "2":
                                strControlType = "DELTAATOM_ERROR_MSG";
                                break;
                            case "3":
                                strControlType = "DELTAATOM_MSG";
                                break;
                            default:
                                strControlType = "DELTAATOM";
                                break;
                        };
                        break;
                    case "DELTABLOB":
                        // Unlike the other pairs, each blob control receives its own side's
                        // connection rather than only the translator.
                        ctlChildLeft = new DeltaBlobControl(m_translator, m_deltaObj.Source1Connection);
                        ctlChildRight = new DeltaBlobControl(m_translator, m_deltaObj.Source2Connection);
                        break;
                    case "DELTABLOBDATA":
                        ctlChildLeft = new DeltaBlobDataControl(m_translator);
                        ctlChildRight = new DeltaBlobDataControl(m_translator);
                        break;
                    case "DELTAACTION":
                        ctlChildLeft = new DeltaActionControl(m_translator);
                        ctlChildRight = new DeltaActionControl(m_translator);
                        break;
                    case "DELTAACTIONTXT":
                        ctlChildLeft = new DeltaActionTxtControl(m_translator);
                        ctlChildRight = new DeltaActionTxtControl(m_translator);
                        break;
                    case "DELTAMENUITEM":
                        ctlChildLeft = new DeltaMenuItemControl(m_translator);
                        ctlChildRight = new DeltaMenuItemControl(m_translator);
                        break;
                    case "DELTAMENUITEMTXT":
                        ctlChildLeft = new DeltaMenuItemTxtControl(m_translator);
                        ctlChildRight = new DeltaMenuItemTxtControl(m_translator);
                        break;
                    case "DELTAMENULIST":
                        ctlChildLeft = new DeltaMenuListControl(m_translator);
                        ctlChildRight = new DeltaMenuListControl(m_translator);
                        break;
                    case "DELTAMENULISTTXT":
                        ctlChildLeft = new DeltaMenuListTxtControl(m_translator);
                        ctlChildRight = new DeltaMenuListTxtControl(m_translator);
                        break;
                    case "DELTAPROENTRY":
                        ctlChildLeft = new DeltaProEntryControl(m_translator);
                        ctlChildRight = new DeltaProEntryControl(m_translator);
                        break;
                    case "DELTAPROFUNCTION":
                        ctlChildLeft = new DeltaProFunctionControl(m_translator);
                        ctlChildRight = new DeltaProFunctionControl(m_translator);
                        break;
                    case "DELTAPROFUNCTXT":
                        ctlChildLeft = new DeltaProFuncTxtControl(m_translator);
                        ctlChildRight = new DeltaProFuncTxtControl(m_translator);
                        break;
                    case "DELTAPROFUNCROLE":
                        ctlChildLeft = new DeltaProFuncRoleControl(m_translator);
                        ctlChildRight = new DeltaProFuncRoleControl(m_translator);
                        break;
                    case "DELTAPROROLE":
                        ctlChildLeft = new DeltaProRoleControl(m_translator);
                        ctlChildRight = new DeltaProRoleControl(m_translator);
                        break;
                    case "DELTAPROROLETXT":
                        ctlChildLeft = new DeltaProRoleTxtControl(m_translator);
                        ctlChildRight = new DeltaProRoleTxtControl(m_translator);
                        break;
                    case "DELTAPROROLEFUNC":
                        ctlChildLeft = new DeltaProRoleFuncControl(m_translator);
                        ctlChildRight = new DeltaProRoleFuncControl(m_translator);
                        break;
                    case "DELTAPROPRGGRP":
                        ctlChildLeft = new DeltaProPrgGrpControl(m_translator);
                        ctlChildRight = new DeltaProPrgGrpControl(m_translator);
                        break;
                    case "DELTAPROPRGGRPMB":
                        ctlChildLeft = new DeltaProPrgGrpMbControl(m_translator);
                        ctlChildRight = new DeltaProPrgGrpMbControl(m_translator);
                        break;
                }

                if(ctlChildLeft != null)
                {
                    ctlChildLeft.DeltaItemType = strControlType;
                    splitContainerResults.Panel1.Controls.Add(ctlChildLeft);
                    // The minimum scroll size is taken from the control's own size before it is
                    // docked to fill, so a panel smaller than the control shows scroll bars
                    // instead of squeezing it.
                    splitContainerResults.Panel1.AutoScrollMinSize = ctlChildLeft.Size;
                    ctlChildLeft.Dock = DockStyle.Fill;

                    // Both panes' controls feed the same handler, which always reads both panes no
                    // matter which control raised the event.
                    ctlChildLeft.TextComparisonEvent += new EventHandler<DeltaReportBaseControl.TextComparisonEventArgs>(ctlChild_TextComparisonEvent);
                }
                if(ctlChildRight != null)
                {
                    ctlChildRight.DeltaItemType = strControlType;
                    // The right control is attached to the left rowset definition, the same
                    // attachment UpdateReportDetail repeats on later nodes.
                    m_deltaObjUIUtil.AttachControlToRowsetDef(ctlChildRight.Controls, rowsetDefLeft);
                    splitContainerResults.Panel2.Controls.Add(ctlChildRight);
                    splitContainerResults.Panel2.AutoScrollMinSize = ctlChildRight.Size;
                    ctlChildRight.Dock = DockStyle.Fill;

                    ctlChildRight.TextComparisonEvent += new EventHandler<DeltaReportBaseControl.TextComparisonEventArgs>(ctlChild_TextComparisonEvent);
                }

            }
        }

        /// <summary>
        /// Does nothing unless both panels hold a control. Otherwise it colours the differences and
        /// writes, for example, "State: Different" for a modified item. A difference type not
        /// listed in the switch leaves the previous status text in place.
        /// </summary>
        protected virtual void UpdateUIDeltaReportDetails()
        {
            DeltaReportBaseControl ctlChildLeft = null;
            DeltaReportBaseControl ctlChildRight = null;

            if (splitContainerResults.Panel1.Controls.Count != 0 && splitContainerResults.Panel2.Controls.Count != 0)
            {
                ctlChildLeft = (DeltaReportBaseControl)splitContainerResults.Panel1.Controls[0];
                ctlChildRight = (DeltaReportBaseControl)splitContainerResults.Panel2.Controls[0];
                DeltaReportBaseControl.HighLightDifferencesInCtrls(m_nodeDelta.DifferenceType, ctlChildLeft, ctlChildRight);
                
                switch (m_nodeDelta.DifferenceType)
                {
                    case DeltaObject.DiffTypeE.DTE_Source1Only:
                        toolStripStatusLabelState.Text = String.Format("{0} {1}", m_strLblState, m_strLblExistsOnlyInSource1);
                        break;
                    case DeltaObject.DiffTypeE.DTE_Source2Only:
                        toolStripStatusLabelState.Text = String.Format("{0} {1}", m_strLblState, m_strLblExistsOnlyInSource2);
                        break;
                    case DeltaObject.DiffTypeE.DTE_Modified:
                        toolStripStatusLabelState.Text = String.Format("{0} {1}", m_strLblState, m_strLblDifferent);
                        break;
                    case DeltaObject.DiffTypeE.DTE_Same:
                        toolStripStatusLabelState.Text = String.Format("{0} {1}", m_strLblState, m_strLblIdentical);
                        break;
                    case DeltaObject.DiffTypeE.DTE_Equivalent:
                        toolStripStatusLabelState.Text = String.Format("{0} {1}", m_strLblState, m_strLblEquivalent);
                        break;
                }
            }
        }

        /// <summary>
        /// Wired to the Load event in InitializeComponent. It gives the first node its highlighting
        /// and status text, which the NodeDelta setter skips on the first assignment.
        /// </summary>
        private void FormLoad(object sender, EventArgs e)
        {
            UpdateUIDeltaReportDetails();
        }

        /// <summary>
        /// The event field is copied to a local before the null check, so the handler cannot be
        /// removed between the check and the call. The title joins the form caption and the field
        /// prompt; for example, caption "Orders" and prompt "Name" give "Orders-Name". Text1 and
        /// SrcName1 always come from the left pane.
        /// </summary>
        private void ctlChild_TextComparisonEvent(object sender, DeltaReportBaseControl.TextComparisonEventArgs e)
        {
            DeltaReportBaseControl ctlLeft = null;
            DeltaReportBaseControl ctlRight = null;
            EventHandler<TextDiffDetailEventArgs> handler = TextDiffDetailEvent;
            ctlLeft = splitContainerResults.Panel1.Controls[0] as DeltaReportBaseControl;
            ctlRight = splitContainerResults.Panel2.Controls[0] as DeltaReportBaseControl;

            if (handler != null && ctlLeft != null && ctlRight != null)
            {
                Control ctlText1, ctlText2;
                ctlText1 = FindFldTextBox(ctlLeft.Controls, e.Field.Name);
                ctlText2 = FindFldTextBox(ctlRight.Controls, e.Field.Name);

                handler(this, new TextDiffDetailEventArgs(this.Text + "-" + e.Field.Prompt, ctlText1.Text, ctlText2.Text, GetCompFullPath(ctlLeft), GetCompFullPath(ctlRight)));
            }
        }

        /// <summary>
        /// Joins every key part except the last with "/"; for example, {"A", "B", "C"} gives "A/B".
        /// A null key gives null.
        /// </summary>
        private String GetCompFullPath(DeltaReportBaseControl ctlCompDetails)
        {
            string[] arrFullKey = ctlCompDetails.GetFullKey();
            string strFullPath = null;
            if (arrFullKey != null)
            {
                strFullPath = String.Join("/", arrFullKey, 0, arrFullKey.Length - 1);
            }

            return strFullPath;
        }

        /// <summary>
        /// This is a depth-first search that returns the first FldTextBox or DalteRiaField whose field
        /// name matches. It returns null when there is none. A control that does not match is still
        /// searched through its children.
        /// </summary>
        protected Control FindFldTextBox(Control.ControlCollection ctlContainer, String strFldName)
        {
            Control retCtl = null;
            int nControlCount = ctlContainer.Count;
            // The !(retCtl != null) test stops the scan at the first match, including a match
            // returned from a nested call, so earlier siblings take precedence over deeper
            // controls in later siblings.
            for (int i = 0; i < nControlCount && !(retCtl != null); i++)
            {
                if ((ctlContainer[i] is FldTextBox && ((FldTextBox)ctlContainer[i]).FieldFullName.FieldName == strFldName) || (ctlContainer[i] is DalteRiaField && ((DalteRiaField)ctlContainer[i]).FieldName == strFldName))
                {
                    retCtl = ctlContainer[i];
                }
                else
                {
                    retCtl = FindFldTextBox(ctlContainer[i].Controls, strFldName);
                }
            }
            return retCtl;
        }

        /// <summary>
        /// Casts Controls[0] of both panels directly, so it must only be called after a node has
        /// been shown and both panes hold a detail control.
        /// </summary>
        public void RefreshLabelsColor()
        {
            DeltaReportBaseControl ctlChildLeft = null;
            DeltaReportBaseControl ctlChildRight = null;

            ctlChildLeft = (DeltaReportBaseControl)splitContainerResults.Panel1.Controls[0];
            ctlChildRight = (DeltaReportBaseControl)splitContainerResults.Panel2.Controls[0];
            DeltaReportBaseControl.HighLightDifferencesInCtrls(m_nodeDelta.DifferenceType, ctlChildLeft, ctlChildRight);
        }

        /// <summary>
        /// One handler serves both edit buttons: the second argument is true only for the right
        /// button. The form must be hosted by a FormDeltaReportMDI parent, or the cast fails.
        /// </summary>
        private void tsBtnEdit_Click(object sender, EventArgs e)
        {
            ((FormDeltaReportMDI)ParentForm).LaunchEditor(m_nodeDelta, sender == tsBtnEditRight);
        }

        /// <summary>
        /// The mouse wheel always syncs, even for horizontal movement, because only the vertical
        /// position is copied.
        /// </summary>
        private void SplitPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            SyncScroll(sender as SplitterPanel);
        }

        void SplitPanel_Scroll(object sender, ScrollEventArgs e)
        {
            // Horizontal scroll-bar movement is ignored, so the panes can be scrolled sideways
            // independently.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                SyncScroll(sender as SplitterPanel);
            }
        }

        /// <summary>
        /// Copies the moved panel's vertical position to the other panel. If the first assignment
        /// does not leave the two values equal, it is made once more.
        /// </summary>
        void SyncScroll(SplitterPanel splitPanel)
        {
            SplitterPanel thePanel;
            SplitterPanel panelToSync;

            if (splitPanel == splitContainerResults.Panel1)
            {
                thePanel = splitContainerResults.Panel1;
                panelToSync = splitContainerResults.Panel2;
            }
            else
            {
                thePanel = splitContainerResults.Panel2;
                panelToSync = splitContainerResults.Panel1;
            }
            panelToSync.VerticalScroll.Value = thePanel.VerticalScroll.Value;
            if (panelToSync.VerticalScroll.Value != thePanel.VerticalScroll.Value)
            {
                panelToSync.VerticalScroll.Value = thePanel.VerticalScroll.Value;
            }
        }

        /// <summary>
        /// Only forwards the current node; the tree view form decides which node comes before it.
        /// </summary>
        private void tsBtnPrevDiff_Click(object sender, EventArgs e)
        {
            m_formTreeviewDiff.PreviousDifference(m_nodeDelta);
        }

        /// <summary>
        /// Only forwards the current node; the tree view form decides which node comes after it.
        /// </summary>
        private void tsBtnNextDiff_Click(object sender, EventArgs e)
        {
            m_formTreeviewDiff.NextDifference(m_nodeDelta);
        }

        #region IUIConfiguration Members

        /// <summary>
        /// Immutable data passed with TextDiffDetailEvent. Text1 and SrcName1 describe the left
        /// pane, and Text2 and SrcName2 describe the right pane.
        /// </summary>
        public class TextDiffDetailEventArgs : EventArgs
        {
            private String m_strTitle;
            private String m_strText1;
            private String m_strText2;
            private String m_strSrcName1;
            private String m_strSrcName2;

            public TextDiffDetailEventArgs(String strTitle, String strText1, String strText2, String strSrcName1, String strSrcName2)
                : base()
            {
                m_strTitle = strTitle;
                m_strText1 = strText1;
                m_strText2 = strText2;
                m_strSrcName1 = strSrcName1;
                m_strSrcName2 = strSrcName2;
            }

            public String Title
            {
                get
                {
                    return m_strTitle;
                }
            }

            public String Text1
            {
                get
                {
                    return m_strText1;
                }
            }

            public String Text2
            {
                get
                {
                    return m_strText2;
                }
            }

            public String SrcName1
            {
                get
                {
                    return m_strSrcName1;
                }
            }

            public String SrcName2
            {
                get
                {
                    return m_strSrcName2;
                }
            }
        }

        /// <summary>
        /// Restores window state, position and per-control state only when the stored VERSION
        /// attribute is exactly "1". A missing helper or node, or any other version, leaves the
        /// designer layout unchanged.
        /// </summary>
        public void LoadState(UIConfigurationHelper helper, XmlNode node)
        {
            if (helper != null && node != null)
            {
                Point ptPos;
                Size szSize;
                string strVersion = helper.GetNodeAttribute(node, "VERSION");
                if (strVersion != null && strVersion == "1")
                {
                    helper.LoadFormWindowState(this, node);
                    helper.LoadFormPosState(this, node, out ptPos, out szSize);

                    foreach (Control ctlItem in Controls)
                    {
                        helper.LoadControlState(node, ctlItem);
                    }
                }
            }

        }

        /// <summary>
        /// Clears the node before writing, so values from an earlier save do not survive. The
        /// VERSION "1" written here is the one LoadState requires.
        /// </summary>
        public void SaveState(UIConfigurationHelper helper, XmlNode node)
        {
            if (helper != null && node != null)
            {
                node.RemoveAll();
                helper.SetNodeAttribute(node, "VERSION", "1");
                helper.SaveFormPosState(this, node, Location, Size);

                foreach (Control ctlItem in Controls)
                {
                    helper.SaveControlState(node, ctlItem);
                }
            }

        }
        #endregion

        /// <summary>
        /// The key is the form name followed by the item's rowset definition name, so each kind of
        /// item keeps its own layout. For example, a definition named "ABC" uses
        /// "FormDeltaReportDetailsABC". This reads m_nodeDelta, so a node must be set before the
        /// form loads or closes whenever a configuration helper is present.
        /// </summary>
        private XmlNode GetFormDeltaNode()
        {
            XmlNode nodeRet = null;
            if (m_configHelper != null)
            {
                string strFormKeyName = Name + m_nodeDelta.PrimaryKeyItem.m_strRowsetDefName;
                nodeRet = m_configHelper.FindNode(null, strFormKeyName);
            }
            return nodeRet;
        }

        /// <summary>
        /// State is restored before base.OnLoad raises the Load event, so FormLoad runs on the
        /// restored layout.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            LoadState(m_configHelper, GetFormDeltaNode());
            base.OnLoad(e);
        }

        /// <summary>
        /// Layout is saved before the base class raises Closing, so it is written even if a Closing
        /// handler then cancels the close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            SaveState(m_configHelper, GetFormDeltaNode());
            base.OnClosing(e);
        }

        /// <summary>
        /// Designer-generated layout. The split container is added to Controls before the toolbar
        /// and status strip. WinForms docks controls from the end of the collection, so the toolbar
        /// and status strip take the top and bottom edges first and the split container fills the
        /// space left between them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDeltaReportDetails));
            this.splitContainerResults = new System.Windows.Forms.SplitContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelState = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusSpacer = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripToolbar = new System.Windows.Forms.ToolStrip();
            this.tsBtnEditLeft = new System.Windows.Forms.ToolStripButton();
            this.tsBtnEditRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnPrevDiff = new System.Windows.Forms.ToolStripButton();
            this.tsBtnNextDiff = new System.Windows.Forms.ToolStripButton();
            this.splitContainerResults.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStripToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerResults
            // 
            this.splitContainerResults.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerResults.Location = new System.Drawing.Point(0, 39);
            this.splitContainerResults.Name = "splitContainerResults";
            this.splitContainerResults.Panel1.AutoScroll = true;
            this.splitContainerResults.Panel2.AutoScroll = true;
            this.splitContainerResults.Size = new System.Drawing.Size(916, 471);
            this.splitContainerResults.SplitterDistance = 452;
            this.splitContainerResults.TabIndex = 2;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelState,
            this.toolStripStatusSpacer,
            this.toolStripStatusLabelInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 510);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(916, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelState
            // 
            this.toolStripStatusLabelState.Name = "toolStripStatusLabelState";
            this.toolStripStatusLabelState.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusSpacer
            // 
            this.toolStripStatusSpacer.Name = "toolStripStatusSpacer";
            this.toolStripStatusSpacer.Size = new System.Drawing.Size(1027, 17);
            this.toolStripStatusSpacer.Spring = true;
            // 
            // toolStripStatusLabelInfo
            // 
            this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
            this.toolStripStatusLabelInfo.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripToolbar
            // 
            this.toolStripToolbar.GripMargin = new System.Windows.Forms.Padding(4);
            this.toolStripToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripToolbar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnEditLeft,
            this.tsBtnEditRight,
            this.toolStripSeparator1,
            this.tsBtnPrevDiff,
            this.tsBtnNextDiff});
            this.toolStripToolbar.Location = new System.Drawing.Point(0, 0);
            this.toolStripToolbar.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripToolbar.Name = "toolStripToolbar";
            this.toolStripToolbar.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.toolStripToolbar.Size = new System.Drawing.Size(916, 39);
            this.toolStripToolbar.TabIndex = 3;
            this.toolStripToolbar.Text = "toolStrip1";
            // 
            // tsBtnEditLeft
            // 
            this.tsBtnEditLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsBtnEditLeft.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnEditLeft.Image")));
            this.tsBtnEditLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnEditLeft.Name = "tsBtnEditLeft";
            this.tsBtnEditLeft.Size = new System.Drawing.Size(153, 36);
            this.tsBtnEditLeft.Text = "Edit component left";
            this.tsBtnEditLeft.Click += new System.EventHandler(this.tsBtnEdit_Click);
            // 
            // tsBtnEditRight
            // 
            this.tsBtnEditRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsBtnEditRight.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnEditRight.Image")));
            this.tsBtnEditRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnEditRight.Name = "tsBtnEditRight";
            this.tsBtnEditRight.Size = new System.Drawing.Size(161, 36);
            this.tsBtnEditRight.Text = "Edit component right";
            this.tsBtnEditRight.Click += new System.EventHandler(this.tsBtnEdit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // tsBtnPrevDiff
            // 
            this.tsBtnPrevDiff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrevDiff.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrevDiff.Image")));
            this.tsBtnPrevDiff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrevDiff.Name = "tsBtnPrevDiff";
            this.tsBtnPrevDiff.Size = new System.Drawing.Size(36, 36);
            this.tsBtnPrevDiff.Text = "Previous Difference";
            this.tsBtnPrevDiff.Click += new System.EventHandler(this.tsBtnPrevDiff_Click);
            // 
            // tsBtnNextDiff
            // 
            this.tsBtnNextDiff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnNextDiff.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnNextDiff.Image")));
            this.tsBtnNextDiff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnNextDiff.Name = "tsBtnNextDiff";
            this.tsBtnNextDiff.Size = new System.Drawing.Size(36, 36);
            this.tsBtnNextDiff.Text = "Next Difference";
            this.tsBtnNextDiff.Click += new System.EventHandler(this.tsBtnNextDiff_Click);
            // 
            // FormDeltaReportDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 532);
            this.Controls.Add(this.splitContainerResults);
            this.Controls.Add(this.toolStripToolbar);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDeltaReportDetails";
            this.ShowInTaskbar = false;
            this.Text = "FormDeltaReportDetails";
            this.Load += new System.EventHandler(this.FormLoad);
            this.splitContainerResults.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStripToolbar.ResumeLayout(false);
            this.toolStripToolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
