/*
 * Shows the details of the integrity-check result line that is current in a shared
 * RCIntegrityResults rowset, and lets the user step through lines, copy a text summary to the
 * clipboard or open an editor for the faulty component. The constructor subscribes to the rowset's
 * UserLineSelected event. That event and the form's Shown event both run FillComponentInfos, which
 * reads the current line's key array and component type to fill the labels and link. The buttons
 * only move the rowset's current line. Copying and editing reread that same line, and the copy
 * reuses the label texts that FillComponentInfos last wrote. Dispose, in the designer part,
 * unsubscribes from the event and disposes the choice list.
 */
using System;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Framework.Window.Ext;
using DalteRia.IntegrityCheckEngine;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using IntegrityComponentTypeE = DalteRia.IntegrityCheckEngine.IntegrityCheckEngine.IntegrityComponentTypeE;

namespace sollazo.IntegrityTool
{
    public partial class frmErrorProperties : Form
    {
        /// <summary>
        /// Taken from the rowset; used for atom texts, the choice list and the language code passed
        /// to atom editors.
        /// </summary>
        private DalteRia.Application m_app;
        private frmIntegrityResults m_frmParent;
        /// <summary>
        /// Its CurrentLine is the line displayed; -1 means no line is current.
        /// </summary>
        private RCIntegrityResults m_rowsetResults;

        /// <summary>
        /// Created by the rowset constructor from the "chLstAtom" atom; maps the atom type key in
        /// arrPK[3] to its display code.
        /// </summary>
        private ChoiceList m_chLstAtom;

        #region Constructors

        /// <summary>
        /// Leaves every m_ field null. CopyErrorToClipBoard and LaunchEditor guard against a null
        /// rowset; FillComponentInfos does not.
        /// </summary>
        public frmErrorProperties()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the controls exist before translation. rowsetResults must not be
        /// null, since the application is read from it.
        /// </summary>
        public frmErrorProperties(frmIntegrityResults frmParent, RCIntegrityResults rowsetResults) : this()
        {
            m_app = rowsetResults.Application;
            m_frmParent = frmParent;
            m_rowsetResults = rowsetResults;

            m_chLstAtom = m_app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING, m_app.GetAtomText("chLstAtom", AtomType.Message));

            // The rowset holds a reference to this form through the handler until Dispose removes
            // it.
            m_rowsetResults.UserLineSelected += m_rowsetResults_UserLineSelected;

            // Runs last because TranslateForm reads m_app.
            TranslateForm(frmParent.Translator);
        }

        #endregion

        #region Misc events

        private void TranslateForm(StudioControlTextTranslator translator)
        {
            // lblNoError gets its text from its own atom before the translator walks all the
            // form's controls.
            lblNoError.Text = m_app.GetAtomText("txtlblNoError", AtomType.Message);
            translator.TranslateControl(this);
        }

        /// <summary>
        /// MAJ des propriétés de l'erreur courante
        /// </summary>
        public void UpdateErrorProperties()
        {
            FillComponentInfos();
        }

        /// <summary>
        /// Raised by the rowset on each line selection, so the panel follows the selection in the
        /// results list.
        /// </summary>
        private void m_rowsetResults_UserLineSelected(object sender, RCIntegrityResults.UserLineSelectedArgs e)
        {
            UpdateErrorProperties();
        }

        #endregion

        #region Preview

        /// <summary>
        /// Fills the panel from the current line's key array, in which index 0 is the system, 1 the
        /// section, 2 the module, 3 the atom type, and the last element is the component name shown
        /// on the link.
        /// </summary>
        private void FillComponentInfos()
        {
            int iCurrLine;
            // With no current line, the panel is hidden and the full-page "no error" label is
            // shown instead.
            if ((iCurrLine = m_rowsetResults.CurrentLine) != -1)
            {
                pnlProperties.Visible = true;
                lblNoError.Visible = false;
                // fldCompType and lblAtomType overlap at the same row. The field goes in front
                // here, and only the Atom case brings the label back in front.
                fldCompType.BringToFront();

                string[] arrPK = m_rowsetResults.GetArrayPK(iCurrLine);
                int iErrorID = m_rowsetResults.fldIntegrityErrorID.ValueAsInt.Value;
                IntegrityComponentTypeE eComponentType = (IntegrityComponentTypeE)m_rowsetResults.fldIntegrityComponent.ValueAsInt.Value;

                switch (eComponentType)
                {
                    // Only the first key is shown. The section, module and atom type labels are
                    // emptied so that a later copy leaves them out.
                    case IntegrityComponentTypeE.System:
                    case IntegrityComponentTypeE.Section:
                        lblSys.Text = arrPK[0];
                        lblSec.Text = string.Empty;
                        lblMod.Text = string.Empty;
                        lblAtomType.Text = string.Empty;
                        lblSecTitle.Visible = false;
                        lblModTitle.Visible = false;
                        lblAtomType.Visible = false;
                        break;
                    // Two-level keys: the section title is shown, the module title is hidden.
                    case IntegrityComponentTypeE.Column:
                    case IntegrityComponentTypeE.Table:
                    case IntegrityComponentTypeE.Field:
                    case IntegrityComponentTypeE.Program:
                    case IntegrityComponentTypeE.Module:
                        lblSys.Text = arrPK[0];
                        lblSec.Text = arrPK[1];
                        lblMod.Text = string.Empty;
                        lblAtomType.Text = string.Empty;
                        lblSecTitle.Visible = true;
                        lblModTitle.Visible = false;
                        lblAtomType.Visible = false;
                        break;
                    case IntegrityComponentTypeE.Atom:
                        // FindValue returns -1 when the key is not in the list. Then the raw key
                        // is shown instead, so a key "X" displays as "(X)".
                        int prmAtomType = m_chLstAtom.FindValue(arrPK[3]);
                        lblSys.Text = arrPK[0];
                        lblSec.Text = arrPK[1];
                        lblMod.Text = arrPK[2];
                        lblAtomType.Text = string.Format("({0})", prmAtomType == -1 ? arrPK[3] : m_chLstAtom.GetCode(prmAtomType));
                        lblSecTitle.Visible = true;
                        lblModTitle.Visible = true;
                        lblAtomType.Visible = true;
                        lblAtomType.BringToFront();
                        break;
                    // Three-level keys: the section and module are shown, but the atom type label
                    // stays hidden.
                    case IntegrityComponentTypeE.RowSet:
                    case IntegrityComponentTypeE.RowSetTreeDef:
                        lblSys.Text = arrPK[0];
                        lblSec.Text = arrPK[1];
                        lblMod.Text = arrPK[2];
                        lblAtomType.Text = string.Empty;
                        lblSecTitle.Visible = true;
                        lblModTitle.Visible = true;
                        lblAtomType.Visible = false;
                        break;
                    default:
                        // Any other component type stops the fill with an exception naming the
                        // line position.
                        throw new Exception("Unknown component type for error at position : " + iCurrLine);
                }
                // The component link is enabled only when the rowset is editable.
                lnkComponent.Enabled = m_rowsetResults.IsEditable;
                lnkComponent.Text = arrPK[arrPK.Length - 1];

                txtSolution.Text = m_rowsetResults.GetErrorResolution(iCurrLine, false);
                txtMessage.Text = m_rowsetResults.GetErrorMessage(iCurrLine, false);

                // The severity value is used directly as an index into the four-image list (red,
                // red-yellow, yellow, green). A value outside 0 to 3 makes the indexer throw.
                picSev.Image = imageList.Images[m_rowsetResults.fldIntegritySeverity.ValueAsInt.Value];
            }
            else
            {
                pnlProperties.Visible = false;
                lblNoError.Visible = true;
            }
        }

        /// <summary>
        /// Only moves the rowset's current line. This handler itself repaints nothing.
        /// </summary>
        private void btnPrevErr_Click(object sender, EventArgs e)
        {
            m_rowsetResults.PreviousLine();
        }

        private void btnNextErr_Click(object sender, EventArgs e)
        {
            m_rowsetResults.NextLine();
        }

        /// <summary>
        /// Builds the summary from label texts already on screen, so it reflects the last
        /// FillComponentInfos call. The format atom receives nine arguments, indices 0 to 8. The
        /// message comes from the rowset's ErrorMessage, not from txtMessage, while the solution
        /// comes from txtSolution as edited.
        /// </summary>
        public void CopyErrorToClipBoard()
        {
            int iCurrLine;
            if (m_rowsetResults != null && ((iCurrLine = m_rowsetResults.CurrentLine) != -1))
            {
                string strCopied = m_app.GetAtomText("txtErrorCopyToClipboard", AtomType.Message);
                // For an atom named "Comp" with type label "(X)", strName becomes "Comp (X)";
                // otherwise it is just the link text.
                string strName = string.IsNullOrEmpty(lblAtomType.Text) ? lnkComponent.Text : lnkComponent.Text + " " + lblAtomType.Text;
                string strModSec = string.IsNullOrEmpty(lblSec.Text) ? string.Empty : string.Format(m_app.GetAtomText("txtErrorCopyToClipboardSec", AtomType.Message), lblSec.Text);
                // The module part is appended after a CRLF only when lblMod is non-empty, so
                // System or Section errors add neither part.
                strModSec += (string.IsNullOrEmpty(lblMod.Text) ? string.Empty : "\r\n" + string.Format(m_app.GetAtomText("txtErrorCopyToClipboardMod", AtomType.Message), lblMod.Text));

                string errorText = string.Format(strCopied, new object[]{
                    fldErrID.Text,
                    fldSev.Text,
                    fldCat.Text,
                    fldCompType.Text,
                    strName,
                    lblSys.Text,
                    strModSec, 
                    m_rowsetResults.ErrorMessage,
                    txtSolution.Text
                });
                Clipboard.SetText(errorText);
            }
        }
        private void btnCopyErr_Click(object sender, EventArgs e)
        {
            CopyErrorToClipBoard();
        }

        /// <summary>
        /// btnClose is also the form's CancelButton, so Escape closes the form as well.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region External edition

        /// <summary>
        /// Does nothing unless the results form's owner is a frmBaseSBEditor. Each component type
        /// passes the leading keys its dialog needs. Atoms also use arrPK[4], and all dialogs
        /// receive true as their last argument.
        /// </summary>
        private void LaunchEditor(IntegrityCheckEngine.IntegrityComponentTypeE eComponentType, string[] arrPK)
        {
            frmBaseSBEditor prmEditorParent = m_frmParent.Owner as frmBaseSBEditor;

            if (prmEditorParent != null)
            {
                int prmAtomType;
                switch (eComponentType)
                {
                    case IntegrityCheckEngine.IntegrityComponentTypeE.System:
                        frmSingleRepEditor.ShowSystemDialog(m_frmParent, prmEditorParent, arrPK[0], true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Section:
                        frmSingleRepEditor.ShowSectionDialog(m_frmParent, prmEditorParent, arrPK[0], arrPK[1], true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Column:
                        frmSingleRepEditor.ShowColumnDialog(m_frmParent, prmEditorParent, arrPK[0], arrPK[1], arrPK[2], true, true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Table:
                        frmSingleRepEditor.ShowTableDialog(m_frmParent, prmEditorParent, arrPK[0], arrPK[1], arrPK[2], true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Field:
                        frmSingleRepEditor.ShowFieldDialog(m_frmParent, prmEditorParent, arrPK[0], arrPK[1], arrPK[2], true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Program:
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Module:
                        frmSingleRepEditor.ShowModuleDialog(m_frmParent, prmEditorParent, arrPK[0], arrPK[1], arrPK[2], true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.RowSet:
                        frmSingleRepEditor.ShowRowsetDialog(m_frmParent, prmEditorParent, arrPK[0], arrPK[1], arrPK[2], arrPK[3], true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.RowSetTreeDef:
                        frmSingleRepEditor.ShowRowsetTreeDefDialog(m_frmParent, prmEditorParent, arrPK[0], arrPK[1], arrPK[2], arrPK[3], true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Atom:
                        // A non-numeric atom type key becomes -1, which is meant to fall through
                        // to the "no editor" message.
                        if (!int.TryParse(arrPK[3], out prmAtomType))
                            prmAtomType = -1;

                        switch ((AtomType)prmAtomType)
                        {
                            case AtomType.SQLCOMMAND:
                                // SQL atoms skip arrPK[3], since the type is already known, and
                                // receive no language code.
                                frmSingleRepEditor.ShowSQLDialog(m_frmParent, prmEditorParent, arrPK[0], arrPK[1],
                                                                 arrPK[2], arrPK[4], true);

                                break;
                            case AtomType.ErrorMessage:
                            case AtomType.Message:
                            case AtomType.MetaScriptAtom:
                            case AtomType.ScriptText:
                                // Text-like atoms receive the full key plus the application's
                                // language code as a decimal string.
                                frmSingleRepEditor.ShowAtomDialog(m_frmParent, prmEditorParent, arrPK[0], arrPK[1],
                                                                  arrPK[2], arrPK[3], arrPK[4],
                                                                  ((int)m_app.LanguageCode).ToString(), true);

                                break;

                            default:
                                // Atom types with no editor only show a message; nothing is
                                // opened.
                                MessageBox.Show(m_app.GetAtomText("errNoAtomEditorExisting", AtomType.ErrorMessage),
                                                m_app.GetAtomText("txtPrgTitle", AtomType.Message));
                                
                                break;
                        }

                        break;
                    default:
                        // Unlike FillComponentInfos, this path never handles RowSet as an atom,
                        // but every unlisted type still throws here.
                        throw new Exception(string.Format("Unknown Component type : {0} !", eComponentType));
                }
            }
        }

        /// <summary>
        /// Entry point for the link and for callers. It does nothing when there is no rowset or no
        /// current line.
        /// </summary>
        public void LaunchEditor()
        {
            int iCurrLine;
            if (m_rowsetResults != null && (iCurrLine = m_rowsetResults.CurrentLine) != -1)
            {
                LaunchEditor(
                    (IntegrityCheckEngine.IntegrityComponentTypeE)m_rowsetResults.fldIntegrityComponent.ValueAsInt.Value,
                    m_rowsetResults.GetArrayPK(iCurrLine));
            }
        }

        private void lnkComponent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LaunchEditor();
        }

        /// <summary>
        /// Fills the panel once on first display, since the panel is otherwise filled only when a
        /// selection event arrives.
        /// </summary>
        private void frmErrorProperties_Shown(object sender, EventArgs e)
        {
            UpdateErrorProperties();
        }

        /// <summary>
        /// Refreshes the bound field values.
        /// </summary>
        public override void Refresh()
        {
            fldErrID.Refresh();
            fldSev.Refresh();
            fldCat.Refresh();
            fldCompType.Refresh();

            base.Refresh();
        }
        #endregion
    }
}
