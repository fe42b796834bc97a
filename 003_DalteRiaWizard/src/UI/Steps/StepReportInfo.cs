/*
 * Lets the user pick a report style in a wizard step. Each time the step is shown, it takes the
 * InfoReport from the shared context dictionary, or creates and registers one, then lists the
 * ReportStyle enum names and selects the stored style. On commit the selected list position is
 * cast straight back to ReportStyle, so list position N stands for enum value N.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using DalteRia.Wizard.UI.Engine;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.Generator.Helper;

namespace DalteRia.Wizard.UI.Steps
{
    /// <summary>
    /// StepReportInfo.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class StepReportInfo : StepBase
    {
        private InfoReport m_reportInfo;
        public StepReportInfo() : base("StepReportStyleConfig")
        {
            InitializeComponent();
        }

        protected StepReportInfo(Type typeConfig) : base(typeConfig)
        {
            InitializeComponent();
        }

        #region DISPLAY
        private void InitControl()
        {
            // Reusing the existing entry keeps the choice across back and forward navigation.
            if (m_dictContext.ContainsKey(ContextDicEntryName.ReportInfoEntry) == true)
            {
                m_reportInfo = (InfoReport)m_dictContext[ContextDicEntryName.ReportInfoEntry];
            }
            else
            {
                m_reportInfo = new InfoReport();
                // Adding the new object to the context lets later steps read the same instance
                // this step edits.
                m_dictContext.Add(ContextDicEntryName.ReportInfoEntry, m_reportInfo);
            }

            FillListBox();
        }
        #endregion

        public override string Header
        {
            get { return Translations.Report_Header; }
        }

        public override string Description
        {
            get { return Translations.Report_Description; }
        }

        public override string[] DefaultTranslation
        {
            get { return Translations.Report_Controls.Replace("\r\n", "\n").Split('\n'); }
        }

        public override void ShowStep(bool bFoward)
        {
            base.ShowStep(bFoward);

            InitControl();
        }

        #region Commands and Events

        private void FillListBox()
        {
            this.listBoxReportStyle.Items.Clear();

            string[] styles = System.Enum.GetNames(typeof(ReportStyle));

            foreach(string name in styles)
            {
                this.listBoxReportStyle.Items.Add(name);
            }

            // Selecting by the enum's integer value only lines up with the list while the enum
            // values follow GetNames order starting at zero.
            this.listBoxReportStyle.SelectedIndex = (int)m_reportInfo.ReportStyle;
        }

        public override bool CommitStep(bool bFoward)
        {
            // This writes into the shared InfoReport object itself, so the choice reaches other
            // steps without a separate copy. The step always reports success.
            m_reportInfo.ReportStyle = (ReportStyle)this.listBoxReportStyle.SelectedIndex;
            
            return true;
        }
        #endregion

    }
}
