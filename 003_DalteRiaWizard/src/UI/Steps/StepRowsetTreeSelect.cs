/*
 * Implements a wizard step where the user picks either a single rowset or a rowset tree for
 * generation, with an optional selection-buffer tree, root node and server paging. A config class
 * alongside it lists the controls to hide. ShowStep loads the shared InfoTransactionGeneration,
 * InfoTemplate and Application from the context dictionary and fills the controls from them. The
 * radio, checkbox and combo handlers call UpdateControlState to re-show and re-enable controls and
 * refresh validation. CommitStep writes the choices back into the shared generation info, rewrites
 * the template extension prefix to match the chosen mode, and gates moving forward on
 * IsReadyForNext and a server-paging warning.
 */
using System ;
using System.Collections.Generic ;
using System.ComponentModel ;
using System.Linq ;
using System.Windows ;
using System.Windows.Controls ;
using System.Windows.Input ;
using DalteRia ;

using DalteRia.Wizard ;
using DalteRia.Wizard.Generator ;
using DalteRia.Wizard.Generator.Info ;
using DalteRia.Wizard.UI.Engine ;
using DalteRia.Wizard.UI.Steps ;

namespace DalteRia.Wizard.UI.Steps
{
    /// <summary>
    /// Each Hide* setter stores a bool and mirrors it into the base ListOfControlToHide. Setting
    /// true adds the group of control names when the group's first name is absent; setting false
    /// removes the whole group.
    /// </summary>
    public class StepRowsetTreeSelectConfig : StepConfigBase
    {
        private bool m_bHideSelectionBuffer ;
        private bool m_bHideGenType ;
        private bool m_bHidePopup ;
        private bool m_bHideServerPaging ;

        public StepRowsetTreeSelectConfig()
            : base()
        {
            m_bHideSelectionBuffer = false ;
        }

        #region properties
        public bool HideSelectionBuffer
        {
            get
            {
                return m_bHideSelectionBuffer ;
            }
            set
            {
                // This group is the checkbox plus the label and combo for the buffer tree.
                // CommitStep looks up chkUseSB's name in this list to decide whether
                // UseSelectionBuffer is left unchanged.
                if ( value && !ListOfControlToHide.Contains( "chkUseSB" ) )
                {
                    ListOfControlToHide.Add( "chkUseSB" ) ;
                    ListOfControlToHide.Add( "lblSBRowsetTree" ) ;
                    ListOfControlToHide.Add( "cboSBRowsetTree" ) ;
                }
                else
                {
                    ListOfControlToHide.Remove( "chkUseSB" ) ;
                    ListOfControlToHide.Remove( "lblSBRowsetTree" ) ;
                    ListOfControlToHide.Remove( "cboSBRowsetTree" ) ;
                }

                m_bHideSelectionBuffer = value ;
            }
        }

        public bool HideGenerationType
        {
            get
            {
                return m_bHideGenType ;
            }
            set
            {
                if ( value && !ListOfControlToHide.Contains( "grpGenType" ) )
                {
                    ListOfControlToHide.Add( "grpGenType" ) ;
                }
                else
                {
                    ListOfControlToHide.Remove( "grpGenType" ) ;
                }

                m_bHideGenType = value ;
            }
        }

        public bool HidePopup
        {
            get
            {
                return m_bHidePopup ;
            }
            set
            {
                // The popup group is the root-rowset label and its combo.
                if ( value && !ListOfControlToHide.Contains( "lblRootRowset" ) )
                {
                    ListOfControlToHide.Add( "lblRootRowset" ) ;
                    ListOfControlToHide.Add( "cboRootRowset" ) ;
                }
                else
                {
                    ListOfControlToHide.Remove( "lblRootRowset" ) ;
                    ListOfControlToHide.Remove( "cboRootRowset" ) ;
                }

                m_bHidePopup = value ;
            }
        }

        public bool HideServerPaging
        {
            get
            {
                return m_bHideServerPaging ;
            }
            set
            {
                // The paging group covers the label, the checkbox, the size text box and its
                // label.
                if ( value && !ListOfControlToHide.Contains( "lblServerPaging" ) )
                {
                    ListOfControlToHide.Add( "lblServerPaging" ) ;
                    ListOfControlToHide.Add( "chkUseSvrPaging" ) ;
                    ListOfControlToHide.Add( "txtPagingSize" ) ;
                    ListOfControlToHide.Add( "lblPagingSize" ) ;
                }
                else
                {
                    ListOfControlToHide.Remove( "lblServerPaging" ) ;
                    ListOfControlToHide.Remove( "chkUseSvrPaging" ) ;
                    ListOfControlToHide.Remove( "txtPagingSize" ) ;
                    ListOfControlToHide.Remove( "lblPagingSize" ) ;
                }

                m_bHideServerPaging = value ;
            }
        }
        #endregion
    }

    public partial class StepRowsetTreeSelect : StepBase
    {
        /// <summary>
        /// This object is shared with other steps through the context dictionary, and CommitStep
        /// writes into this same instance.
        /// </summary>
        private InfoTransactionGeneration m_generationInfo;

        private InfoTemplate m_templateInfo ;

        private Application   m_app              ;
        /// <summary>
        /// Lets a derived step supply its own config type; the public constructor names
        /// StepRowsetTreeSelectConfig instead.
        /// </summary>
        protected StepRowsetTreeSelect( Type typeConfig )
            : base( typeConfig )
        {
            InitializeComponent();
        }
        public StepRowsetTreeSelect()
            : base( "StepRowsetTreeSelectConfig" )
        {
            InitializeComponent() ;
        }

        private void InitGenerationInfo()
        {
            // Whichever visit finds no entry creates the generation info and registers it, so
            // later steps and repeat visits reuse it. The template and application entries must
            // already exist, which ValidatePrerequesite checks.
            if ( m_dictContext.ContainsKey( ContextDicEntryName.TransactionGenerationInfoEntry ) )
            {
                m_generationInfo = m_dictContext[ ContextDicEntryName.TransactionGenerationInfoEntry ] as InfoTransactionGeneration ;
            }
            else
            {
                m_generationInfo = new InfoTransactionGeneration() ;
                m_dictContext.Add( ContextDicEntryName.TransactionGenerationInfoEntry,
                                   m_generationInfo ) ;
            }

            m_templateInfo = m_dictContext[ ContextDicEntryName.TemplateInfoEntry ] as InfoTemplate ;
            m_app = m_dictContext[ ContextDicEntryName.ApplicationEntry ] as Application ;
        }

        private static void SetComboSelectedItem( ComboBox cbo, string strValue )
        {
            // Selects by text only when the value is among the items, so a stale saved name clears
            // the combo. For example, items {A, B} with value C give empty text.
            cbo.Text = cbo.Items.IndexOf( strValue ) == -1 ? string.Empty : strValue;
        }

        private void UpdateControlState()
        {
            StepRowsetTreeSelectConfig config = StepConfig as StepRowsetTreeSelectConfig ;

            // An empty extension, or one still holding the application_ prefix, hides the
            // generation-type group and the root-rowset controls.
            bool bDisplayExtension = string.IsNullOrEmpty( m_templateInfo.TemplateExtension ) || m_templateInfo.TemplateExtension.Contains( "application_" )  ;
            // A template with a fixed GenerationType locks the mode radios by disabling their
            // group.
            bool bGenerationTypeBlocked = m_templateInfo.GenerationType != null ;
            bool bGenerationSingleRowset = radRowset.IsChecked == true ;

            EnableControl( grpGenType, !bGenerationTypeBlocked, config ) ;
            ShowControl( grpGenType, !bDisplayExtension, config ) ;

            // Single-rowset mode shows only the rowset pair. Any other state, including no radio
            // checked, shows the tree, selection-buffer and root controls instead.
            ShowControl( lblRowsetTree, !bGenerationSingleRowset, config ) ;
            ShowControl( cboRowsetTree, !bGenerationSingleRowset, config ) ;
            
            ShowControl( lblRowset, bGenerationSingleRowset, config ) ;
            ShowControl( cboRowset, bGenerationSingleRowset, config ) ;

            ShowControl( chkUseSB, !bGenerationSingleRowset, config ) ;

            ShowControl( lblSBRowsetTree, !bGenerationSingleRowset, config ) ;
            ShowControl( cboSBRowsetTree, !bGenerationSingleRowset, config ) ;

            // The buffer tree can be picked only while chkUseSB is checked. CommitStep reads this
            // disabled state to fall back to the main tree.
            EnableControl( lblSBRowsetTree, chkUseSB.IsChecked == true, config ) ;
            EnableControl( cboSBRowsetTree, chkUseSB.IsChecked == true, config ) ;

            ShowControl( lblRootRowset, !bGenerationSingleRowset && !bDisplayExtension, config ) ;
            ShowControl( cboRootRowset, !bGenerationSingleRowset && !bDisplayExtension, config ) ;

            // IsReadyForNext depends on control visibility, so validation is refreshed after every
            // state change.
            m_wizUIEngine.UpdateValidationState() ;
        }

        private void FillCboRootRowset( RowsetTreeDefNode nodeParent ) 
        {
            // Adds each node's rowset name in pre-order, so the root is added first.
            cboRootRowset.Items.Add( nodeParent.RowsetDef.Name ) ;

            foreach ( RowsetTreeDefNode node in nodeParent.Nodes )
            {
                FillCboRootRowset( node ) ;
            }
        }

        private void  FillCboRootRowset()
        {
            cboRootRowset.Items.Clear() ;

            string strCurrentRowsetTreeName = cboRowsetTree.SelectedValue as string ;
            if ( !string.IsNullOrEmpty( strCurrentRowsetTreeName ) )
            {
                RowsetTreeDef rowsetTree = m_app.RowsetTreeDefs[ strCurrentRowsetTreeName ] ;
                if ( rowsetTree != null )
                {
                    // Nodes[0] is taken as the tree's root. Its Name is then selected, which takes
                    // effect only if it equals one of the rowset names just added.
                    FillCboRootRowset( rowsetTree.Nodes[ 0 ] ) ;
                    SetComboSelectedItem( cboRootRowset, rowsetTree.Nodes[ 0 ].Name ) ;
                }
            }
        }

        private void InitControl()
        {
            cboRootRowset.Items.Clear() ;
            string[] arrRowsetTreeNameList ;
            string[] arrRowsetNameList = Wizard.Utility.GetRowsetNameList( m_app ) ;
            arrRowsetTreeNameList = Wizard.Utility.GetRowsetTreeNameList( m_app ) ;
            // Both lists are sorted in place before binding. cboRowsetTree and cboSBRowsetTree
            // share one array, which IsReadyForNext relies on when it compares their selections.
            Array.Sort(arrRowsetTreeNameList) ;
            Array.Sort(arrRowsetNameList) ;
            
            cboRowset.ItemsSource = arrRowsetNameList ;
            cboRowsetTree.ItemsSource = arrRowsetTreeNameList;
            cboSBRowsetTree.ItemsSource = arrRowsetTreeNameList;

            SetComboSelectedItem( cboRowset, m_generationInfo.RowsetName ) ;
            SetComboSelectedItem( cboRowsetTree, m_generationInfo.TransactionRowsetTreeName ) ;
            SetComboSelectedItem( cboSBRowsetTree, m_generationInfo.SBRowsetTreeName ) ;
            FillCboRootRowset() ;

            // A SortDescription with no property name sorts the items by their own string value.
            SortDescription sd = new SortDescription();
            sd.Direction = System.ComponentModel.ListSortDirection.Ascending ;
            cboRootRowset.Items.SortDescriptions.Add( sd ) ;
            // The saved starting node is applied after FillCboRootRowset, so it replaces the
            // default root selection whenever it is still in the list.
            SetComboSelectedItem( cboRootRowset, m_generationInfo.StartingNodeName ) ;

            chkUseSB.IsChecked = m_generationInfo.UseSelectionBuffer;
            chkUseSvrPaging.IsChecked = m_generationInfo.UseServerPaging ;
            txtPagingSize.Text = m_generationInfo.PagingSize.ToString() ;

            // Without a fixed type, the mode is inferred from the extension prefix. "rowsettree_x"
            // checks the tree radio and "rowset_x" the rowset radio, while an "application_"
            // extension leaves both radios as they were.
            if ( m_templateInfo.GenerationType == null  )
            {
                if ( !string.IsNullOrEmpty( m_templateInfo.TemplateExtension ) )
                {
                    if ( m_templateInfo.TemplateExtension.Contains( "rowsettree_" ) )
                    {
                        radRowsetTree.IsChecked = true;
                    }
                    else if ( m_templateInfo.TemplateExtension.Contains( "rowset_" ) )
                    {
                        radRowset.IsChecked = true ;
                    }
                }
            }

            // A fixed type overrides any inference and sets both radios explicitly.
            if ( m_templateInfo.GenerationType != null )
            {
                radRowsetTree.IsChecked = m_templateInfo.GenerationType == InfoTemplate.EditorGenerationType.RowsetTree ;
                radRowset.IsChecked = m_templateInfo.GenerationType == InfoTemplate.EditorGenerationType.Rowset ;
            }

            UpdateControlState() ;
        }

        public override bool ValidatePrerequesite( out string strError )
        {
            // need tempalte has been set
            return m_wizUIEngine.ValidatePrerequesite( new string[] { ContextDicEntryName.ApplicationEntry, 
                                                                    ContextDicEntryName.TemplateInfoEntry }  ,
                                                       new Type[] { typeof( Application ), 
                                                                    typeof( InfoTemplate ) }              ,
                                                       out strError ) ;
        }

        // default step info
        public override string Header
        {
            get
            {
                return Translations.RSTSelect_Header ;
            }
        }

        public override string Description
        {
            get
            {
                return Translations.RSTSelect_Description ;
            }
        }

        public override string[] DefaultTranslation
        {
            get
            {
                // Line endings are normalized first, so resources with CRLF or LF both split into
                // one entry per line with no stray carriage returns.
                return Translations.RSTSelect_Controls.Replace( "\r\n", "\n" ).Split( '\n' )  ;
            }
        }

        // verify if the step is ready for next step
        public override bool IsReadyForNext
        {
            get
            {
                int nVal ;
                bool bRet ;
                // Tree mode needs a tree, a root node when that combo is visible, and a buffer
                // tree different from the main tree when the buffer is used. SelectedValue is
                // compared as object references; because both combos bind the same array, picking
                // the same name yields the same string and fails the check.
                if ( radRowset.IsChecked == true )
                {
                    bRet = !string.IsNullOrEmpty( cboRowset.SelectedValue as string );
                }
                else if ( radRowsetTree.IsChecked == true )
                {
                    bRet = chkUseSB.IsChecked == false || cboSBRowsetTree.SelectedValue != cboRowsetTree.SelectedValue ;
                    bRet = bRet && (!cboRowsetTree.IsVisible || !string.IsNullOrEmpty( cboRowsetTree.SelectedValue as string )) ;
                    bRet = bRet && (!cboRootRowset.IsVisible || !string.IsNullOrEmpty( cboRootRowset.SelectedValue as string )) ;
                    bRet = bRet && (!chkUseSB.IsVisible || chkUseSB.IsChecked == false || !string.IsNullOrEmpty( cboSBRowsetTree.SelectedValue as string )) ;
                }
                else
                {
                    // With neither radio checked, the same tree rules apply. A visible, checked
                    // paging box also requires the size text to parse as an int.
                    bRet = chkUseSB.IsChecked == false || cboSBRowsetTree.SelectedValue != cboRowsetTree.SelectedValue ;
                    bRet = bRet && (!cboRowsetTree.IsVisible || (!string.IsNullOrEmpty( cboRowsetTree.SelectedValue as string )
                                                                && (!chkUseSB.IsVisible || chkUseSB.IsChecked == false || !string.IsNullOrEmpty( cboSBRowsetTree.SelectedValue as string))) ) ;
                    bRet = bRet && (!chkUseSvrPaging.IsVisible || chkUseSvrPaging.IsChecked == false || int.TryParse( txtPagingSize.Text, out nVal )) ;
                }
                return bRet ;
            }
        }

        // step page transition
        // make sure that IsReadAnNext return true when we hit the Next button
        public override void ShowStep( bool bFoward )
        {
            // Context must be loaded before InitControl, which reads m_generationInfo,
            // m_templateInfo and m_app.
            base.ShowStep( bFoward ) ;
            InitGenerationInfo() ;
            InitControl() ;
        }

        private bool SupportServerPaging( Connection conn )
        {
            // Only these four engines count as able to page on the server; any other engine
            // triggers the warning in CommitStep.
            switch ( conn.EngineId )
            {
                case ConnectionEngineId.EngineIdSybaseSQL:
                case ConnectionEngineId.EngineIdOracle:
                case ConnectionEngineId.EngineIdMSSQLServer:
                case ConnectionEngineId.EngineIdOdbc:
                    return true ;
                default:
                    return false ;
            }
        }

        public override bool CommitStep( bool bFoward )
        {
            StepRowsetTreeSelectConfig config = StepConfig as StepRowsetTreeSelectConfig ;
            // When the config hides chkUseSB, the stored UseSelectionBuffer is kept instead of
            // being overwritten with false.
            bool bBlockSelectionBuffer = config != null && config.ListOfControlToHide.Contains( chkUseSB.Name ) ;
            if ( !bBlockSelectionBuffer )
            {
                m_generationInfo.UseSelectionBuffer = chkUseSB.IsVisible && chkUseSB.IsEnabled && chkUseSB.IsChecked == true;
            }

            // Hidden or disabled controls store empty strings, so the values of the inactive mode
            // are cleared.
            m_generationInfo.TransactionRowsetTreeName = cboRowsetTree.IsVisible && cboRowsetTree.IsEnabled     ? cboRowsetTree.Text   : string.Empty ;
            // When the buffer combo is visible but disabled because the buffer is unused, the main
            // tree name is stored as the buffer tree. For example, tree mode with Orders selected
            // and chkUseSB unchecked stores SBRowsetTreeName Orders. UseSelectionBuffer here is
            // the value just committed.
            m_generationInfo.SBRowsetTreeName          = cboSBRowsetTree.IsVisible && cboSBRowsetTree.IsEnabled ? cboSBRowsetTree.Text : (cboSBRowsetTree.IsVisible && !m_generationInfo.UseSelectionBuffer ? cboRowsetTree.Text : string.Empty )  ;
            m_generationInfo.StartingNodeName          = cboRootRowset.IsVisible && cboRootRowset.IsEnabled     ? cboRootRowset.Text   : string.Empty ;

            m_generationInfo.RowsetName                = cboRowset.IsVisible && cboRowset.IsEnabled             ? cboRowset.Text       : string.Empty ;

            m_generationInfo.UseServerPaging           = chkUseSvrPaging.IsVisible && chkUseSvrPaging.IsEnabled ? chkUseSvrPaging.IsChecked == true : false ;
            // Empty or non-numeric text stores 0, and the size is stored whether or not paging is
            // on.
            m_generationInfo.PagingSize                = !string.IsNullOrEmpty( txtPagingSize.Text ) && int.TryParse( txtPagingSize.Text, out int nVal ) ? nVal : 0 ;

            // Moving forward rewrites the extension prefix to match the chosen mode and keeps the
            // first value in InitialExtension. Moving back restores it, so repeated passes do not
            // stack rewrites.
            if ( m_templateInfo.GenerationType == null )
            {
                // Take the extension application_grid. A forward pass in tree mode saves
                // application_grid as InitialExtension and sets rowsettree_grid. A later forward
                // pass in rowset mode gives rowset_grid, and going back restores application_grid.
                if ( bFoward )
                {
                    if ( !string.IsNullOrEmpty( m_templateInfo.TemplateExtension )  )
                    {
                        if ( string.IsNullOrEmpty( m_templateInfo.InitialExtension ) )
                        {
                            m_templateInfo.InitialExtension = m_templateInfo.TemplateExtension ;
                        }
                        if ( radRowsetTree.IsChecked == true )
                        {
                            m_templateInfo.TemplateExtension = m_templateInfo.TemplateExtension.Replace( "application_", "rowsettree_" ).Replace( "rowset_", "rowsettree_" ) ;
                        }
                        else if ( radRowset.IsChecked == true )
                        {
                            m_templateInfo.TemplateExtension = m_templateInfo.TemplateExtension.Replace( "application_", "rowset_" ).Replace( "rowsettree_", "rowset_" ) ;
                        }
                    }
                }
                else if ( !string.IsNullOrEmpty( m_templateInfo.InitialExtension ) && m_templateInfo.InitialExtension != m_templateInfo.TemplateExtension )
                {
                    m_templateInfo.TemplateExtension = m_templateInfo.InitialExtension ;
                }
            }

            // Readiness is checked after the values are written, so the commit happens even when
            // the step then refuses to advance.
            bool bReturn = IsReadyForNext ;

            // The warning appears only when advancing with paging visible and checked. It also
            // needs a present data connection or the repository connection to use an engine
            // outside SupportServerPaging. Yes proceeds; No keeps the user on the step.
            if ( bReturn
                 && bFoward
                 && chkUseSvrPaging.IsVisible
                 && chkUseSvrPaging.IsChecked == true
                 && ( ( m_app.DataConnection != null && !SupportServerPaging( m_app.DataConnection ) )
                      || !SupportServerPaging( m_app.RepositoryConnection ) ) )
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show( Translator.GetItemText( "errWarningInvalidDbServerPaging" ),
                                                                            Translator.GetItemText( "errServerPaging" ),
                                                                            System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                            System.Windows.Forms.MessageBoxIcon.Warning );
                bReturn = ( result == System.Windows.Forms.DialogResult.Yes ) ;
            }

            return bReturn ;
        }

        // UI events
        private void radGenerationMode_CheckedChanged( object sender, EventArgs e )
        {
            UpdateControlState() ;
        }

        private void chkUseSB_CheckedChanged( object sender, EventArgs e )
        {
            UpdateControlState() ;
        }

        private void cbo_SelectedIndexChanged( object sender, SelectionChangedEventArgs e )
        {
            UpdateControlState() ;
        }

        private void cboRowsetTree_SelectedIndexChanged( object sender, SelectionChangedEventArgs e )
        {
            // Root choices depend on the selected tree, so they are rebuilt before the state
            // refresh.
            FillCboRootRowset() ;
            SortDescription sd = new SortDescription();
            sd.Direction = System.ComponentModel.ListSortDirection.Ascending ;
            cboRootRowset.Items.SortDescriptions.Add( sd ) ;
            UpdateControlState() ;
        }

        private void txtPagingSize_PreviewTextInput( object sender, TextCompositionEventArgs e )
        {
            // Each typed chunk must parse as an int on its own, so digits pass while letters or a
            // lone minus sign are rejected.
            e.Handled = !int.TryParse( e.Text, out int nVal ) ;
        }
    }
}
