using System;
using System.Windows.Forms;
using sollazo.Internal;
using DalteRia;

namespace sollazo
{
	/// <summary>
	/// Priority 200 is higher than the base registration at 100, so the factory builds this class
	/// for ACTION.
	/// </summary>
	[DalteRia.TypedInstanceClass("ACTION", 200)]
	public class RepAction : sollazo.Internal.BaseRepAction
	{
		/// <summary>
		/// Constructor the factory will use.
		/// This constructor should never be called manually except in a factory.
		/// Use <see cref="Create(DalteRia.Application)"/> to create this object.
		/// </summary>
		/// <param name="pobj">Native pointer representing this RowsetTree object.</param>
        public RepAction(IntPtr pobj)
			: base(pobj)
		{
		}

        /// <summary>
        /// Gets the Action rowset
        /// </summary>
        public new RCAction rsAction
        {
            get
            {
                // Hides the base property with the same result. Both return the root rowset as
                // RCAction.
                return this.RootRowset as RCAction;
            }
        }

        /// <summary>
        /// Gets the Action Language rowset
        /// </summary>
        public new RCActionLanguage rsActionLanguage
        {
            get
            {
                return this.GetCurrentRowset(RowsetTreeDef.FindNode("SYSTACTIONTXT")) as RCActionLanguage;
            }
        }

        /// <summary>
        /// User have the ability to validate before deleting
        /// </summary>
        /// <remarks>
        /// By default this method just retrn true.
        /// Derived class might overload this method in order to check that all deleted rows might be deleted.
        /// </remarks>
        /// <returns>true if deleting is allowed otherwise false</returns>
        public override bool ValidateBeforeDelete()
        {
            // A delete, or the delete half of a move, can go ahead only when no form or menu item
            // uses the action.
            return DeleteActionIntegrity();
        }

        /// <summary>
        /// User have the ability to validate before saving
        /// </summary>
        /// <remarks>
        /// By default this method just retrn true.
        /// Derived class might overload this method in order to check that all deleted rows might be saved.
        /// </remarks>
        /// <returns>true if deleting is allowed otherwise false</returns>
        public override bool ValidateBeforeSave()
        {
            // Cleared so a message from an earlier validation is not reported for this save.
            ErrValidationInfos.Clear();

            // Validate language informations
            if (ValidateLangInfo() == false)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Check if deleted Action is used by any User MenuItem and Formulaires.
        /// If it's used ask the user if he wants to delete it.
        /// </summary>
        /// <returns>True if it's authorized to delete</returns>
        private bool DeleteActionIntegrity()
        {
            using (frmIntegrityAction frm = new frmIntegrityAction(this.Application))
            {
                // The name is placed directly into the condition text below, so quotes are
                // doubled. For example, A'B becomes A''B.
                string strActionName = (rsAction.fldACTIONNAME.Value ?? string.Empty).Replace("'", "''");

                string[] foreignTables = new string[] { "APPCTL", "SYSTMITEM" };
                string[] foreignCondition = new string[] 
                {
                    string.Format("((CTLCLASSNAME = 'BUTTON' AND CTLNAME = :SYSTACTION.ACTIONNAME) OR (CTLTEXT='#{0}')) AND APPSYSTNAME = :SYSTACTION.APPSYSTNAME", strActionName),
                    "APPSYSTNAME = :SYSTACTION.APPSYSTNAME AND ACTIONNAME = :SYSTACTION.ACTIONNAME"
                };

                // Each table links back to the action through ACTIONNAME.
                string[][] primaryTagname = new string[][] 
                { 
                    new string[] { "ACTIONNAME" },
                    new string[] { "ACTIONNAME" }
                };
                // Columns shown for each referencing row, so the user can locate the form control
                // or menu item.
                string[][] foreignTagname = new string[][] 
                { 
                    new string[] { "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "GRPNAME", "LANGUE" },
                    new string[] { "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "MITEMNAME" }
                };

                // The dialog only informs: the delete is allowed when nothing uses the action.
                return !frm.IsRefencedBy(rsAction
                            , foreignTables
                            , foreignCondition
                            , primaryTagname
                            , foreignTagname
                            , Application.GetAtomText("txtIntegrityActionUsedByForms", AtomType.Message)
                            , Application.GetAtomText("txtIntegrityDeleteActionTitle", AtomType.Message)
                            , new string[] 
                            {
                                Application.GetAtomText("txtIntegrityActionFormTitle", AtomType.Message),
                                Application.GetAtomText("txtIntegrityActionMenuItemTitle", AtomType.Message)
                            });
            }
        }
    }
}
