/*
 * Shows one Delta atom in a report panel built on DeltaReportBaseControl, through bound fields for
 * its system, section, module, language, name, type and description. On load, the numeric type
 * code is swapped for translated text taken from the inherited dictionary. GetFullKey builds the
 * atom's identifying key from the same bound fields, and adds the language for message-style
 * types. Clicking the description link passes that field to the base class's comparison event.
 */
using System;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;

namespace misavia.Delta.DeltaReportForms
{
    public partial class DeltaAtomControl : DeltaReportBaseControl
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="translator"></param>
        public DeltaAtomControl(ControlTextTranslator translator)
            :base(translator)
		{
            // This must run before Load or GetFullKey, because both read the controls it creates.
            this.InitializeComponent();   
		}                   

        protected override Control GetKeyField()
        {
            // The key field is the plain name box, not fldSTRNAMECASE, although both sit at the
            // same spot.
            return fldSTRNAME;
        }

        /// <summary>
        /// Full key of this Delta atom
        /// </summary>
        /// <returns></returns>
        public override string[] GetFullKey()
        {
            string[] arrFullKey = null;
            // A null type leaves the key null, and callers get null back.
            if ( !fldSTRTYPE.Field.IsNull() )
            {
                switch (fldSTRTYPE.Field.ValueAsInt)
                {
                    // SQL commands use a four-part key: system, section, module, then case name.
                    case (int)AtomType.DELTATYPE_SQLCMD:
                        arrFullKey = new string[] { fldTextBoxSysAppSystNameCase.Field.Value, fldTextBoxSectionSectFullPath.Field.Value, fldTextBoxModuleModNameCase.Field.Value, fldSTRNAMECASE.Field.Value };
                        break;
                    case (int)AtomType.DELTATYPE_ERRORMSG:
                    case (int)AtomType.DELTATYPE_MESSAGE:
                    // Unknown codes fall here with errors and messages, so the key has five parts,
                    // with the language between module and name.
                    default:
                        FieldDef languefieldDef = dalteRiaFieldLANGUE.FieldDef;
                        // The stored language value is looked up in its choice list, and that
                        // entry's description goes into the key instead of the raw value.
                        string sLangueValue = languefieldDef.ChoiceList.GetDesc(languefieldDef.ChoiceList.FindValue(languefieldDef.Value));
                        arrFullKey = new string[] { fldTextBoxSysAppSystNameCase.Field.Value, fldTextBoxSectionSectFullPath.Field.Value, fldTextBoxModuleModNameCase.Field.Value, sLangueValue, fldSTRNAMECASE.Field.Value};
                        break;
                    case (int)AtomType.DELTATYPE_SCRIPT:
                    case (int)AtomType.DELTATYPE_METASCRIPT:
                        arrFullKey = new string[] { fldTextBoxSysAppSystNameCase.Field.Value, fldTextBoxSectionSectFullPath.Field.Value, fldTextBoxModuleModNameCase.Field.Value, fldSTRNAMECASE.Field.Value };
                        break;
                }
            }
            return arrFullKey;
        }

        /// <summary>
        /// Show the translated type of the Delta atom
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeltaAtomControl_Load(object sender, EventArgs e)
        {
            // The type is matched as text. For example, "4" shows the script label, and an
            // unlisted code such as "7" is shown unchanged.
            switch (fldSTRTYPE.Text)
            { 
                case "1":
                    this.textBoxSTRTYPE.Text = m_dictTranslatedText["DELTAATOM_SQL_CMD"];
                    break;
                case "2":
                    this.textBoxSTRTYPE.Text = m_dictTranslatedText["DELTAATOM_ERROR_MSG"];
                    break;
                case "3":
                    this.textBoxSTRTYPE.Text = m_dictTranslatedText["DELTAATOM_MSG"];
                    break;
                case "4":
                    this.textBoxSTRTYPE.Text = m_dictTranslatedText["DELTAATOM_SCRIPT"];
                    break;
                case "5":
                    this.textBoxSTRTYPE.Text = m_dictTranslatedText["DELTAATOM_METASCRIPT"];
                    break;
                default:
                    this.textBoxSTRTYPE.Text = fldSTRTYPE.Text;
                    break;
            }
        }

        private void fldLinkLabelDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RaiseTextComparisonEvent( this.dalteRiaFieldSTRDESC.FieldDef );
        }
	}
}
