/*
 * Shows the two versions of one delta node side by side. Setting deltaObj builds a UI helper for
 * that object; setting nodeDelta then reads the node's data, picks a pair of detail controls from
 * the rowset node's alternate name, and puts one in each half of the split container in place of
 * the previous pair. The Load handler highlights differences between the pair and writes the
 * difference state to the status bar, and RefreshLabelsColor repeats the highlighting later. A
 * text-comparison request from either detail control is passed on as TextDiffDetailEvent with both
 * field texts and both component paths, scrolling either panel vertically moves the other to the
 * same position, and the edit buttons ask the parent MDI form to open an editor for the left or
 * right source. deltaObj must be set before nodeDelta, because ShowDifferences does nothing while
 * m_deltaObj is null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window.Ext;
using misavia.Delta.DeltaReportForms;
using DalteRia.Toolkit.Window;
using System.Drawing;

namespace misavia.Delta
{
    public partial class FormDeltaReportDetails : Form
    {
        /// <summary>
        /// Created by the deltaObj setter from the same DeltaObject; ShowDifferences uses it only
        /// to attach the right-hand control to a rowset definition.
        /// </summary>
        private DeltaObjectUIUtil m_deltaObjUIUtil;
        private DeltaObject m_deltaObj = null;
        /// <summary>
        /// The node being shown. Assigning it through nodeDelta rebuilds the panels at once; Load,
        /// RefreshLabelsColor and the edit buttons read it later.
        /// </summary>
        private DeltaObject.DeltaNode m_nodeDelta;
        private ControlTextTranslator m_translator;
        /// <summary>
        /// Passed only to the program and application-macro detail controls.
        /// </summary>
        private bool m_bSQLD;

        /// <summary>
        /// These defaults are replaced by translated text in the constructor; the Load handler
        /// joins the state label with one of the other five, giving for example "State: Different".
        /// </summary>
        private String m_strLblState = "State:";
        private String m_strLblIdentical = "Identical";
        private String m_strLblDifferent = "Different";
        private String m_strLblExistsOnlyInSource1 = "Exists only in source 1";
        private String m_strLblExistsOnlyInSource2 = "Exists only in source 2";
        private String m_strLblEquivalent = "Equivalent";
#region TextDiffDetailEventArgs Class
        /// <summary>
        /// Event data for TextDiffDetailEvent: a title, then for the left and right sides the
        /// field's text and the component path built by GetCompFullPath, which can be null.
        /// </summary>
        public class TextDiffDetailEventArgs : EventArgs
        {
            private String m_strTitle;
            private String m_strText1;
            private String m_strText2;
            private String m_strSrcName1;
            private String m_strSrcName2;
            
            /// <summary>
            /// Stores the values as given with no checks, so null values pass through to the
            /// handler unchanged.
            /// </summary>
            public TextDiffDetailEventArgs(String strTitle, String strText1, String strText2, String strSrcName1, String strSrcName2)
            {
                m_strTitle = strTitle;
                m_strText1 = strText1;
                m_strText2 = strText2;
                m_strSrcName1 = strSrcName1;
                m_strSrcName2 = strSrcName2;
            }

            public String Title
            {
                get { return m_strTitle; }
            }

            public String Text1
            {
                get { return m_strText1; }
            }

            public String Text2
            {
                get { return m_strText2; }
            }

            public String SrcName1
            {
                get { return m_strSrcName1; }
            }

            public String SrcName2
            {
                get { return m_strSrcName2; }
            }
        }
#endregion

        /// <summary>
        /// InitializeComponent has to run first because it creates the buttons and panels used
        /// below. The status texts are fetched from the translator once here and are not looked up
        /// again.
        /// </summary>
        public FormDeltaReportDetails(ControlTextTranslator translator, bool bSQLD)
        {
            InitializeComponent();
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

            // Both panels share the same two handlers; SyncScroll works out from the sender which
            // panel is the source and which is the target.
            splitContainerResults.Panel1.Scroll += new ScrollEventHandler(SplitPanel_Scroll);
            splitContainerResults.Panel1.MouseWheel += new MouseEventHandler(SplitPanel_MouseWheel);
            splitContainerResults.Panel2.Scroll += new ScrollEventHandler(SplitPanel_Scroll);
            splitContainerResults.Panel2.MouseWheel += new MouseEventHandler(SplitPanel_MouseWheel);
        }

        /// <summary>
        /// Raised by ctlChild_TextComparisonEvent, and only when a handler is attached and both
        /// panels hold a detail control.
        /// </summary>
        public event EventHandler<TextDiffDetailEventArgs> TextDiffDetailEvent;

        /// <summary>
        /// Write-only. Replacing the object also creates a new UI helper, but the panels keep their
        /// old controls until nodeDelta is set again.
        /// </summary>
        public DeltaObject deltaObj
        {
            set 
            { 
                m_deltaObj = value;
                m_deltaObjUIUtil = new DeltaObjectUIUtil(m_deltaObj);
            }
        }

        /// <summary>
        /// The setter calls ShowDifferences straight away, so deltaObj must already be set;
        /// otherwise the node is stored but the panels are left as they were.
        /// </summary>
        public DeltaObject.DeltaNode nodeDelta
        {
            get { return m_nodeDelta; }
            set
            {
                m_nodeDelta = value;
                ShowDifferences();
            }
        }

        /// <summary>
        /// Rebuilds the pair of detail controls for m_nodeDelta: reads the node's data, looks up
        /// its rowset nodes, sets the edit buttons, disposes the previous pair, creates a new pair
        /// of the matching type and docks one in each panel. Nothing changes while either field is
        /// null.
        /// </summary>
        private void ShowDifferences()
        {
            DalteRia.Application application;
            RowsetTreeDefNode rsNode1;
            RowsetTreeDefNode rsNode2;
            DeltaReportBaseControl ctlDetails1 = null;
            DeltaReportBaseControl ctlDetails2 = null;

            if (m_deltaObj != null && m_nodeDelta != null)
            {
                // Called before any control is built, so the node's data is read again on every
                // call.
                m_deltaObj.ReadData(m_nodeDelta);
                application = m_deltaObj.RepositoryConnection.Application;
                // The node's primary-key rowset definition name is looked up in source 1's tree;
                // rsNode1 then decides the control type and the default item type, and the
                // matching source 2 node is looked up from it.
                rsNode1 = m_deltaObj.Source1RowsetTreeDef.FindNode(m_nodeDelta.PrimaryKeyItem.m_strRowsetDefName);
                rsNode2 = m_deltaObj.FindSource2Node(rsNode1);
                
                // Reference comparison: a side counts as editable only when its connection is the
                // very same object as the repository connection.
                bool bSource1Connected = m_deltaObj.Source1Connection == m_deltaObj.RepositoryConnection;
                bool bSource2Connected = m_deltaObj.Source2Connection == m_deltaObj.RepositoryConnection;
                // A side's edit button is enabled when that side is the repository connection and
                // the item exists there (Source1Only or Source2Only for that side, Equivalent, or
                // Different); Same is excluded. Example: a Source2Only node with both sides
                // connected leaves left disabled and right enabled.
                tsBtnEditLeft.Enabled = bSource1Connected &&
                                ((m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.Source1Only) || (m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.Equivalent) || (m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.Different));
                tsBtnEditRight.Enabled = bSource2Connected &&
                            ((m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.Source2Only) || (m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.Equivalent) || (m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.Different));
                // When connected, the tooltip repeats the button's translated text; otherwise it
                // is text fetched from the application's atoms under the key
                // lblCantEditConnection.
                tsBtnEditLeft.ToolTipText = bSource1Connected ?
                    m_translator.GetItemText(tsBtnEditLeft.Name, "Text") : application.GetAtomText("lblCantEditConnection", AtomType.String);
                tsBtnEditRight.ToolTipText = bSource2Connected ?
                    m_translator.GetItemText(tsBtnEditRight.Name, "Text") : application.GetAtomText("lblCantEditConnection", AtomType.String);


                // Each panel holds at most one control, because this method removes the old one
                // before adding a new one, so index 0 is the previous detail control. It is
                // disposed here and not reused.
                if (splitContainerResults.Panel1.Controls.Count != 0)
                {
                    ctlDetails1 = (DeltaReportBaseControl)splitContainerResults.Panel1.Controls[0];
                    splitContainerResults.Panel1.Controls.Remove(ctlDetails1);
                    ctlDetails1.Dispose();
                }
                if (splitContainerResults.Panel2.Controls.Count != 0)
                {
                    ctlDetails2 = (DeltaReportBaseControl)splitContainerResults.Panel2.Controls[0];
                    splitContainerResults.Panel2.Controls.Remove(ctlDetails2);
                    ctlDetails2.Dispose();
                }

                // The item type defaults to the rowset definition name; only the DELTAATOM case
                // below replaces it.
                String strItemType = rsNode1.RowsetDef.Name;
                // The match is case-insensitive through ToUpper. An alternate name not listed
                // leaves both controls null, so after the old pair is removed both panels stay
                // empty.
                switch (rsNode1.AlternateName.ToUpper())
                {
                    case "DELTASYS":
                        ctlDetails1 = new DeltaSysControl(m_translator);
                        ctlDetails2 = new DeltaSysControl(m_translator);
                        break;
                    case "DELTASECTION":
                        ctlDetails1 = new DeltaSectionControl(m_translator);
                        ctlDetails2 = new DeltaSectionControl(m_translator);
                        break;
                    case "DELTACOL":
                        ctlDetails1 = new DeltaColumnControl(m_translator);
                        ctlDetails2 = new DeltaColumnControl(m_translator);
                        break;
                    case "DELTATABLE":
                        ctlDetails1 = new DeltaTableControl(m_translator);
                        ctlDetails2 = new DeltaTableControl(m_translator);
                        break;
                    case "DELTATABLECOL":
                        ctlDetails1 = new DeltaTableColControl(m_translator);
                        ctlDetails2 = new DeltaTableColControl(m_translator);
                        break;
                    case "DELTATABLEIND":
                        ctlDetails1 = new DeltaTableIndControl(m_translator);
                        ctlDetails2 = new DeltaTableIndControl(m_translator);
                        break;
                    case "DELTATABLEINDCOL":
                        ctlDetails1 = new DeltaTableIndColControl(m_translator);
                        ctlDetails2 = new DeltaTableIndColControl(m_translator);
                        break;
                    case "DELTATABLEFK":
                        ctlDetails1 = new DeltaTableFkControl(m_translator);
                        ctlDetails2 = new DeltaTableFkControl(m_translator);
                        break;
                    case "DELTATABLEFKCOL":
                        ctlDetails1 = new DeltaTableFkColControl(m_translator);
                        ctlDetails2 = new DeltaTableFkColControl(m_translator);
                        break;
                    case "DELTAFLD":
                        ctlDetails1 = new DeltaFldControl(m_translator);
                        ctlDetails2 = new DeltaFldControl(m_translator);
                        break;
                    case "DELTAFLDTXT":
                        ctlDetails1 = new DeltaFldTxtControl(m_translator);
                        ctlDetails2 = new DeltaFldTxtControl(m_translator);
                        break;
                    case "DELTAPROGRAM":
                        // Program and application-macro controls are the only ones that also get
                        // the m_bSQLD flag.
                        ctlDetails1 = new DeltaProgramControl(m_translator, m_bSQLD);
                        ctlDetails2 = new DeltaProgramControl(m_translator, m_bSQLD);
                        break;
                    case "DELTAPROGRAMTXT":
                        ctlDetails1 = new DeltaProgramTxtControl(m_translator);
                        ctlDetails2 = new DeltaProgramTxtControl(m_translator);
                        break;
                    case "DELTAAPPMACRO":
                        ctlDetails1 = new DeltaAppMacroControl(m_translator, m_bSQLD);
                        ctlDetails2 = new DeltaAppMacroControl(m_translator, m_bSQLD);
                        break;
                    case "DELTAAPPMACROARG":
                        ctlDetails1 = new DeltaAppMacroArgControl(m_translator);
                        ctlDetails2 = new DeltaAppMacroArgControl(m_translator);
                        break;
                    case "DELTAMODULE":
                        ctlDetails1 = new DeltaModuleControl(m_translator);
                        ctlDetails2 = new DeltaModuleControl(m_translator);
                        break;
                    case "DELTAMODULELST":
                        ctlDetails1 = new DeltaModuleLstControl(m_translator);
                        ctlDetails2 = new DeltaModuleLstControl(m_translator);
                        break;
                    case "DELTAGRP":
                        ctlDetails1 = new DeltaRowsetControl(m_translator);
                        ctlDetails2 = new DeltaRowsetControl(m_translator);
                        break;
                    case "DELTAGRPTXT":
                        ctlDetails1 = new DeltaRowsetTxtControl(m_translator);
                        ctlDetails2 = new DeltaRowsetTxtControl(m_translator);
                        break;
                    case "DELTAGRPFLD":
                        ctlDetails1 = new DeltaRowsetFldControl(m_translator);
                        ctlDetails2 = new DeltaRowsetFldControl(m_translator);
                        break;
                    case "DELTAGRPFLDTXT":
                        ctlDetails1 = new DeltaRowsetFldTxtControl(m_translator);
                        ctlDetails2 = new DeltaRowsetFldTxtControl(m_translator);
                        break;
                    case "DELTAGRPCTL":
                        ctlDetails1 = new DeltaRowsetCtlControl(m_translator);
                        ctlDetails2 = new DeltaRowsetCtlControl(m_translator);
                        break;
                    case "DELTACRD":
                        ctlDetails1 = new DeltaRowsetTreeControl(m_translator);
                        ctlDetails2 = new DeltaRowsetTreeControl(m_translator);
                        break;
                    case "DELTACRDGRP":
                        ctlDetails1 = new DeltaNodeControl(m_translator);
                        ctlDetails2 = new DeltaNodeControl(m_translator);
                        break;
                    case "DELTAHTMLFILE":
                        ctlDetails1 = new DeltaHtmlFileControl(m_translator);
                        ctlDetails2 = new DeltaHtmlFileControl(m_translator);
                        break;
                    case "DELTAHTMLFILELST":
                        ctlDetails1 = new DeltaHtmlFileLstControl(m_translator);
                        ctlDetails2 = new DeltaHtmlFileLstControl(m_translator);
                        break;
                    case "DELTAATOM":
                        ctlDetails1 = new DeltaAtomControl(m_translator);
                        ctlDetails2 = new DeltaAtomControl(m_translator);
                        // The first primary-key value picks a more specific item type for both
                        // atom controls; any value other than the three listed keeps DELTAATOM.
                        switch (m_nodeDelta.PrimaryKeyItem[0])
                        {
                            case "1":
                                strItemType = "DELTAATOM_SQL_CMD";
                                break;
                            case "2":
                                strItemType = "DELTAATOM_ERROR_MSG";
                                break;
                            case "3":
                                strItemType = "DELTAATOM_MSG";
                                break;
                            default:
                                strItemType = "DELTAATOM";
                                break;
                        }
                        break;
                    case "DELTABLOB":
                        // Blob controls are the only ones given a connection, each getting its own
                        // side's: source 1 on the left, source 2 on the right.
                        ctlDetails1 = new DeltaBlobControl(m_translator, m_deltaObj.Source1Connection);
                        ctlDetails2 = new DeltaBlobControl(m_translator, m_deltaObj.Source2Connection);
                        break;
                    case "DELTABLOBDATA":
                        ctlDetails1 = new DeltaBlobDataControl(m_translator);
                        ctlDetails2 = new DeltaBlobDataControl(m_translator);
                        break;
                    case "DELTAACTION":
                        ctlDetails1 = new DeltaActionControl(m_translator);
                        ctlDetails2 = new DeltaActionControl(m_translator);
                        break;
                    case "DELTAACTIONTXT":
                        ctlDetails1 = new DeltaActionTxtControl(m_translator);
                        ctlDetails2 = new DeltaActionTxtControl(m_translator);
                        break;
                    case "DELTAMENUITEM":
                        ctlDetails1 = new DeltaMenuItemControl(m_translator);
                        ctlDetails2 = new DeltaMenuItemControl(m_translator);
                        break;
                    case "DELTAMENUITEMTXT":
                        ctlDetails1 = new DeltaMenuItemTxtControl(m_translator);
                        ctlDetails2 = new DeltaMenuItemTxtControl(m_translator);
                        break;
                    case "DELTAMENULIST":
                        ctlDetails1 = new DeltaMenuListControl(m_translator);
                        ctlDetails2 = new DeltaMenuListControl(m_translator);
                        break;
                    case "DELTAMENULISTTXT":
                        ctlDetails1 = new DeltaMenuListTxtControl(m_translator);
                        ctlDetails2 = new DeltaMenuListTxtControl(m_translator);
                        break;
                    case "DELTAPROENTRY":
                        ctlDetails1 = new DeltaProEntryControl(m_translator);
                        ctlDetails2 = new DeltaProEntryControl(m_translator);
                        break;
                    case "DELTAPROFUNCTION":
                        ctlDetails1 = new DeltaProFunctionControl(m_translator);
                        ctlDetails2 = new DeltaProFunctionControl(m_translator);
                        break;
                    case "DELTAPROFUNCTXT":
                        ctlDetails1 = new DeltaProFuncTxtControl(m_translator);
                        ctlDetails2 = new DeltaProFuncTxtControl(m_translator);
                        break;
                    case "DELTAPROFUNCROLE":
                        ctlDetails1 = new DeltaProFuncRoleControl(m_translator);
                        ctlDetails2 = new DeltaProFuncRoleControl(m_translator);
                        break;
                    case "DELTAPROROLE":
                        ctlDetails1 = new DeltaProRoleControl(m_translator);
                        ctlDetails2 = new DeltaProRoleControl(m_translator);
                        break;
                    case "DELTAPROROLETXT":
                        ctlDetails1 = new DeltaProRoleTxtControl(m_translator);
                        ctlDetails2 = new DeltaProRoleTxtControl(m_translator);
                        break;
                    case "DELTAPROROLEFUNC":
                        ctlDetails1 = new DeltaProRoleFuncControl(m_translator);
                        ctlDetails2 = new DeltaProRoleFuncControl(m_translator);
                        break;
                    case "DELTAPROPRGGRP":
                        ctlDetails1 = new DeltaProPrgGrpControl(m_translator);
                        ctlDetails2 = new DeltaProPrgGrpControl(m_translator);
                        break;
                    case "DELTAPROPRGGRPMB":
                        ctlDetails1 = new DeltaProPrgGrpMbControl(m_translator);
                        ctlDetails2 = new DeltaProPrgGrpMbControl(m_translator);
                        break;
                }
                // AutoScrollMinSize is read from the control's size before Dock is set to Fill, so
                // the panel can scroll when it is smaller than the control's size at creation. The
                // child's text-comparison event is wired to this form so it can be raised as
                // TextDiffDetailEvent.
                if (ctlDetails1 != null)
                {
                    splitContainerResults.Panel1.Controls.Add(ctlDetails1);
                    splitContainerResults.Panel1.AutoScrollMinSize = ctlDetails1.Size;
                    ctlDetails1.Dock = DockStyle.Fill;
                    ctlDetails1.DeltaItemType = strItemType;
                    ctlDetails1.TextComparisonEvent += new EventHandler<DeltaReportBaseControl.TextComparisonEventArgs>(ctlChild_TextComparisonEvent);
                }
                if (ctlDetails2 != null)
                {
                    // Only the right-hand control is attached to a rowset definition, and the node
                    // passed is source 1's rsNode1.
                    m_deltaObjUIUtil.AttachControlToRowsetDef(ctlDetails2.Controls, rsNode1);
                    splitContainerResults.Panel2.Controls.Add(ctlDetails2);
                    splitContainerResults.Panel2.AutoScrollMinSize = ctlDetails2.Size;
                    ctlDetails2.Dock = DockStyle.Fill;
                    ctlDetails2.DeltaItemType = strItemType;
                    ctlDetails2.TextComparisonEvent += new EventHandler<DeltaReportBaseControl.TextComparisonEventArgs>(ctlChild_TextComparisonEvent);
                }
            }
        }

        /// <summary>
        /// Runs when the form is first loaded. Highlighting and the status text are applied only
        /// when both panels hold a control; the status text is written only here, so it shows the
        /// node that was current at load.
        /// </summary>
        private void FormDeltaReportDetails_Load(object sender, EventArgs e)
        {
            DeltaReportBaseControl ctlDetails1 = null;
            DeltaReportBaseControl ctlDetails2 = null;
            if (splitContainerResults.Panel1.Controls.Count != 0 && splitContainerResults.Panel2.Controls.Count != 0)
            {
                ctlDetails1 = (DeltaReportBaseControl)splitContainerResults.Panel1.Controls[0];
                ctlDetails2 = (DeltaReportBaseControl)splitContainerResults.Panel2.Controls[0];
                DeltaReportBaseControl.HighLightDifferencesInCtrls(m_nodeDelta.DifferenceType, ctlDetails1, ctlDetails2);
                // Each of the five listed difference types selects one translated label; a value
                // not listed leaves the status text unchanged.
                switch (m_nodeDelta.DifferenceType)
                {
                    case DeltaObject.DiffTypeE.Same:
                        toolStripStatusLabelState.Text = string.Format("{0} {1}", m_strLblState, m_strLblIdentical);
                        break;
                    case DeltaObject.DiffTypeE.Different:
                        toolStripStatusLabelState.Text = string.Format("{0} {1}", m_strLblState, m_strLblDifferent);
                        break;
                    case DeltaObject.DiffTypeE.Source1Only:
                        toolStripStatusLabelState.Text = string.Format("{0} {1}", m_strLblState, m_strLblExistsOnlyInSource1);
                        break;
                    case DeltaObject.DiffTypeE.Source2Only:
                        toolStripStatusLabelState.Text = string.Format("{0} {1}", m_strLblState, m_strLblExistsOnlyInSource2);
                        break;
                    case DeltaObject.DiffTypeE.Equivalent:
                        toolStripStatusLabelState.Text = string.Format("{0} {1}", m_strLblState, m_strLblEquivalent);
                        break;
                }
            }
        }

        /// <summary>
        /// Turns a child's text-comparison request into TextDiffDetailEvent. Copying the event into
        /// a local first means the null check and the call use the same delegate even if handlers
        /// change in between.
        /// </summary>
        void ctlChild_TextComparisonEvent(object sender, DeltaReportBaseControl.TextComparisonEventArgs e)
        {
            Control ctlTextbox1;
            Control ctlTextbox2;
            DeltaReportBaseControl ctlCompDetails1 = null;
            DeltaReportBaseControl ctlCompDetails2 = null;
            EventHandler<TextDiffDetailEventArgs> eventTmp = TextDiffDetailEvent;

            // The as casts give null rather than throwing when a panel's first control is not a
            // detail control, and the method then returns without raising the event.
            ctlCompDetails1 = splitContainerResults.Panel1.Controls[0] as DeltaReportBaseControl;
            ctlCompDetails2 = splitContainerResults.Panel2.Controls[0] as DeltaReportBaseControl;

            if (eventTmp == null || ctlCompDetails1 == null || ctlCompDetails2 == null)
                return;

            // Both sides are searched recursively for the field that raised the request, by the
            // same field name. The title is the form's caption, a dash and the field's prompt.
            ctlTextbox1 = FindFldTextBox(ctlCompDetails1.Controls, e.Field.Name);
            ctlTextbox2 = FindFldTextBox(ctlCompDetails2.Controls, e.Field.Name);

            eventTmp(this, new TextDiffDetailEventArgs(this.Text + "-" + e.Field.Prompt, ctlTextbox1.Text, ctlTextbox2.Text, GetCompFullPath(ctlCompDetails1), GetCompFullPath(ctlCompDetails2)));
        }

        /// <summary>
        /// Joins the control's full key with "/" and leaves out its last element; for example
        /// {"A","B","C"} gives "A/B", a single element gives an empty string, and a null key gives
        /// null.
        /// </summary>
        private String GetCompFullPath(DeltaReportBaseControl ctlCompDetails)
        {
            String[] strFullPath;
            String strFullPathStr = null;

            strFullPath = ctlCompDetails.GetFullKey();
            strFullPathStr = (strFullPath != null ? string.Join("/", strFullPath, 0, strFullPath.Length - 1) : null);

            return strFullPathStr;
        }

        /// <summary>
        /// Depth-first search of a control tree for the first field control bound to strFldName, in
        /// child order; returns null when none is found. The loop stops as soon as a match comes
        /// back from the current control or one of its descendants.
        /// </summary>
        private Control FindFldTextBox(Control.ControlCollection ctlContainer, String strFldName)
        {
            Control ctlTextBox = null;
            int nCtlCount = ctlContainer.Count;
            int nCtlIndex = 0;

            while (nCtlIndex < nCtlCount && ctlTextBox == null)
            {
                // Two kinds of field control are recognised: FldTextBox matches on
                // FieldFullName.FieldName, and DalteRiaField matches on FieldName. Comparison is
                // ordinal and case-sensitive.
                if ((ctlContainer[nCtlIndex] is FldTextBox && ((FldTextBox)ctlContainer[nCtlIndex]).FieldFullName.FieldName == strFldName) ||
                    (ctlContainer[nCtlIndex] is DalteRiaField && ((DalteRiaField)ctlContainer[nCtlIndex]).FieldName == strFldName))
                {
                    ctlTextBox = ctlContainer[nCtlIndex];
                }
                else
                {
                    ctlTextBox = FindFldTextBox(ctlContainer[nCtlIndex].Controls, strFldName);
                }
                nCtlIndex++;
            }
            return ctlTextBox;
        }

        /// <summary>
        /// Applies the difference highlighting again to the pair now shown; expects both panels to
        /// hold a detail control.
        /// </summary>
        public void RefreshLabelsColor()
        {
            DeltaReportBaseControl ctlDetails1 = null;
            DeltaReportBaseControl ctlDetails2 = null;

            ctlDetails1 = (DeltaReportBaseControl)splitContainerResults.Panel1.Controls[0];
            ctlDetails2 = (DeltaReportBaseControl)splitContainerResults.Panel2.Controls[0];
            DeltaReportBaseControl.HighLightDifferencesInCtrls(m_nodeDelta.DifferenceType, ctlDetails1, ctlDetails2);
        }

        /// <summary>
        /// Both edit buttons share this handler; the second argument is true only for the right
        /// button. The parent form is cast to FormDeltaReportMDI, so the form must be hosted as a
        /// child of one.
        /// </summary>
        private void tsBtnEdit_Click(object sender, EventArgs e)
        {
            FormDeltaReportMDI m_frmParent = (FormDeltaReportMDI)this.ParentForm;
            m_frmParent.LaunchEditor(m_nodeDelta, sender == tsBtnEditRight);
        }

        /// <summary>
        /// Any wheel movement over either panel copies that panel's vertical position to the other.
        /// </summary>
        void SplitPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            SyncScroll((SplitterPanel)sender);
        }

        /// <summary>
        /// Horizontal scrolling is ignored; only the vertical position is kept in step.
        /// </summary>
        void SplitPanel_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                SyncScroll((SplitterPanel)sender);
            }
        }

        /// <summary>
        /// The panel passed in is the source, and its vertical scroll position is copied to the
        /// other panel.
        /// </summary>
        void SyncScroll(SplitterPanel splitPanel)
        {
            SplitterPanel splitPanelSrc, splitPanelDst;

            if (splitPanel == splitContainerResults.Panel1)
            {
                splitPanelSrc = splitContainerResults.Panel1;
                splitPanelDst = splitContainerResults.Panel2;
            }
            else
            {
                splitPanelSrc = splitContainerResults.Panel2;
                splitPanelDst = splitContainerResults.Panel1;
            }

            // When the target does not yet report the source's value after the first assignment,
            // the value is assigned a second time.
            splitPanelDst.VerticalScroll.Value = splitPanelSrc.VerticalScroll.Value;
            if (splitPanelDst.VerticalScroll.Value != splitPanelSrc.VerticalScroll.Value)
            {
                splitPanelDst.VerticalScroll.Value = splitPanelSrc.VerticalScroll.Value;
            }
        }
    }
}
