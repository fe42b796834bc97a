using System;

using DalteRia;

using Internal = misavia.Internal;

namespace misavia
{
	/// <summary>
	/// Represent an action/es menu and article/s
	/// </summary>
	/// <remarks><b>Primary Key : </b> <br/><b>[1] APPSYSTNAME</b>, string : <b>[2] ACTIONNAME</b>, string <br/><b>Foreign Key : </b> <br/><b>[1] APPSYSTNAME</b>, string : <b>[2] SECTFULLPATH</b>, string : <b>[3] MODNAME</b>, string
	/// </remarks>
	/// <example>
	/// The following code show you how to retrieve an Action :
	/// <code>
	/// using System;
	/// using misavia;
	/// using sdprotec2;
	///
	/// public class Test
	/// {
	///     public static void Main (string[] args)
	///     {
	///         // Connect to the Repository
	///         StudioApp app = new StudioApp();
	///         
	///         if (app.LogonWithParams(440,"TEST", "PUREDATA"))
	///		{
	///             string sPK = "00" + "#" + "ACT0340";
	///             
	///             RepAction act = (RepAction)(app.RepositoryConnector.GetByPrimaryKey(sPK, true));
	///
	///             if (act != null)
	///             {
	///                 Console.WriteLine("Name : " + act.ActionName);
	///                 Console.WriteLine("Description : " + act.Description);
	///                 Console.WriteLine("Module : " + act.ModName); 
	///             }
	///         } 
	///     } 
	/// }
	/// </code> 
	/// </example>
	/// <nomodifiable></nomodifiable>
	[TypedInstanceClass ("ACTION", 200)]
	public class RepAction: Internal.BaseRepAction
	{
		public RepAction (System.IntPtr pobj) : base (pobj)
		{
		}

		#region Rowsets
		/// <summary>
		/// Retrieve the rowset handling the action
		/// </summary>
		public RCAction	rsAction
		{
			// Same lookup as the base property; the cast yields null for any other rowset type.
			get {return RootRowset as RCAction;}
		}
        /// <summary>
        /// Retrieve the rowset handling the action's language version 
        /// </summary>
        public RCActionLanguage rsActionLanguage
        {
            get { return GetCurrentRowset(RowsetTreeDef.FindNode("SYSTACTIONTXT")) as RCActionLanguage; }
        }
		#endregion

		#region Integrity
		/// <summary>
		/// Validates <c>RepAction</c> can be deleted : before deleting this <c>RepAction</c>, users has to be asked to confirm its deletation and then verify that this <c>RepActionn</c> is not referenced by elsewhere. This method performs this job.
		/// </summary>
		public override bool ValidateBeforeDelete()
		{
		 	// True only when the integrity dialog finds no remaining reference to this action.
		 	bool res = ManageActionIntegrity();
			
			return res;
		}

		public override bool ValidateBeforeSave()
		{
			// Earlier errors are cleared so that only this validation's messages remain.
			ErrValidationInfos.Clear();
			
            return ValidateLangInfo();
		}

       	/// <summary>
		/// Validates integrity referenced
		/// </summary>
		///  <returns>Return true if the action is refrenced</returns>
		private bool ManageActionIntegrity()
		{
			frmIntegrityAction dlg = new frmIntegrityAction(this.Application);

			bool something;
			using ( dlg)
			{
            // The action name is embedded as a literal because the form check also matches control
            // text of the form "#name"; quotes are doubled so the literal stays intact.
            string actionName = rsAction.fldACTIONNAME.Value;

			// Two checks run in parallel arrays: APPCTL buttons named after the action or showing
			// "#name" within the same system, and SYSTMITEM menu items with the same system and
			// action name. The key columns, display columns and titles follow the same order.
			something = dlg.IsRefencedBy( rsAction, new string[] {"APPCTL", "SYSTMITEM"},
				new string[] { "((CTLCLASSNAME = 'BUTTON' AND CTLNAME = :SYSTACTION.ACTIONNAME) OR (CTLTEXT='#" + (actionName ?? string.Empty).Replace("'", "''") + "')) AND APPSYSTNAME = :SYSTACTION.APPSYSTNAME", "APPSYSTNAME = :SYSTACTION.APPSYSTNAME AND ACTIONNAME = :SYSTACTION.ACTIONNAME" } ,
				new string[][] { new string[] {"ACTIONNAME"}, new string[] {"ACTIONNAME"} },
				new string[][] { new string[] { "APPSYSTNAME", "SECTFULLPATH","MODNAME","GRPNAME","LANGUE" }, new string[] { "APPSYSTNAME", "SECTFULLPATH","MODNAME","MITEMNAME" } } ,
                this.Application.GetAtomText("txtIntegrityActionUsedByForms", AtomType.Language),
				this.Application.GetAtomText("txtIntegrityDeleteActionTitle", AtomType.Language),
				new string[] { this.Application.GetAtomText("txtIntegrityActionFormTitle", AtomType.Language),this.Application.GetAtomText("txtIntegrityActionMenuItemTitle", AtomType.Language) }) ;
			}
			
			// Inverted, because the dialog reports whether a reference exists.
			return !something;
		}
		#endregion
	}
}
