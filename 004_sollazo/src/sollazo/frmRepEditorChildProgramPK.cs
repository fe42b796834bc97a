namespace sollazo
{
    using System;
    using DalteRia;
    using DalteRiaInternal;
    using DalteRia.Toolkit;

	/// <summary>
	/// The program details for the user.
	/// </summary>
	/// <remarks>   Internal.    </remarks>
    public partial class frmRepEditorChildProgramPK : frmRepEditorChildPK
    {
		#region Constructors and Destructors
		/// <overload>  .ctor   </overload>
		/// <summary>
		/// Initializes a new instance of the frmRepEditorChildProgramPK class.
		/// </summary>
		public frmRepEditorChildProgramPK() : base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		
		} // end of frmRepEditorChildProgramPK
		
		/// <overload>  .ctor   </overload>
		/// <summary>
		/// Initializes a new instance of the frmRepEditorChildProgramPK class to display the input Rowset.
		/// </summary>
		/// <param name = "rs"> Program Rowset to display. </param>
		public frmRepEditorChildProgramPK(Rowset rs) : base(rs, "TITLE_NEW_PROGRAM")
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Update the fieldInfo Data
			String appName = rs.RowsetDef.Name;
			// The designer binds these controls to "TREEPRG". They are rebound to the rowset
			// actually passed in so that they refer to its fields.
			if (this.fldAPPNAMECASE.RowsetName != appName)
			{
				fldAPPNAMECASE.RowsetName = appName;
				staAPPNAMECASE.RowsetName = appName;
				fldAPPSYSTNAME.RowsetName = appName;
				staAPPSYSTNAME.RowsetName = appName;
			}
					
		} // end of frmRepEditorChildProgramPK(rs)
		#endregion Constructors and Destructors

		#region Necessary events and methods for keeping the form up to date.
		/// <overload>  OnFieldChanged  </overload>
		/// <summary>
		/// The handler for field changed events.  Checks to see if the case sensitive program name is changing and will update the upper case program name.
		/// </summary>
		/// <param name="sender">The object which made the query.</param>
		/// <param name="e">The event which fired.</param>
		protected override void OnFieldChanged(System.Object sender, FieldGenEventArgs e)
		{
			if ((fldAPPNAMECASE != null) && e.FldEvent == DalteRia.FldEvent.On_Field_Changed &&
				(e.FieldDef == fldAPPNAMECASE.FieldDef))
			{
				// Only the case-preserving name is typed. The upper-case APPNAME is derived here
				// on every change, so it always follows the latest text.
				m_rs.RowsetDef.FieldDefs["APPNAME"].Value =
						e.FieldDef.Value.ToUpper();
			}

			// The base handler runs after APPNAME is set, so any checks it makes see the new
			// upper-case value.
			base.OnFieldChanged(sender, e);

		} // end of OnFieldChanged

		/// <overload>  AddFieldError   </overload>
		/// <summary>
		/// Find the correct field and add an error message to that field.
		/// </summary>
		/// <param name = "fldDef">FieldDef to display error on.</param>
		/// <param name = "strMessage">Message to display.</param>
		protected override void AddFieldError(FieldDef fldDef, String strMessage)
		{
			FieldDef fldNew;

			// Which field to add error message to.
			if (fldDef == m_rs.RowsetDef.FieldDefs["APPNAME"])
			{
				// APPNAME has no control on this form, so its errors are moved to the
				// case-preserving input field where the user can see them.
				fldNew = m_rs.RowsetDef.FieldDefs["APPNAMECASE"];
			}
			else
			{
				fldNew = fldDef;
			}
			// Errors on every other field keep their own target.
			base.AddFieldError(fldNew, strMessage);

		} // end of AddFieldError
		#endregion Necessary events and methods.

		#region Methods used to validate the input thru the text boxes
		/// <overload>  OnFieldValidChr </overload>
		/// <summary>
		/// Calls InnerFieldValid() to process the character of the program name.
		/// </summary>
		/// <param name = "sender">The object which made the query.</param>
		/// <param name = "e">The event which fired.</param>
		protected override void OnFieldValidChr(System.Object sender, FieldGenEventArgs e)
		{
			// The null check covers calls made before InitializeComponent has created the field.
			if ((this.fldAPPNAMECASE != null) && (e.FieldDef == this.fldAPPNAMECASE.FieldDef))
			{
				// Only the program name goes through InnerFieldValid. Every other field keeps the
				// base character check.
				InnerFieldValid( e);
			}
			else
			{
				base.OnFieldValidChr(sender, e);
			}

		} // end of OnFieldValidChr
		#endregion Methods used to validate the input thru the text boxes

		#region Build sql command used to determine if the entered code is in use.
		/// <overload>  buildPKSqlCommand   </overload>
		/// <summary>
		///  Build the sql command used to see if the entered code is in use.  
		/// </summary>
		/// <param name = "rs">Rowset that this Edit Screen is based off.</param>
		/// <returns>The sql command for checking the program name.</returns>
		protected override String BuildPKSqlCommand(Rowset rs)
		{
			// The SQL text comes from the GET_MODULE_COUNT atom. Its {0} placeholder takes the
			// rowset definition name, not the typed program name.
			return String.Format(this.m_app.GetAtomText("GET_MODULE_COUNT", AtomType.SQLCOMMAND), rs.RowsetDef.Name);
		} // end of buildPKSqlCommand
		#endregion Build sql command used to determine if the entered code is in use.
	} // end of frmRepEditorChildProgramPK
} // end of namespace sollazo
