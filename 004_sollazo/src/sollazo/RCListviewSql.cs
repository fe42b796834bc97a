/*
 * A typed wrapper over rowset LISTVIEWSQL. The constructor passes the native pointer and the field
 * names to the base class, Create asks the application's definition for a new rowset, and each
 * property looks up a field by name.
 */
namespace sollazo
{
	/// <summary>
	/// The list of SQL atoms (rowset LISTVIEWSQL), with the same fields as the message list.
	/// </summary>
	[DalteRia.TypedInstanceClass("LISTVIEWSQL", 200)]
	public class RCListviewSql : DalteRia.TypedRowsetBase
	{
		/// <summary>
		/// Seven names are passed, but only five have typed properties; STRTYPE and MODCODE can be
		/// reached through Fields by name.
		/// </summary>
		public RCListviewSql(System.IntPtr pobj) : base(pobj,
			new string[] { "STRNAMECASE", "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "STRNAME", "STRTYPE", "MODCODE" }) {}

		public static RCListviewSql Create(DalteRia.Application app)
		{
			// The as cast gives null, not an exception, when the created rowset is not an
			// RCListviewSql.
			return app.RowsetDefs["LISTVIEWSQL"].Rowsets.Create() as RCListviewSql;
		}

		/// <summary>
		/// The as cast gives null if the field is not a FieldString.
		/// </summary>
		public DalteRia.FieldString	fldSTRNAMECASE 	{ get {return this.Fields["STRNAMECASE"] as DalteRia.FieldString;}}
		public DalteRia.FieldString	fldAPPSYSTNAME 	{ get {return this.Fields["APPSYSTNAME"] as DalteRia.FieldString;}}
		public DalteRia.FieldString	fldSECTFULLPATH 	{ get {return this.Fields["SECTFULLPATH"] as DalteRia.FieldString;}}
		public DalteRia.FieldString	fldMODNAME 	{ get {return this.Fields["MODNAME"] as DalteRia.FieldString;}}
		public DalteRia.FieldString	fldSTRNAME 	{ get {return this.Fields["STRNAME"] as DalteRia.FieldString;}}
	}
}
