/*
 * Carries three optional overrides for the typed-instance and POCO steps, where null leaves the
 * choice to the user. Setting ForceGenerateTI or ForceGeneratePOCO rebuilds ListOfControlToDisable
 * from the current values. ForceListOfItems is only stored, and StepPOCOInfo reads it when
 * committing.
 */
namespace DalteRia.Wizard.UI.Steps
{
    public class StepTypedInstanceInfoConfig : StepConfigBase
    {
        #region members

        private bool? m_bForceGenerateTI = null;
        private bool? m_bForceGeneratePOCO = null;
        private bool? m_bForceListOfItems = null;

        #endregion

        #region Constructor | destructor

        public StepTypedInstanceInfoConfig()
            : this(null, null, null)
        {

        }

        /// <summary>
        /// UpdateForceControl runs last so the disable list matches the arguments; with all three
        /// null, as from the parameterless constructor, the list ends empty.
        /// </summary>
        public StepTypedInstanceInfoConfig(bool ? bForceGenerateTI, bool? bForceGeneratePOCO, bool? bForceListOfItems)
        {
            m_bForceGenerateTI = bForceGenerateTI;
            m_bForceGeneratePOCO = bForceGeneratePOCO;
            m_bForceListOfItems = bForceListOfItems;

            UpdateForceControl();
        }


        #endregion

        #region Properties

        public bool? ForceGenerateTI { 
            get 
            {
                return m_bForceGenerateTI;
            }
            set
            {
                m_bForceGenerateTI = value;
                UpdateForceControl();
            }
        }

        public bool? ForceGeneratePOCO { 
            get 
            {
                return m_bForceGeneratePOCO;
            }
            set
            {
                m_bForceGeneratePOCO = value;
                UpdateForceControl();
            }
        }

        public bool? ForceListOfItems { 
            get 
            {
                return m_bForceListOfItems;
            }
            set
            {
                m_bForceListOfItems = value;
            }
        }

        #endregion

        /// <summary>
        /// Clears and refills the list, so repeated setter calls do not pile up entries. For
        /// example, ForceGeneratePOCO false yields chkGenPOCOAdapters and grpPOCO, while true
        /// yields only chkGenPOCOAdapters.
        /// </summary>
        private void UpdateForceControl() 
        {
            ListOfControlToDisable.Clear();
            if (m_bForceGenerateTI.HasValue)
            {
                ListOfControlToDisable.Add("chkGenTypedInst");
                if (!m_bForceGenerateTI.Value)
                {
                    ListOfControlToDisable.Add("grpTI");
                }
            }
            if (m_bForceGeneratePOCO.HasValue)
            {
                ListOfControlToDisable.Add("chkGenPOCOAdapters");
                if (!m_bForceGeneratePOCO.Value)
                {
                    ListOfControlToDisable.Add("grpPOCO");
                }
            }
        }
    }
}
