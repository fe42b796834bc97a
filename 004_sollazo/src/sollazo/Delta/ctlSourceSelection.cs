using System;
using System.Windows.Forms;
using System.Xml;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using static sollazo.Delta.RepDeltaObject;

namespace sollazo.Delta
{
    /// <summary>
    /// A control to handle the source one or two system/section/program/module selection tasks in the delta parameters form.
    /// </summary>
    public partial class ctlSourceSelection : System.Windows.Forms.UserControl, DalteRia.Toolkit.Window.IUIConfiguration
    {
        private bool m_bSource1;
        private frmDeltaParameters m_frmParent;
        private ErrorProvider m_errorProvider;
        private bool m_bLoading;
        private bool m_bConsiderSrc1Validity;

        /// <summary>
        /// Called whenever the connection has been changed
        /// </summary>
        public event EventHandler ConnectionChanged;
        
        /// <summary>
        /// Called whenever the system has been changed
        /// </summary>
        public event EventHandler SystemChanged;
        /// <summary>
        /// Called whenever the section has been changed
        /// </summary>
        public event EventHandler SectionChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        public ctlSourceSelection()
        {
            InitializeComponent();
            // Subscribed here, so every change of the text raises ConnectionChanged, including the
            // ones made in code by Init, Clear, LoadState and btnConnect_Click.
            txtConnectionName.TextChanged += new EventHandler(txtConnectionName_TextChanged);
        }

        /// <summary>
        /// Ger/Set the error provider used to report diagnostics in that control
        /// </summary>
        public ErrorProvider ErrorProvider
        {
            get { return m_errorProvider; }
            set { m_errorProvider = value; }
        }

        /// <summary>
        /// Get/Set the groupbox caption
        /// </summary>
        public string Header
        {
            get { return gbxSource.Text; }
            set { gbxSource.Text = value; }
        }

        /// <summary>
        /// Get/Set a boolean indicating that the control is the first one (otherwise, it is the second one)
        /// </summary>
        public bool IsSource1
        {
            get { return m_bSource1; }
            // Setting this also overwrites any Header set earlier.
            set { m_bSource1 = value; Header = value ? "Source 1" : "Source 2"; }
        }

        /// <summary>
        /// Get the connection name (read only)
        /// </summary>
        public string ConnectionName
        {
            get { return txtConnectionName.Text; }
        }

        /// <summary>
        /// Get the system name (read only)
        /// </summary>
        public string SystemName
        {
            get { return fldAPPSYSTNAME.Text; }
        }

        /// <summary>
        /// Get the version to compare (read only)
        /// </summary>
        public VCSCompareModeE Version
        {
            // The enum is cast straight from the list position, so the item order loaded in Init
            // must match VCSCompareModeE. Gives -1 cast to the enum if nothing is selected.
            get { return (VCSCompareModeE)cbxVersion.SelectedIndex; }
        }

        /// <summary>
        /// Register handler notified when the program has been changed
        /// </summary>
        public event EventHandler ProgramChanged
        {
            add
            {
                // Handlers go straight to the combo, so the sender they receive is the combo, not
                // this control.
                fldAPPNAME.SelectedIndexChanged += value;
            }
            remove
            {
                fldAPPNAME.SelectedIndexChanged -= value;
            }
        }
        /// <summary>
        /// Register handler notified when the module has been changed
        /// </summary>
        public event EventHandler ModuleChanged
        {
            add
            {
                fldMODNAME.SelectedIndexChanged += value;
            }
            remove
            {
                fldMODNAME.SelectedIndexChanged -= value;
            }
        }

        /// <summary>
        /// Called when the control is created and loaded
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                // In design mode m_frmParent stays null, and every handler that checks it does
                // nothing.
                m_frmParent = ParentForm as frmDeltaParameters;
                if (m_frmParent == null)
                {
                    throw new Exception("The parent is not a frmGetParameters");
                }
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Initialize the control with the current settings
        /// </summary>
        public void Init()
        {
            // Initialize connection name the first time the connection name is empty - Else, reuse the connection name which is specified
            string strConnName = (string.IsNullOrEmpty(txtConnectionName.Text)) ? m_frmParent.m_deltaParams.m_strDefaultConnection : txtConnectionName.Text;
            bool bIsConnected;

            try
            {
                cbxVersion.Items.Clear();
                // Items come from a comma-separated translated string, so a comma inside an item
                // text would split it. Index 0 is selected because SetVCSAvailability and Version
                // rely on position.
                cbxVersion.Items.AddRange(m_frmParent.m_translator.GetItemText("cbxVersion", "Items").Split(','));
                cbxVersion.SelectedIndex = 0;
                
                // Connect to the selected connection
                if (m_bSource1)
                    bIsConnected = m_frmParent.m_deltaObj.OpenSource1Connection(strConnName, "");
                else
                    bIsConnected = m_frmParent.m_deltaObj.OpenSource2Connection(strConnName, "");

                if (bIsConnected)
                {
                    // Prevent event handlers from being called if the new selected application/section differes from the ones currently selected
                    m_bLoading = true;
                    try
                    {
                        // Do a fast connection only
                        if (m_bSource1)
                            ReadChoiceList(m_frmParent.m_deltaObj.Source1Connection, m_frmParent.m_srcInfo1.m_fldSysName, m_frmParent.m_srcInfo1.m_fldSysName.Rowset.Node);
                        else
                            ReadChoiceList(m_frmParent.m_deltaObj.Source2Connection, m_frmParent.m_srcInfo2.m_fldSysName, m_frmParent.m_srcInfo1.m_fldSysName.Rowset.Node);
                    }
                    finally
                    {
                        m_bLoading = false;
                    }
                }
            }
            catch
            {
                // Any exception while filling the version list, connecting or reading the system
                // list is reported as "Not Connected".
                bIsConnected = false;
            }

            // Save diagnostic
            if (bIsConnected)
                m_errorProvider.Clear();
            else
                m_errorProvider.SetError(txtConnectionName, "Not Connected");


            // Select the connection name if it has been the current one
            if (strConnName != txtConnectionName.Text)
            {
                txtConnectionName.Text = strConnName;
            }

            // Enable/Disable
            SetControlsVisibility();
        }
        /// <summary>
        /// Clear the control and notify dependencies of the control
        /// </summary>
        public void Clear()
        {
            // Lock events
            DisableEvents();
            // System and section handlers are detached so that clearing values reloads no lists.
            // The connection text change still raises ConnectionChanged.
            try
            {
                // Get the source info to clear
                frmDeltaParameters.SrcInfo srcInfo = m_bSource1 ? m_frmParent.m_srcInfo1 : m_frmParent.m_srcInfo2;

                // Clear the current selection 
                txtConnectionName.Text = string.Empty;
                srcInfo.m_fldSysName.Value = string.Empty;
                srcInfo.m_fldSecName.Value = string.Empty;
                srcInfo.m_fldProgName.Value = string.Empty;
                srcInfo.m_fldModName.Value = string.Empty;
            }
            finally
            {
                // Unlock events
                EnableEvents();

            }
        }
        /// <summary>
        /// Called when the item to compare has been changed in the parent window
        /// </summary>
        public void OnItemToCompareChanged()
        {
            // Visible still holds the old state here, because SetControlsVisibility runs only at
            // the end. Each block acts only when the target visibility differs from the current
            // one.
            if (fldSECTFULLPATH.Visible != (m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Module ||
                m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Program ||
                m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Section))
            {
                if (fldSECTFULLPATH.Visible)
                {
                    // When hiding the lower combo, synchronize the lower data source with the higher one
                    if (m_bSource1)
                        m_frmParent.m_srcInfo1.m_fldSecName.Value = string.Empty;
                    else
                        m_frmParent.m_srcInfo2.m_fldSecName.Value = string.Empty;
                }
                else
                {
                    // When showing the lower combo, refresh its values
                    fldAPPSYSTNAME_SelectedIndexChanged(null, EventArgs.Empty);
                }
            }
            if (fldAPPNAME.Visible != (m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Program))
            {
                if (fldAPPNAME.Visible)
                {
                    // When hiding the lower combo, synchronize the lower data source with the higher one
                    if (m_bSource1)
                        m_frmParent.m_srcInfo1.m_fldProgName.Value = string.Empty;
                    else
                        m_frmParent.m_srcInfo2.m_fldProgName.Value = string.Empty;
                }
                else
                {
                    // When showing the lower combo, refresh its values
                    fldSECTFULLPATH_SelectedIndexChanged(null, EventArgs.Empty);
                }
            }
            if (fldMODNAME.Visible != (m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Module))
            {
                if (fldMODNAME.Visible)
                {
                    // When hiding the lower combo, synchronize the lower data source with the higher one
                    if (m_bSource1)
                        m_frmParent.m_srcInfo1.m_fldModName.Value = string.Empty;
                    else
                        m_frmParent.m_srcInfo2.m_fldModName.Value = string.Empty;
                }
                else
                {
                    // When showing the lower combo, refresh its values
                    fldSECTFULLPATH_SelectedIndexChanged(null, EventArgs.Empty);
                }
            }

            // Set flag
            m_bConsiderSrc1Validity = !m_bSource1;

            // Set control visibility
            SetControlsVisibility();

            // Reset flag
            m_bConsiderSrc1Validity = false;
        }
        /// <summary>
        /// Called to set control visibility
        /// </summary>
        public void SetControlsVisibility()
        {
            // Set visibility
            lblSECTFULLPATH.Visible = (m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Module ||
                m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Program ||
                m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Section);
            fldSECTFULLPATH.Visible = (m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Module ||
                m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Program ||
                m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Section);
            lblAPPNAME.Visible = (m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Program);
            fldAPPNAME.Visible = (m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Program);
            lblMODNAME.Visible = (m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Module);
            fldMODNAME.Visible = (m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Module);
            lblVersion.Visible = (m_frmParent.m_deltaParams.m_bSQLD);
            cbxVersion.Visible = (m_frmParent.m_deltaParams.m_bSQLD);

            // Validate items
            ValidateChoices();
        }

        /// <summary>
        /// Raise the ConnectionChanged event
        /// </summary>
        protected virtual void OnConnectionChanged()
        {
            if (ConnectionChanged != null)
            {
                ConnectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raise the SystemChanged event
        /// </summary>
        protected virtual void OnSystemChanged()
        {
            if (SystemChanged != null)
            {
                SystemChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Raise the SectionChanged event
        /// </summary>
        protected virtual void OnSectionChanged()
        {
            if (SectionChanged != null)
            {
                SectionChanged(this, EventArgs.Empty);
            }
        }

        private void txtConnectionName_TextChanged(object sender, EventArgs e)
        {
            OnConnectionChanged();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            FormConnectionSelection dlg = new FormConnectionSelection(m_frmParent, m_bSource1);
            dlg.ConnectionName = txtConnectionName.Text;
            if (dlg.ShowDialog(ParentForm) == DialogResult.OK)
            {
                m_errorProvider.Clear();

                // Reload all the data sources since we are connected to a new connection
                if (m_bSource1)
                    ReadChoiceList(m_frmParent.m_deltaObj.Source1Connection, m_frmParent.m_srcInfo1.m_fldSysName, m_frmParent.m_srcInfo1.m_fldSysName.Rowset.Node);
                else
                    ReadChoiceList(m_frmParent.m_deltaObj.Source2Connection, m_frmParent.m_srcInfo2.m_fldSysName, m_frmParent.m_srcInfo1.m_fldSysName.Rowset.Node);

                // Select the previously chosen connection name
                txtConnectionName.Text = dlg.ConnectionName;

                // Validate items
                ValidateChoices();
            }
        }

        private void fldAPPSYSTNAME_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Prevent the handler from being called during the initialization phase
            if (m_frmParent != null)
            {
                if (m_frmParent.m_deltaParams.m_bSQLD)
                    SetVCSAvailability();
                // Read section list if the selected attribute is a section child
                if (m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Module ||
                    m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Program ||
                    m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Section)
                {
                    if (m_bSource1)
                        ReadChoiceList(m_frmParent.m_deltaObj.Source1Connection, m_frmParent.m_srcInfo1.m_fldSecName, m_frmParent.m_srcInfo1.m_fldSecName.Rowset.Node);
                    else
                        ReadChoiceList(m_frmParent.m_deltaObj.Source2Connection, m_frmParent.m_srcInfo2.m_fldSecName, m_frmParent.m_srcInfo1.m_fldSecName.Rowset.Node);
                }

                // Fire system event notification
                OnSystemChanged();

                // Validate items
                ValidateChoices();
            }
        }

        /// <summary>
        /// VCS Features can be accessed only when there are items that are checked out
        /// This function updates the vcs features according to this
        /// </summary>
        private void SetVCSAvailability()
        {
            Connection conn;
            string strSql;
            SqlCursor curChkItems;
            bool bItemsCheckedOut = false;

            strSql = m_frmParent.m_app.GetAtomText("CountSystCheckedOutItems", AtomType.SQLCOMMAND);
            if (m_bSource1)
            {
                conn = m_frmParent.m_deltaObj.Source1Connection;
            }
            else
            {
                // Only source 2 rewrites the ":DELTASYS" bind name to its own system rowset name.
                // Source 1 runs the SQL text unchanged.
                strSql = strSql.Replace(":DELTASYS", ":" + fldAPPSYSTNAME.RowsetName);
                conn = m_frmParent.m_deltaObj.Source2Connection;
            }

            // Zero is treated as success. A failed query or an empty cursor leaves
            // bItemsCheckedOut false, so the version falls back to index 0 and is disabled.
            if (conn.Execute(strSql, out curChkItems) == 0)
            {
                using (curChkItems)
                {
                    if (curChkItems.Fetch() == 0)
                    {
                        // The count column is compared as the string "0". Any other value counts
                        // as having checked-out items.
                        bItemsCheckedOut = !curChkItems.GetColumnValue(0).Equals("0");
                    }
                }
            }

            if (bItemsCheckedOut)
            {
                cbxVersion.Enabled = true;
            }
            else
            {
                // Resets to the first item before disabling, so Version cannot keep a checked-out
                // mode while the combo is disabled.
                cbxVersion.SelectedIndex = 0;
                cbxVersion.Enabled = false;
            }
        }

        private void fldSECTFULLPATH_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_frmParent != null)
            {
                // Read module or program lists
                if (m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Module)
                {
                    if (m_bSource1)
                        ReadChoiceList(m_frmParent.m_deltaObj.Source1Connection, m_frmParent.m_srcInfo1.m_fldModName, m_frmParent.m_srcInfo1.m_fldModName.Rowset.Node);
                    else
                        ReadChoiceList(m_frmParent.m_deltaObj.Source2Connection, m_frmParent.m_srcInfo2.m_fldModName, m_frmParent.m_srcInfo1.m_fldModName.Rowset.Node);
                }
                else if (m_frmParent.m_eWhat == frmDeltaParameters.ComparingWhatE.Program)
                {
                    if (m_bSource1)
                        ReadChoiceList(m_frmParent.m_deltaObj.Source1Connection, m_frmParent.m_srcInfo1.m_fldProgName, m_frmParent.m_srcInfo1.m_fldProgName.Rowset.Node);
                    else
                        ReadChoiceList(m_frmParent.m_deltaObj.Source2Connection, m_frmParent.m_srcInfo2.m_fldProgName, m_frmParent.m_srcInfo1.m_fldProgName.Rowset.Node);
                }

                // Fire section event notification
                OnSectionChanged();

                // Validate items
                ValidateChoices();
            }
        }

        private void ReadChoiceList(Connection conn, Field fld, RowsetTreeDefNode nodeLowest)
        {
            string strSql = fld.Application.GetAtomText(fld.FieldDef.ChoiceListAtomName, AtomType.SQLCOMMAND);

            // Build choice list in an optimized way (we exploit the fact that the last (here, the lowest) rowset is always ChildOf of the first one = we need two rowsets)
            if (fld.Rowset.RowsetTree == m_frmParent.m_deltaObj.Source2RowsetTree)
                strSql = m_frmParent.m_deltaObjUIUtil.ReplaceRowsetNameInSqlCmd(strSql, nodeLowest);

            fld.FieldDef.ChoiceList.BuildFromDb(conn, strSql, SqlOptimization.FIRST_ROWSET_EXTRACT_UNPROCESSED_CHILD_ROWSETS_ONLY);

            // Select first item
            // - If current item doesn't exist any more -> select first item
            if (!m_bLoading || fld.IsNull())
            {
                fld.Value = (fld.FieldDef.ChoiceList.Count == 0) ? "" : fld.FieldDef.ChoiceList.GetValue(0);
            }
            else
            {
                fld.Value = fld.Value;
            }
        }

        private void ValidateChoices()
        {
            bool bValid = false;
            frmDeltaParameters.SrcInfo srcInfo;
            if (m_bSource1)
                srcInfo = m_frmParent.m_srcInfo1;
            else
                srcInfo = m_frmParent.m_srcInfo2;

            switch (m_frmParent.m_eWhat)
            {
                case frmDeltaParameters.ComparingWhatE.System:
                    // An empty value counts as not chosen. A comparison kind outside these four
                    // cases leaves bValid false.
                    bValid = srcInfo.m_fldSysName.Value.Length > 0;
                    break;
                case frmDeltaParameters.ComparingWhatE.Section:
                    bValid = (srcInfo.m_fldSysName.Value.Length > 0 && srcInfo.m_fldSecName.Value.Length > 0);
                    break;
                case frmDeltaParameters.ComparingWhatE.Module:
                    bValid = (srcInfo.m_fldSysName.Value.Length > 0 && srcInfo.m_fldSecName.Value.Length > 0 &&
                            srcInfo.m_fldModName.Value.Length > 0);
                    break;
                case frmDeltaParameters.ComparingWhatE.Program:
                    bValid = (srcInfo.m_fldSysName.Value.Length > 0 && srcInfo.m_fldSecName.Value.Length > 0 &&
                            srcInfo.m_fldProgName.Value.Length > 0);
                    break;
            }
            // For source 2 the flag is set, so OK stays enabled only if it was already enabled and
            // this selection is also valid. Otherwise OK is set from this control's selection
            // alone and drops any earlier state.
            if (m_bConsiderSrc1Validity)
                m_frmParent.btnOK.Enabled = m_frmParent.btnOK.Enabled && bValid;
            else
                m_frmParent.btnOK.Enabled = bValid;
        }

        /// <summary>
        /// Synchronize the list of the second combo with items from the first one
        /// </summary>
        /// <param name="cbxSrc">The combobox which is the source</param>
        /// <param name="cbxDest">The combobox which is the destination</param>
        internal void SynchronizeCombo(FldComboBox cbxSrc, FldComboBox cbxDest)
        {
            // FindStringExact ignores case. When no item matches, the destination keeps its
            // current selection.
            int nIndex = cbxDest.FindStringExact(cbxSrc.Text);
            if (nIndex != -1)
            {
                cbxDest.SelectedIndex = nIndex;
            }
        }

        /// <summary>
        /// Import values from another source combobox. This is called by the parent source box in order to replicate the values
        /// </summary> 
        /// <param name="ctlOtherSource">The other source</param> 
        internal void CopyValues(ctlSourceSelection ctlOtherSource, bool bIgnoreSystem, bool bIgnoreSection)
        {
            // Import grom higher attribute
            if (fldAPPSYSTNAME.Visible)
            {
                if (!bIgnoreSystem)
                    SynchronizeCombo(ctlOtherSource.fldAPPSYSTNAME, fldAPPSYSTNAME);

                if (fldSECTFULLPATH.Visible)
                {
                    if (!bIgnoreSection)
                        SynchronizeCombo(ctlOtherSource.fldSECTFULLPATH, fldSECTFULLPATH);

                    if (fldAPPNAME.Visible)
                        SynchronizeCombo(ctlOtherSource.fldAPPNAME, fldAPPNAME);

                    if (fldMODNAME.Visible)
                        SynchronizeCombo(ctlOtherSource.fldMODNAME, fldMODNAME);
                }
            }
        }

        /// <summary>
        /// Import values from another source combobox. This is called by the source box parent in order to replicate the values
        /// </summary>
        /// <param name="ctlOtherSource">The other source</param>
        internal void CopyValues(ctlSourceSelection ctlOtherSource)
        {
            CopyValues(ctlOtherSource, false, false);
        }

        /// <summary>
        /// Lock the application and section's event handlers to prevent them from being called during specific operations
        /// </summary>
        internal void DisableEvents()
        {
            // Calls must be paired with EnableEvents. Removing an unsubscribed handler does
            // nothing, but each EnableEvents adds one more subscription, so an extra call would
            // run the handlers twice.
            fldAPPSYSTNAME.SelectedIndexChanged -= new EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
            fldSECTFULLPATH.SelectedIndexChanged -= new EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
        }

        /// <summary>
        /// Unlock the application and section's event handlers to allow them for being called during specific operations
        /// </summary>
        internal void EnableEvents()
        {
            fldAPPSYSTNAME.SelectedIndexChanged += new EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
            fldSECTFULLPATH.SelectedIndexChanged += new EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
        }
        
        /// <summary>
        /// Load parameters from the studio settings
        /// </summary>
        /// <param name="node">XML Node that contains the studio settings</param>
        public void LoadState(UIConfigurationHelper helper, XmlNode node)
        {
            if (m_frmParent != null)
            {
                // Check the version number then load the connection name and the system
                string strVer = helper.GetNodeAttribute(node, "VERSION");
                // Only version "1" settings with a System attribute are restored. SaveState must
                // keep writing the same version string.
                if ((strVer != null) && (strVer == "1") && (helper.GetNodeAttribute(node, "System") != null))
                {
                    // Load the context only if 
                    // - It is a standalone application
                    // - We load the second source
                    if (!m_frmParent.m_bSpecificItem || !m_bSource1)
                    {
                        // Get the source object and load its properties from the settings
                        frmDeltaParameters.SrcInfo srcInfo = m_bSource1 ? m_frmParent.m_srcInfo1 : m_frmParent.m_srcInfo2;

                        txtConnectionName.Text = helper.GetNodeAttribute(node, "Connection");
                        srcInfo.m_fldSysName.Value = helper.GetNodeAttribute(node, "System");
                        srcInfo.m_fldSecName.Value = helper.GetNodeAttribute(node, "Section");
                        srcInfo.m_fldProgName.Value = helper.GetNodeAttribute(node, "Program");
                        srcInfo.m_fldModName.Value = helper.GetNodeAttribute(node, "Module");
                    }
                }
            }
        }

        /// <summary>
        /// Save parameters into an XML Node ready to be used within the studio settings
        /// </summary>
        /// <param name="node">XML Node that contains the studio settings</param>
        public void SaveState(UIConfigurationHelper helper, XmlNode node)
        {
            // The combo texts are saved even when a combo is hidden.
            helper.SetNodeAttribute(node, "VERSION", "1");
            helper.SetNodeAttribute(node, "System", fldAPPSYSTNAME.Text);
            helper.SetNodeAttribute(node, "Section", fldSECTFULLPATH.Text);
            helper.SetNodeAttribute(node, "Program", fldAPPNAME.Text);
            helper.SetNodeAttribute(node, "Module", fldMODNAME.Text);
            helper.SetNodeAttribute(node, "Connection", txtConnectionName.Text);
        }
    }
}
