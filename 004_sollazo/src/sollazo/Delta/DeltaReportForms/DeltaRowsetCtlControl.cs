using System.Windows.Forms;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
	/// <summary>
	/// Composant utilisateur pour DeltaRowsetCtlControl.
	/// </summary>
    public partial class DeltaRowsetCtlControl : DeltaReportBaseControl
	{
        #region * Initialisation et termination
        //*************************************
        /// <summary>
        /// Constructeur.
        /// </summary>
        //*************************************
        public DeltaRowsetCtlControl(ControlTextTranslator translator)
            : base(translator)
        {
			// Requis pour la prise en charge du Concepteur Windows Form
			InitializeComponent();
         }

		//******************************************
        /// <summary>
        /// Retourne le champ clé des champs obligatoires (avec retour à la ligne)
        /// </summary>
		//******************************************
        protected override Control GetKeyField()
		{
            return this.fldCTLUNIQUEID;
		}

        //******************************************
        /// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        //******************************************
        protected override void Dispose(bool disposing)
		{
			// Managed children are released only on an explicit dispose, never from the finalizer
			// path.
			if (disposing)
			{
				// components stays null unless the designer adds a component needing it.
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Always runs so the base control frees its own resources.
			base.Dispose(disposing);
		}

        #endregion
	}
}
