/*
 * Shows one delta atom record in a report control and builds the key that identifies it.
 * GetFullKey joins the system, section and module names with the atom's name. For atom types other
 * than SQL commands, scripts and meta-scripts, it also inserts the description of the selected
 * LANGUE choice. On load, the numeric STRTYPE code is shown in a separate text box as text taken
 * from m_dictTranslatedText. The description link passes the STRDESC field definition to the base
 * class comparison event.
 */
using System;
using System.Windows.Forms;
using DalteRia;

namespace sollazo.Delta.DeltaReportForms
{
    public partial class DeltaAtomControl : DeltaReportBaseControl
    {
        public DeltaAtomControl(DalteRia.Toolkit.Window.ControlTextTranslator translator)
            : base(translator)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives the base class fldSTRNAME as the field that holds this record's key.
        /// </summary>
        protected override Control GetKeyField()
        {
           return fldSTRNAME;
        }

        public override string[] GetFullKey()
        {
            string[] keyparts = null;

            // When STRTYPE is null, keyparts stays null, so callers get null instead of an array.
            if (!this.fldSTRTYPE.Field.IsNull())
            {
                switch((AtomType) fldSTRTYPE.Field.ValueAsInt)
                {
                    case AtomType.SQLCOMMAND :
                    case AtomType.ScriptText :
                    case AtomType.MetaScriptAtom :
                        keyparts = new string[] { 
                            fldTextBoxSysAppSystNameCase.Field.Value,
                            fldTextBoxSectionSectFullPath.Field.Value,
                            fldTextBoxModuleModNameCase.Field.Value,
                            fldSTRNAMECASE.Field.Value };
                    break;
                    default:
                        var fieldDef = this.dalteRiaFieldLANGUE.FieldDef;
                        // Finds the choice-list entry that matches the current LANGUE value and
                        // takes its description, so the key holds that text rather than the stored
                        // value.
                        var atomsContextType = fieldDef.ChoiceList.GetDesc(fieldDef.ChoiceList.FindValue(fieldDef.Value));
                        keyparts = new string[] { 
                            fldTextBoxSysAppSystNameCase.Field.Value,
                            fldTextBoxSectionSectFullPath.Field.Value,
                            fldTextBoxModuleModNameCase.Field.Value,
                            atomsContextType,
                            fldSTRNAMECASE.Field.Value };
                    break;
                }

            }
            return keyparts;

        }

        private void DeltaAtomControl_Load(object sender, EventArgs e)
        {
            // Codes "1" to "5" map to translation keys. Any other text, including empty, is copied
            // unchanged.
            switch (fldSTRTYPE.Text)
            {
                case "1" :
                    this.textBoxSTRTYPE.Text = m_dictTranslatedText["DELTAATOM_SQL_CMD"];
                    break;
                case "2" :
                    this.textBoxSTRTYPE.Text = m_dictTranslatedText["DELTAATOM_ERROR_MSG"];
                    break;
                case "3" :
                    this.textBoxSTRTYPE.Text = m_dictTranslatedText["DELTAATOM_MSG"];
                    break;
                case "4" :
                    this.textBoxSTRTYPE.Text = m_dictTranslatedText["DELTAATOM_SCRIPT"];
                    break;
                case "5" :
                    this.textBoxSTRTYPE.Text = m_dictTranslatedText["DELTAATOM_METASCRIPT"];
                    break;
                default :
                    this.textBoxSTRTYPE.Text = this.fldSTRTYPE.Text;
                break;
            }
        }
        private void fldLinkLabelDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.RaiseTextComparisonEvent(this.dalteRiaFieldSTRDESC.FieldDef);
        }
    }
}
