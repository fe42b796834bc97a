using System;

using DalteRia;

using Internal = misavia.Internal;

namespace misavia
{
    /// <summary>
    /// Represent an app SQL command, i.e all metadata describing an SQL command : behaviour, perimeter, description...
    /// </summary>
    /// <remarks><b>Primary Key : </b> <br/><b>[1] APPSYSTNAME</b>, string : <b>[2] APPLNAME</b>, string <br/><b>Foreign Key : </b> <br/><b>[1] APPSYSTNAME</b>, string : <b>[2] SECTFULLPATH</b>, string : <b>[3] MODNAME</b>, string
    /// </remarks>
    /// <example>
    /// The following code show you how to retrieve an SQl command :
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
    ///             string sPK = "00" + "#" + "SQL00000";
    ///             
    ///             RepAtomSqlCmd atom = (RepAtomSqlCmd)(app.RepositoryConnector.GetByPrimaryKey(sPK, true));
    ///
    ///             if (atom != null)
    ///             {
    ///                 Console.WriteLine("Name : " + atom.Name);
    ///                 Console.WriteLine("Description : " + atom.Description);
    ///                 Console.WriteLine("Module : " + atom.ModName); 
    ///             }
    ///         } 
    ///     } 
    /// }
    /// </code> 
    /// </example>
    /// <nomodifiable></nomodifiable>
    [TypedInstanceClass ("SQL", 200)]
	public class RepAtomSqlCmd: Internal.BaseRepAtomSqlCmd 
	{
        public RepAtomSqlCmd(IntPtr pobj) : base(pobj) { }

        #region rowsets
        /// <summary>
        /// Retrieve the rowset handling the SQL parameters
        /// </summary>
        public new RCAtomSqlCmd rsAtomSqlCmd
        {
            // Hides the base property with identical behaviour.
            get { return this.RootRowset as RCAtomSqlCmd; }
        }
        #endregion

        #region Integrity
        /// <summary>
		/// Validates integrity referenced
		/// </summary>
		/// <returns>Return true if the sql command is refrenced</returns> 
		private bool ManageSQlCmdIntegrity()
		{
			using (frmIntegritySqlCmd dlg = new frmIntegritySqlCmd(this.Application))
			{
			RCAtomSqlCmd rsAtomSqlCmd = this.rsAtomSqlCmd;
			FieldDef fldSysName = rsAtomSqlCmd.fldAPPSYSTNAME.FieldDef;
			FieldDef fldSecName = rsAtomSqlCmd.fldSECTFULLPATH.FieldDef;
			FieldDef fldSqlName = rsAtomSqlCmd.fldSTRNAME.FieldDef;
				
			// APPQUEST is checked twice: once where the command is the join command (SQLNAME),
			// once where it is the choice-list command (LISTSQLNAME), both within the same system.
			// The key arrays, field arrays, display columns and titles must stay in this same
			// order.
			return dlg.IsRefencedBy( rsAtomSqlCmd, new string[] {"APPQUEST", "APPQUEST"},
				new string[][] { new string[] { "APPSYSTNAME", "SQLNAME" },new string[] { "APPSYSTNAME", "LISTSQLNAME" } },
				new FieldDef[][] { new FieldDef[] { fldSysName, fldSqlName },new FieldDef[] { fldSysName, fldSqlName } } ,
				new string[][] { new string[] { "SECTFULLPATH","GRPNAME","QUNAME" }, new string[] { "SECTFULLPATH","GRPNAME","QUNAME" } } ,
				this.Application.GetAtomText("txtIntegritySqlCmd", AtomType.Language),
				new string[] {this.Application.GetAtomText("txtIntegritySqlCmdJoinTitle",AtomType.Language),
							  this.Application.GetAtomText("txtIntegritySqlCmdChoiceLstTitle",AtomType.Language) }, 
				HierarchyTranslator.ReplaceTagByDescription (this.Application.GetAtomText("txtIntegritySqlCmdUsedByFields",AtomType.Language),frmMain.UseOldHierarchy));
			}
		}
		#endregion
        /// <summary>
        /// Determines whether the current object is deletable, i.e not referenced.
        /// Returns false if the current object is not deletable.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if is valid before delete; otherwise, <c>false</c>.
        /// </returns>
        public override bool ValidateBeforeDelete()
        {
            // The result is passed through unchanged from the integrity dialog.
            return ManageSQlCmdIntegrity();
       }

       /// <summary>
       /// Determines whether the current object is valid to save action.
       /// </summary>
       /// <returns>
       ///   <c>true</c> if is valid before save; otherwise, <c>false</c>.
       /// </returns>
       public override bool ValidateBeforeSave()           
        {
            // No checks apply, so Copy and Move save an SQL command without any translation
            // validation.
            return true;
        }
	}
}
