/*
 * Typed access to TableByColumn rowsets, a flat set of fourteen fields. Table and column names,
 * description, prefix, suffix, author and version are strings, creation and modification times are
 * date-times, and table type is an integer. Static helpers fetch the definition by name and create
 * rowsets of it, either plainly or with another type mapped in for one creation. The properties
 * read each field by name.
 */
using System;
using DalteRia;

namespace sollazo.Internal
{
	#region class BaseRCTableByColumn

	public abstract class BaseRCTableByColumn : TypedRowsetBase
	{
		#region Constructor

		/// <summary>
		/// The names given to the base match the fourteen properties below.
		/// </summary>
		public BaseRCTableByColumn(IntPtr pobj)
			: base(pobj, new string[] { "APPSYSTNAME", "SECTFULLPATH", "TABLENAME", "TABLENAMECASE", "COLNAME", "TABLESDESC", "TABLEPREFIX", "TABLESUFFIX", "TABLEAUTHOR", "TABLEVERSION", "TABLECREATION", "TABLEMODIF", "TABLETYPE", "TABLEDESC" })
		{
		}
		#endregion
		#region Main methods

		public static RowsetDef GetDefinition(Application app)
		{
			return app.RowsetDefs["TableByColumn"];
		}
		public static RCTableByColumn Create(Application app)
		{
			return app.RowsetDefs["TableByColumn"].Rowsets.Create() as RCTableByColumn;
		}
		/// <summary>
		/// Records the type currently mapped to the definition, maps the given one, creates, and
		/// restores the recorded type in finally, so an exception from Create leaves the earlier
		/// mapping in place. The created object is returned as RCTableByColumn, or null if it is of
		/// another type.
		/// </summary>
		protected static RCTableByColumn Create(Application app, Type type)
		{
			Rowset rRowset;
			RowsetDef rdef = app.RowsetDefs["TableByColumn"];
			Type typeBefore;

			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;

			typeBefore = factory.GetTypeAssociateWithRowsetDef(rdef);
			factory.AddRowsetDef(rdef, type);
			try
			{
				rRowset = rdef.Rowsets.Create();
			}
			finally
			{
				factory.AddRowsetDef(rdef, typeBefore);
			}
			return rRowset as RCTableByColumn;
		}
		#endregion
		#region Properties

		public FieldString fldAPPSYSTNAME { get { return this.Fields["APPSYSTNAME"] as FieldString; } }
		public FieldString fldSECTFULLPATH { get { return this.Fields["SECTFULLPATH"] as FieldString; } }
		public FieldString fldTABLENAME { get { return this.Fields["TABLENAME"] as FieldString; } }
		public FieldString fldTABLENAMECASE { get { return this.Fields["TABLENAMECASE"] as FieldString; } }
		public FieldString fldCOLNAME { get { return this.Fields["COLNAME"] as FieldString; } }
		public FieldString fldTABLESDESC { get { return this.Fields["TABLESDESC"] as FieldString; } }
		public FieldString fldTABLEPREFIX { get { return this.Fields["TABLEPREFIX"] as FieldString; } }
		public FieldString fldTABLESUFFIX { get { return this.Fields["TABLESUFFIX"] as FieldString; } }
		public FieldString fldTABLEAUTHOR { get { return this.Fields["TABLEAUTHOR"] as FieldString; } }
		public FieldString fldTABLEVERSION { get { return this.Fields["TABLEVERSION"] as FieldString; } }
		public FieldDateTime fldTABLECREATION { get { return this.Fields["TABLECREATION"] as FieldDateTime; } }
		public FieldDateTime fldTABLEMODIF { get { return this.Fields["TABLEMODIF"] as FieldDateTime; } }
		public FieldInt fldTABLETYPE { get { return this.Fields["TABLETYPE"] as FieldInt; } }
		public FieldString fldTABLEDESC { get { return this.Fields["TABLEDESC"] as FieldString; } }
		#endregion
	}

	#endregion
}
