using System;
using System.Windows.Forms;
using DalteRia;
using System.Collections;
using sollazo.Internal;
using DalteRia.Framework.Window;

namespace sollazo
{
    public partial class frmFieldConfigurationUI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Le noeud utilisé pour créé le fichier des rowsets
        /// </summary>
        private const string ROWSETTREENAME = "FldConfig";
        /// <summary>
        /// Le noeud utilisé pour ecrire les états des rowsets
        /// </summary>
        private const string ROWSETNAME = "FldConfig";


        private FieldConfiguration m_fieldConfiguration;
        private RowsetTreeDefNodeHandler m_rstHandler;


        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// </summary>
        /// <param name="fieldConfiguration"></param>
        /// <param name="rstHandler"></param> 
        public frmFieldConfigurationUI(FieldConfiguration fieldConfiguration, RowsetTreeDefNodeHandler rstHandler)
        {
            this.m_fieldConfiguration = fieldConfiguration;
            this.m_rstHandler = rstHandler;

            // The controls must exist before Translate and LoadFieldStateFromConf use them.
            InitializeComponent();            

            Translate();            

            LoadFieldStateFromConf();
        }

        /// <summary>
        /// Traduit les différents textes contenus dans le gui.
        /// </summary>
        private void Translate()
        {
            SCUtil.SetControlText(m_fieldConfiguration.Application, butOk, butCancel, butApply, this);
        }

        /// <summary>
        /// Charge l'état des champs à partir des données de configuration.
        /// </summary>
        private void LoadFieldStateFromConf()
        {
            RepFldConfig wrapper = BaseRepFldConfig.Create(m_fieldConfiguration.Application);
            RCFldConfig fldConfig = wrapper.rsFldConfig;

            //
            // Parcours des champs à configurer ;
            // AddBlankLine puis renseigne les champs [ROWSETNAME], [FIELDNAME], [STATE], [PROMPT],
            // remet le LineState à 0.
            //
            foreach (string rowset in this.m_fieldConfiguration.RowsetFields.Keys)
            {
                Hashtable fields = this.m_fieldConfiguration.RowsetFields[rowset] as Hashtable;

                foreach (string fieldName in fields.Keys)
                {
                    FieldDef fieldDef = this.m_fieldConfiguration.Application.FieldDef(rowset, fieldName);
                    // Fields with no definition get no grid line, so their stored state is left
                    // untouched.
                    if (fieldDef == null)
                        continue;

                    fldConfig.AddBlankLine();
                    fldConfig.fldRowsetName.Value = rowset;
                    fldConfig.fldFieldName.Value = fieldName;                    
                    // The values in RowsetFields must be boxed ints, or this unboxing throws.
                    fldConfig.fldState.ValueAsInt = (int)fields[fieldName];

                    //V1B65-->Ajout du complément de prompt dans les champs
                    string fieldPrompt = null;
                    if (fieldDef.Attributes["ALTERNATENAME"] != null && fieldDef.Attributes["ALTERNATENAME"].Value != null)
                    {
                        string[] alternatePrompts = fieldDef.Attributes["ALTERNATENAME"].Value.Split(new char[] { '$' });
                        // LanguageCode is a 1-based index into the '$'-separated names. For
                        // "A$B$C" with code 2 the prompt is "B". A code beyond the count, or an
                        // empty segment, falls back to fieldDef.Prompt.
                        if ((int)fieldDef.Application.LanguageCode <= alternatePrompts.Length)
                        {
                            fieldPrompt = alternatePrompts[(int)fieldDef.Application.LanguageCode - 1];
                        }
                    }
                    fldConfig.fldPrompt.Value = string.IsNullOrEmpty(fieldPrompt) ? fieldDef.Prompt : fieldPrompt;

                    // Marks the freshly filled line as unchanged, so ApplyFieldModification only
                    // writes back lines the user actually edits rather than every loaded line.
                    fldConfig.LineState = LineState.LineStateNormal;
                }
            }

            this.dataGrdViewField.Rowset = fldConfig;
        }

        /// <summary>
        /// Applique les modifications.
        /// </summary>
        private void ApplyFieldModification()
        {
            bool fieldModified = false;
            RCFldConfig fldConfig = this.dataGrdViewField.Rowset as RCFldConfig;

            //
            // Parcours les lignes contenus dans le rowset FLDCONFIG ;
            // pour toutes les lignes modifiées, récupère la rowset name et le field name
            // récupère la hashtable des champs du rowset (EstablishmentIdentification), 
            // et met a jour le state pour le fieldName (Responsible.Name)
            // remet le lineState a 0.
            //
            for (int i = 0; i < fldConfig.LineCount; i++)
            {
                // Makes line i current, because the fld* accessors read the current line.
                fldConfig.SelectLine(i, false, false);

                if (fldConfig.LineState == LineState.LS_Modified)
                {
                    Hashtable fields = this.m_fieldConfiguration.RowsetFields[fldConfig.fldRowsetName.Value] as Hashtable;                    
                    fields[fldConfig.fldFieldName.Value] = fldConfig.fldState.ValueAsInt;                    
                    
                    // Clears the modified flag once the state is copied, so a later Apply does not
                    // write the same line again.
                    fldConfig.ResetLine();

                    fieldModified = true;
                }
            }

            // The configuration is only applied, and the screens refreshed, when at least one line
            // changed.
            if(fieldModified)
               this.m_fieldConfiguration.ApplyFieldModification(this.m_rstHandler);
        }


        #region Handlers

        private void btnOK_Click(object sender, EventArgs e)
        {
            ApplyFieldModification();
            // Cancel closes through DialogResult without applying anything.
            Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyFieldModification();
        }
        #endregion
    }
}
