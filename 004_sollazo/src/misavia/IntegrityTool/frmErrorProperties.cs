/*
 * Shows the details of the current row of an integrity results rowset in a dialog, and refreshes
 * them when the rowset raises UserLineSelected and when the form is first shown. The constructor
 * subscribes to that event and Dispose unsubscribes. FillComponentInfos spreads the row's
 * primary-key array over the system, section and module labels by component type.
 * CopyErrorToClipBoard builds its text from those labels, so it reflects the last fill.
 * LaunchEditor uses the same key array to open the matching editor through the parent form's
 * owner.
 */
using System;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit;
using sdprotec;

namespace misavia.IntegrityTool
{
    /// <summary>
    /// Dialog bound to one results rowset; its parent results form supplies the translator and,
    /// through its Owner, the editor window that LaunchEditor needs.
    /// </summary>
    public class frmErrorProperties : Form
    {
        DalteRia.Application m_app;
        frmIntegrityResults m_frmParent;
        RCIntegrityResults m_rowsetResults;
        /// <summary>
        /// Choice list of atom types, created in the constructor and disposed in Dispose;
        /// FillComponentInfos uses it to turn the atom-type key into a display code.
        /// </summary>
        ChoiceList m_chLstAtom;

        /// <summary>
        /// Only builds the controls and leaves the rowset, application and choice list unset; the
        /// two-argument constructor is the one that wires the form to its data.
        /// </summary>
        public frmErrorProperties()
        {
            InitializeComponent();
        }

        public frmErrorProperties(frmIntegrityResults frmParent,RCIntegrityResults rowsetResults):
            this()
        {
            m_app = rowsetResults.Application;
            m_frmParent = frmParent;
            m_rowsetResults = rowsetResults;
            // Built after InitializeComponent has run through this(), so the controls already
            // exist when the rest of the constructor uses them.
            m_chLstAtom = m_app.CreateChoiceList(ChoiceType.ATOM, m_app.GetAtomText("chLstAtom", AtomType.TEXT));
            // The subscription keeps this form in step with the rowset's selection; Dispose
            // removes it.
            m_rowsetResults.UserLineSelected += new RCIntegrityResults.UserLineSelectedHandler(m_rowsetResults_UserLineSelected);

            // Runs last, once the controls exist, so the translator can reach every control on the
            // form.
            TranslateForm(frmParent.Translator);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if(m_chLstAtom!=null)
                {
                    m_chLstAtom.Dispose();
                    m_chLstAtom = null;
                }

                // Removal with a new delegate instance works because delegates compare equal when
                // they share target and method.
                m_rowsetResults.UserLineSelected -= new RCIntegrityResults.UserLineSelectedHandler(m_rowsetResults_UserLineSelected);

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //----------------------
        // Privates methods
        //----------------------
        private void TranslateForm(HierarchyTranslator.StudioControlTextTranslator translator)
        {
            // The no-error label gets its text from an atom before the translator goes over the
            // rest of the form.
            lblNoError.Text = m_app.GetAtomText("txtlblNoError",AtomType.TEXT);
            translator.TranslateControl(this);
        }

        //----------------------
        // public methods
        //----------------------
        /// <summary>
        /// Met a jour les infos liées à l'erreur courante
        /// </summary>
        public void UpdateErrorProperties()
        {
            // Public entry point that the event handler and the Shown handler share.
            FillComponentInfos();
        }

        void m_rowsetResults_UserLineSelected(object sender, RCIntegrityResults.UserLineSelectedArgs e)
        {
            UpdateErrorProperties();
        }

        /// <summary>
        /// A CurrentLine of -1 means no row is selected: the property panel is hidden and the
        /// no-error label, which fills the same tab page, is shown instead.
        /// </summary>
        private void FillComponentInfos()
        {
            IntegrityCheckEngine.IntegrityComponentTypeE eType;
            IntegrityCheckEngine.IntegrityErrorIdE eErr;
            string[] arrPk;
            bool bHasError;

            int iLine = m_rowsetResults.CurrentLine;

            bHasError = iLine!=-1;
            pnlProperties.Visible = bHasError;
            lblNoError.Visible = !bHasError;

            if( bHasError )
            {
                // Brings the component type field to the front; in the Atom case the atom type
                // label is brought to the front after it, since both sit at the same position.
                fldCompType.BringToFront();
                arrPk = m_rowsetResults.GetArrayPK(iLine);
                // Error id and component type come from the rowset's field values, not from an
                // index by iLine.
                eErr = (IntegrityCheckEngine.IntegrityErrorIdE)m_rowsetResults.fldIntegrityErrorID.ValueAsInt;
                eType = (IntegrityCheckEngine.IntegrityComponentTypeE)m_rowsetResults.fldIntegrityComponent.ValueAsInt;
                // The component type sets how deep into arrPk the labels read. System and Section
                // use arrPk[0] only, Column to Module add arrPk[1], Rowset types add arrPk[2], and
                // Atom also reads arrPk[3]. For example, a Rowset row with keys {"S","C","M"}
                // shows S, C and M with both the section and module titles visible.
                switch (eType)
                {
                    case IntegrityCheckEngine.IntegrityComponentTypeE.System:
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Section:
                        lblSys.Text = arrPk[0];
                        lblSec.Text = string.Empty;
                        lblMod.Text = string.Empty;
                        lblAtomType.Text = string.Empty;
                        lblSecTitle.Visible = false;
                        lblModTitle.Visible = false;
                        lblAtomType.Visible = false;
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Column:
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Table:
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Program:
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Field:
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Module:
                        lblSys.Text = arrPk[0];
                        lblSec.Text = arrPk[1];
                        lblMod.Text = string.Empty;
                        lblAtomType.Text = string.Empty;
                        lblSecTitle.Visible = true;
                        lblModTitle.Visible = false;
                        lblAtomType.Visible = false;
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Rowset:
                    case IntegrityCheckEngine.IntegrityComponentTypeE.RowsetTree:
                        lblSys.Text = arrPk[0];
                        lblSec.Text = arrPk[1];
                        lblMod.Text = arrPk[2];
                        lblAtomType.Text = string.Empty;
                        lblSecTitle.Visible = true;
                        lblModTitle.Visible = true;
                        lblAtomType.Visible = false;
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Atom:
                        // FindValue gives -1 when the atom type is not in the list; the label then
                        // shows the raw key in parentheses, otherwise the code at that position.
                        int iPos = m_chLstAtom.FindValue(arrPk[3]);
                        lblSys.Text = arrPk[0];
                        lblSec.Text = arrPk[1];
                        lblMod.Text = arrPk[2];
                        lblAtomType.Text = string.Format("({0})", iPos == -1 ? arrPk[3] : m_chLstAtom.GetCode(iPos));
                        lblSecTitle.Visible = true;
                        lblModTitle.Visible = true;
                        lblAtomType.Visible = true;
                        lblAtomType.BringToFront();
                        break;
                    default:
                        // Any component type not listed above stops the fill with an exception
                        // naming the line.
                        throw new Exception("Unknown component type for error at position : " + iLine.ToString());
                }

                // The component link only opens an editor when the rowset reports itself editable.
                lnkComponent.Enabled = m_rowsetResults.IsEditable;
                // The component name is always the last element of the key array, whatever its
                // length.
                lnkComponent.Text = arrPk[arrPk.Length - 1];
                txtSolution.Text = m_rowsetResults.GetErrorResolution(iLine,false);
                txtMessage.Text = m_rowsetResults.GetErrorMessage(iLine, false);

                // The severity value indexes the image list, which InitializeComponent fills with
                // four images at indexes 0 to 3.
                picSev.Image = imageList.Images[m_rowsetResults.fldIntegritySeverity.ValueAsInt];
            }
        }

        private void btnPrevErr_Click(object sender, EventArgs e)
        {
            m_rowsetResults.PreviousLine();
        }

        private void btnNextErr_Click(object sender, EventArgs e)
        {
            m_rowsetResults.NextLine();
        }

        /// <summary>
        /// Built from the label texts that FillComponentInfos set, so the copy matches what the
        /// form currently shows, not a fresh read of the row.
        /// </summary>
        public void CopyErrorToClipBoard()
        {
            string txtHeaderInfo;
            string txt;
            int iLine;
            string txtModInfo;

            iLine = m_rowsetResults.CurrentLine;
            if (m_rowsetResults != null && iLine != -1)
            {
                txtHeaderInfo = m_app.GetAtomText("txtErrorCopyToClipboard", AtomType.TEXT);
                // The atom type label is empty for every type but Atom, so only atom errors get
                // their type appended to the name.
                string txtCompName = string.IsNullOrEmpty(lblAtomType.Text) ? lnkComponent.Text : lnkComponent.Text + " " + lblAtomType.Text;
                // Section and module lines are added only when their labels hold text. A System
                // error therefore gives an empty block, and a Rowset error gives the section line,
                // a line break, then the module line.
                txtModInfo = string.IsNullOrEmpty(lblSec.Text) ? string.Empty : string.Format(m_app.GetAtomText("txtErrorCopyToClipboardSec", AtomType.TEXT), lblSec.Text);
                txtModInfo += string.IsNullOrEmpty(lblMod.Text) ? string.Empty : "\r\n" +string.Format(m_app.GetAtomText("txtErrorCopyToClipboardMod", AtomType.TEXT), lblMod.Text );

                // The header atom is used as a format string taking nine values in this order: id,
                // severity, category, component type, name, system, section/module block, message
                // and solution. The message comes from the rowset's ErrorMessage and not from
                // txtMessage.
                txt = string.Format(txtHeaderInfo,
                    fldErrID.Text,
                    fldSev.Text, 
                    fldCat.Text,
                    fldCompType.Text, 
                    txtCompName,
                    lblSys.Text,
                    txtModInfo,
                    m_rowsetResults.ErrorMessage,
                    txtSolution.Text);

                Clipboard.SetText(txt);
            }
        }

        private void btnCopyErr_Click(object sender, EventArgs e)
        {
            CopyErrorToClipBoard();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Does nothing unless the parent form's owner is a frmBaseSBEditor. Each component type
        /// calls its own editor dialog with the leading key elements it needs, up to five for
        /// atoms.
        /// </summary>
        private void LaunchEditor(IntegrityCheckEngine.IntegrityComponentTypeE eComponentType, string[] arrPK)
        {
            int iLangCode;
            frmBaseSBEditor frmStudio;

            frmStudio = m_frmParent.Owner as frmBaseSBEditor;
            if (frmStudio != null)
            {
                switch (eComponentType)
                {
                    case IntegrityCheckEngine.IntegrityComponentTypeE.System:
                        frmSingleRepEditor.ShowSystemDialog(m_frmParent, frmStudio, arrPK[0], true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Section:
                        frmSingleRepEditor.ShowSectionDialog(m_frmParent, frmStudio, arrPK[0], arrPK[1], true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Column:
                        frmSingleRepEditor.ShowColumnDialog(m_frmParent, frmStudio, arrPK[0], arrPK[1], arrPK[2], true,true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Table:
                        frmSingleRepEditor.ShowTableDialog(m_frmParent, frmStudio, arrPK[0], arrPK[1], arrPK[2], true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Field:
                        frmSingleRepEditor.ShowFieldDialog(m_frmParent, frmStudio, arrPK[0], arrPK[1], arrPK[2], true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Program:
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Module:
                        frmSingleRepEditor.ShowModuleDialog(m_frmParent, frmStudio, arrPK[0], arrPK[1], arrPK[2], true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Rowset:
                        frmSingleRepEditor.ShowRowsetDialog(m_frmParent, frmStudio, arrPK[0], arrPK[1], arrPK[2], arrPK[3], true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.RowsetTree:
                        frmSingleRepEditor.ShowRowsetTreeDefDialog(m_frmParent, frmStudio, arrPK[0], arrPK[1], arrPK[2], arrPK[3], true);
                        break;
                    case IntegrityCheckEngine.IntegrityComponentTypeE.Atom:
                        int iType;
                        // A key that does not parse as a number becomes -1, which matches none of
                        // the atom cases below and falls to the message box.
                        if (!int.TryParse(arrPK[3], out iType))
                        {
                            iType = -1;
                        }
                        switch ((AtomType)iType)
                        {
                            case AtomType.SQL:
                                frmSingleRepEditor.ShowSQLDialog(m_frmParent, frmStudio, arrPK[0], arrPK[1], arrPK[2], arrPK[4], true);
                                break;
                            case AtomType.ERROR_MSG:
                            case AtomType.TEXT:
                            case AtomType.HELP:
                            case AtomType.MENU:
                                // The application language code is turned into an int and back
                                // into a string before it is passed to the atom editor.
                                iLangCode = Convert.ToInt32(m_app.LanguageCode);
                                frmSingleRepEditor.ShowAtomDialog(m_frmParent, frmStudio, arrPK[0], arrPK[1], arrPK[2], arrPK[3], arrPK[4], iLangCode.ToString(), true);
                                break;
                            default:
                                MessageBox.Show(m_app.GetAtomText("errNoAtomEditorExisting", AtomType.ERROR_MSG), m_app.GetAtomText("txtPrgTitle", AtomType.TEXT));
                                break;
                        }
                        break;
                    default:
                        // An unlisted component type throws; this mirrors the switch in
                        // FillComponentInfos.
                        throw new Exception(string.Format("Unknown Component type : {0} !", eComponentType));
                }
            }
        }

        public void LaunchEditor()
        {
            // Only opens an editor when a row is selected, using that row's component type and key
            // array.
            if(m_rowsetResults!=null && m_rowsetResults.CurrentLine!=-1 )
                LaunchEditor((IntegrityCheckEngine.IntegrityComponentTypeE)m_rowsetResults.fldIntegrityComponent.ValueAsInt, m_rowsetResults.GetArrayPK(m_rowsetResults.CurrentLine));
        }

        private void lnkComponent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LaunchEditor();
        }

        private void frmErrorProperties_Shown(object sender, EventArgs e)
        {
            // Fills the panel on first display so it reflects the current line before any
            // selection event arrives.
            UpdateErrorProperties();
        }

        public override void Refresh()
        {
            // The four bound field displays are refreshed one by one before the base form refresh.
            fldErrID.Refresh();
            fldSev.Refresh();
            fldCat.Refresh();
            fldCompType.Refresh();
            base.Refresh();
        }

        /// <summary>
        /// Lays out the dialog. The FldValue controls are bound to INTEGRITYRESULTS columns through
        /// FldFullName, and the button, link and Shown handlers are wired here. The property panel
        /// and the no-error label both fill the tab page, and FillComponentInfos switches which one
        /// is visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErrorProperties));
            this.tabCtrlError = new System.Windows.Forms.TabControl();
            this.tabPageError = new System.Windows.Forms.TabPage();
            this.pnlProperties = new System.Windows.Forms.Panel();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.picSev = new System.Windows.Forms.PictureBox();
            this.fldSev = new DalteRia.Toolkit.Window.FldValue();
            this.lblAtomType = new System.Windows.Forms.Label();
            this.fldErrID = new DalteRia.Toolkit.Window.FldValue();
            this.lblErrID = new System.Windows.Forms.Label();
            this.fldCompType = new DalteRia.Toolkit.Window.FldValue();
            this.txtSolution = new System.Windows.Forms.TextBox();
            this.btnPrevErr = new System.Windows.Forms.Button();
            this.lblCatTitle = new System.Windows.Forms.Label();
            this.btnNextErr = new System.Windows.Forms.Button();
            this.fldCat = new DalteRia.Toolkit.Window.FldValue();
            this.btnCopyErr = new System.Windows.Forms.Button();
            this.lblMod = new System.Windows.Forms.Label();
            this.lblSevTitle = new System.Windows.Forms.Label();
            this.lblSec = new System.Windows.Forms.Label();
            this.lblCompTypeTitle = new System.Windows.Forms.Label();
            this.lnkComponent = new System.Windows.Forms.LinkLabel();
            this.lblCompNameTitle = new System.Windows.Forms.Label();
            this.lblSys = new System.Windows.Forms.Label();
            this.lblSysTitle = new System.Windows.Forms.Label();
            this.lblModTitle = new System.Windows.Forms.Label();
            this.lblSecTitle = new System.Windows.Forms.Label();
            this.lblResGuide = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblNoError = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tabCtrlError.SuspendLayout();
            this.tabPageError.SuspendLayout();
            this.pnlProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSev)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtrlError
            // 
            this.tabCtrlError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrlError.Controls.Add(this.tabPageError);
            this.tabCtrlError.Location = new System.Drawing.Point(12, 12);
            this.tabCtrlError.Name = "tabCtrlError";
            this.tabCtrlError.SelectedIndex = 0;
            this.tabCtrlError.Size = new System.Drawing.Size(396, 442);
            this.tabCtrlError.TabIndex = 0;
            // 
            // tabPageError
            // 
            this.tabPageError.Controls.Add(this.pnlProperties);
            this.tabPageError.Controls.Add(this.lblNoError);
            this.tabPageError.Location = new System.Drawing.Point(4, 22);
            this.tabPageError.Name = "tabPageError";
            this.tabPageError.Size = new System.Drawing.Size(388, 416);
            this.tabPageError.TabIndex = 0;
            this.tabPageError.Text = "Error";
            this.tabPageError.UseVisualStyleBackColor = true;
            // 
            // pnlProperties
            // 
            this.pnlProperties.Controls.Add(this.txtMessage);
            this.pnlProperties.Controls.Add(this.picSev);
            this.pnlProperties.Controls.Add(this.fldSev);
            this.pnlProperties.Controls.Add(this.lblAtomType);
            this.pnlProperties.Controls.Add(this.fldErrID);
            this.pnlProperties.Controls.Add(this.lblErrID);
            this.pnlProperties.Controls.Add(this.fldCompType);
            this.pnlProperties.Controls.Add(this.txtSolution);
            this.pnlProperties.Controls.Add(this.btnPrevErr);
            this.pnlProperties.Controls.Add(this.lblCatTitle);
            this.pnlProperties.Controls.Add(this.btnNextErr);
            this.pnlProperties.Controls.Add(this.fldCat);
            this.pnlProperties.Controls.Add(this.btnCopyErr);
            this.pnlProperties.Controls.Add(this.lblMod);
            this.pnlProperties.Controls.Add(this.lblSevTitle);
            this.pnlProperties.Controls.Add(this.lblSec);
            this.pnlProperties.Controls.Add(this.lblCompTypeTitle);
            this.pnlProperties.Controls.Add(this.lnkComponent);
            this.pnlProperties.Controls.Add(this.lblCompNameTitle);
            this.pnlProperties.Controls.Add(this.lblSys);
            this.pnlProperties.Controls.Add(this.lblSysTitle);
            this.pnlProperties.Controls.Add(this.lblModTitle);
            this.pnlProperties.Controls.Add(this.lblSecTitle);
            this.pnlProperties.Controls.Add(this.lblResGuide);
            this.pnlProperties.Controls.Add(this.lblMsg);
            this.pnlProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProperties.Location = new System.Drawing.Point(0, 0);
            this.pnlProperties.Margin = new System.Windows.Forms.Padding(0);
            this.pnlProperties.Name = "pnlProperties";
            this.pnlProperties.Size = new System.Drawing.Size(388, 416);
            this.pnlProperties.TabIndex = 0;
            // 
            // txtMessage
            // 
            this.txtMessage.AcceptsReturn = true;
            this.txtMessage.AcceptsTab = true;
            this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessage.Location = new System.Drawing.Point(14, 219);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(359, 79);
            this.txtMessage.TabIndex = 18;
            // 
            // picSev
            // 
            this.picSev.Location = new System.Drawing.Point(200, 23);
            this.picSev.Name = "picSev";
            this.picSev.Size = new System.Drawing.Size(32, 32);
            this.picSev.TabIndex = 23;
            this.picSev.TabStop = false;
            // 
            // fldSev
            // 
            this.fldSev.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSev.BindVisible = false;
            this.fldSev.FieldFullName = new DalteRia.Toolkit.FldFullName("INTEGRITYRESULTS", "INTEGRITYSEVERITY");
            this.fldSev.Location = new System.Drawing.Point(122, 42);
            this.fldSev.Name = "fldSev";
            this.fldSev.Size = new System.Drawing.Size(189, 13);
            this.fldSev.TabIndex = 3;
            // 
            // lblAtomType
            // 
            this.lblAtomType.AutoSize = true;
            this.lblAtomType.Location = new System.Drawing.Point(156, 86);
            this.lblAtomType.Name = "lblAtomType";
            this.lblAtomType.Size = new System.Drawing.Size(29, 17);
            this.lblAtomType.TabIndex = 8;
            this.lblAtomType.Text = "[???]";
            this.lblAtomType.UseCompatibleTextRendering = true;
            // 
            // fldErrID
            // 
            this.fldErrID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldErrID.BindVisible = false;
            this.fldErrID.FieldFullName = new DalteRia.Toolkit.FldFullName("INTEGRITYRESULTS", "INTEGRITYERRORID");
            this.fldErrID.Location = new System.Drawing.Point(122, 20);
            this.fldErrID.Name = "fldErrID";
            this.fldErrID.Size = new System.Drawing.Size(189, 13);
            this.fldErrID.TabIndex = 1;
            // 
            // lblErrID
            // 
            this.lblErrID.AutoSize = true;
            this.lblErrID.Location = new System.Drawing.Point(11, 20);
            this.lblErrID.Name = "lblErrID";
            this.lblErrID.Size = new System.Drawing.Size(46, 13);
            this.lblErrID.TabIndex = 0;
            this.lblErrID.Text = "Error ID:";
            // 
            // fldCompType
            // 
            this.fldCompType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCompType.BindVisible = true;
            this.fldCompType.FieldFullName = new DalteRia.Toolkit.FldFullName("INTEGRITYRESULTS", "INTEGRITYCOMPONENT");
            this.fldCompType.Location = new System.Drawing.Point(122, 86);
            this.fldCompType.Name = "fldCompType";
            this.fldCompType.Size = new System.Drawing.Size(189, 13);
            this.fldCompType.TabIndex = 7;
            // 
            // txtSolution
            // 
            this.txtSolution.AcceptsReturn = true;
            this.txtSolution.AcceptsTab = true;
            this.txtSolution.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSolution.BackColor = System.Drawing.SystemColors.Info;
            this.txtSolution.Location = new System.Drawing.Point(14, 331);
            this.txtSolution.Multiline = true;
            this.txtSolution.Name = "txtSolution";
            this.txtSolution.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSolution.Size = new System.Drawing.Size(359, 79);
            this.txtSolution.TabIndex = 20;
            // 
            // btnPrevErr
            // 
            this.btnPrevErr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevErr.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevErr.Image")));
            this.btnPrevErr.Location = new System.Drawing.Point(331, 15);
            this.btnPrevErr.Name = "btnPrevErr";
            this.btnPrevErr.Size = new System.Drawing.Size(42, 23);
            this.btnPrevErr.TabIndex = 21;
            this.btnPrevErr.UseVisualStyleBackColor = true;
            this.btnPrevErr.Click += new System.EventHandler(this.btnPrevErr_Click);
            // 
            // lblCatTitle
            // 
            this.lblCatTitle.AutoSize = true;
            this.lblCatTitle.Location = new System.Drawing.Point(11, 64);
            this.lblCatTitle.Name = "lblCatTitle";
            this.lblCatTitle.Size = new System.Drawing.Size(77, 13);
            this.lblCatTitle.TabIndex = 4;
            this.lblCatTitle.Text = "Error Category:";
            // 
            // btnNextErr
            // 
            this.btnNextErr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextErr.Image = ((System.Drawing.Image)(resources.GetObject("btnNextErr.Image")));
            this.btnNextErr.Location = new System.Drawing.Point(331, 44);
            this.btnNextErr.Name = "btnNextErr";
            this.btnNextErr.Size = new System.Drawing.Size(42, 23);
            this.btnNextErr.TabIndex = 22;
            this.btnNextErr.UseVisualStyleBackColor = true;
            this.btnNextErr.Click += new System.EventHandler(this.btnNextErr_Click);
            // 
            // fldCat
            // 
            this.fldCat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCat.BindVisible = true;
            this.fldCat.FieldFullName = new DalteRia.Toolkit.FldFullName("INTEGRITYRESULTS", "INTEGRITYCATEGORY");
            this.fldCat.Location = new System.Drawing.Point(122, 64);
            this.fldCat.Name = "fldCat";
            this.fldCat.Size = new System.Drawing.Size(189, 13);
            this.fldCat.TabIndex = 5;
            // 
            // btnCopyErr
            // 
            this.btnCopyErr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopyErr.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyErr.Image")));
            this.btnCopyErr.Location = new System.Drawing.Point(331, 73);
            this.btnCopyErr.Name = "btnCopyErr";
            this.btnCopyErr.Size = new System.Drawing.Size(42, 23);
            this.btnCopyErr.TabIndex = 23;
            this.btnCopyErr.UseVisualStyleBackColor = true;
            this.btnCopyErr.Click += new System.EventHandler(this.btnCopyErr_Click);
            // 
            // lblMod
            // 
            this.lblMod.AutoSize = true;
            this.lblMod.Location = new System.Drawing.Point(122, 174);
            this.lblMod.Name = "lblMod";
            this.lblMod.Size = new System.Drawing.Size(31, 13);
            this.lblMod.TabIndex = 16;
            this.lblMod.Text = "[???]";
            // 
            // lblSevTitle
            // 
            this.lblSevTitle.AutoSize = true;
            this.lblSevTitle.Location = new System.Drawing.Point(11, 42);
            this.lblSevTitle.Name = "lblSevTitle";
            this.lblSevTitle.Size = new System.Drawing.Size(48, 13);
            this.lblSevTitle.TabIndex = 2;
            this.lblSevTitle.Text = "Severity:";
            // 
            // lblSec
            // 
            this.lblSec.AutoSize = true;
            this.lblSec.Location = new System.Drawing.Point(122, 152);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(31, 13);
            this.lblSec.TabIndex = 14;
            this.lblSec.Text = "[???]";
            // 
            // lblCompTypeTitle
            // 
            this.lblCompTypeTitle.AutoSize = true;
            this.lblCompTypeTitle.Location = new System.Drawing.Point(11, 86);
            this.lblCompTypeTitle.Name = "lblCompTypeTitle";
            this.lblCompTypeTitle.Size = new System.Drawing.Size(91, 13);
            this.lblCompTypeTitle.TabIndex = 6;
            this.lblCompTypeTitle.Text = "Component Type:";
            // 
            // lnkComponent
            // 
            this.lnkComponent.AutoSize = true;
            this.lnkComponent.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkComponent.Location = new System.Drawing.Point(122, 108);
            this.lnkComponent.Name = "lnkComponent";
            this.lnkComponent.Size = new System.Drawing.Size(31, 13);
            this.lnkComponent.TabIndex = 10;
            this.lnkComponent.TabStop = true;
            this.lnkComponent.Text = "[???]";
            this.lnkComponent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkComponent_LinkClicked);
            // 
            // lblCompNameTitle
            // 
            this.lblCompNameTitle.AutoSize = true;
            this.lblCompNameTitle.Location = new System.Drawing.Point(11, 108);
            this.lblCompNameTitle.Name = "lblCompNameTitle";
            this.lblCompNameTitle.Size = new System.Drawing.Size(95, 13);
            this.lblCompNameTitle.TabIndex = 9;
            this.lblCompNameTitle.Text = "Component Name:";
            // 
            // lblSys
            // 
            this.lblSys.AutoSize = true;
            this.lblSys.Location = new System.Drawing.Point(122, 130);
            this.lblSys.Name = "lblSys";
            this.lblSys.Size = new System.Drawing.Size(31, 13);
            this.lblSys.TabIndex = 12;
            this.lblSys.Text = "[???]";
            // 
            // lblSysTitle
            // 
            this.lblSysTitle.AutoSize = true;
            this.lblSysTitle.Location = new System.Drawing.Point(11, 130);
            this.lblSysTitle.Name = "lblSysTitle";
            this.lblSysTitle.Size = new System.Drawing.Size(44, 13);
            this.lblSysTitle.TabIndex = 11;
            this.lblSysTitle.Text = "System:";
            // 
            // lblModTitle
            // 
            this.lblModTitle.AutoSize = true;
            this.lblModTitle.Location = new System.Drawing.Point(11, 174);
            this.lblModTitle.Name = "lblModTitle";
            this.lblModTitle.Size = new System.Drawing.Size(45, 13);
            this.lblModTitle.TabIndex = 15;
            this.lblModTitle.Text = "Module:";
            // 
            // lblSecTitle
            // 
            this.lblSecTitle.AutoSize = true;
            this.lblSecTitle.Location = new System.Drawing.Point(11, 152);
            this.lblSecTitle.Name = "lblSecTitle";
            this.lblSecTitle.Size = new System.Drawing.Size(46, 13);
            this.lblSecTitle.TabIndex = 13;
            this.lblSecTitle.Text = "Section:";
            // 
            // lblResGuide
            // 
            this.lblResGuide.AutoSize = true;
            this.lblResGuide.Location = new System.Drawing.Point(11, 315);
            this.lblResGuide.Name = "lblResGuide";
            this.lblResGuide.Size = new System.Drawing.Size(89, 13);
            this.lblResGuide.TabIndex = 19;
            this.lblResGuide.Text = "Resolution guide:";
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(11, 203);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(53, 13);
            this.lblMsg.TabIndex = 17;
            this.lblMsg.Text = "Message:";
            // 
            // lblNoError
            // 
            this.lblNoError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNoError.Location = new System.Drawing.Point(0, 0);
            this.lblNoError.Name = "lblNoError";
            this.lblNoError.Size = new System.Drawing.Size(388, 416);
            this.lblNoError.TabIndex = 25;
            this.lblNoError.Text = "Aucune erreur\r\nde selectionnée";
            this.lblNoError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoError.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(333, 460);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "trafficlight_red.png");
            this.imageList.Images.SetKeyName(1, "trafficlight_red_yellow.png");
            this.imageList.Images.SetKeyName(2, "trafficlight_yellow.png");
            this.imageList.Images.SetKeyName(3, "trafficlight_green.png");
            // 
            // frmErrorProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(420, 489);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tabCtrlError);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmErrorProperties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Error Properties";
            this.Shown += new System.EventHandler(this.frmErrorProperties_Shown);
            this.tabCtrlError.ResumeLayout(false);
            this.tabPageError.ResumeLayout(false);
            this.pnlProperties.ResumeLayout(false);
            this.pnlProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSev)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabCtrlError;
        private System.Windows.Forms.TabPage tabPageError;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnPrevErr;
        private System.Windows.Forms.Button btnNextErr;
        private System.Windows.Forms.Button btnCopyErr;
        private DalteRia.Toolkit.Window.FldValue fldSev;
        private System.Windows.Forms.Label lblSevTitle;
        private System.Windows.Forms.Label lblMsg;
        private DalteRia.Toolkit.Window.FldValue fldCompType;
        private System.Windows.Forms.Label lblCompNameTitle;
        private System.Windows.Forms.Label lblCompTypeTitle;
        private System.Windows.Forms.Label lblModTitle;
        private System.Windows.Forms.Label lblSecTitle;
        private System.Windows.Forms.Label lblSysTitle;
        private System.Windows.Forms.Label lblSys;
        private System.Windows.Forms.LinkLabel lnkComponent;
        private System.Windows.Forms.Label lblMod;
        private System.Windows.Forms.Label lblSec;
        private System.Windows.Forms.Label lblResGuide;
        private System.Windows.Forms.Label lblCatTitle;
        private DalteRia.Toolkit.Window.FldValue fldCat;
        private System.Windows.Forms.TextBox txtSolution;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblErrID;
        private DalteRia.Toolkit.Window.FldValue fldErrID;
        private System.Windows.Forms.PictureBox picSev;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Panel pnlProperties;
        private System.Windows.Forms.Label lblNoError;
        private System.Windows.Forms.Label lblAtomType;
        private System.Windows.Forms.TextBox txtMessage;
        /// <summary>
        /// Created in InitializeComponent; Dispose releases the choice list and the event
        /// subscription only when this is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
