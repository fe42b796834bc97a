/*
 * Typed access to LISTVIEWCARD rowsets and their six string fields. The static methods fetch the
 * definition by name from the application and create rowsets of it. Creation can be plain, or use
 * a caller-chosen type mapped to the definition in the factory for a single creation. Each
 * property then reads one field by name from the resulting rowset.
 */
using System;
using DalteRia;

namespace sollazo.Internal
{
	#region class BaseRCListviewRowsetTree

	[TypedInstanceClass("LISTVIEWCARD", 100)]
	public abstract class BaseRCListviewRowsetTree : TypedRowsetBase
	{
		#region Constructor

		/// <summary>
		/// Hands the base the six field names that the properties below expose.
		/// </summary>
		public BaseRCListviewRowsetTree(IntPtr pobj)
			: base(pobj, new string[] { "CARDNAMECASE", "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "CARDNAME", "GRPNAME" })
		{
		}
		#endregion
		#region Main methods

		public static RowsetDef GetDefinition(Application app)
		{
			return app.RowsetDefs["LISTVIEWCARD"];
		}
		public static RCListviewRowsetTree Create(Application app)
		{
			return app.RowsetDefs["LISTVIEWCARD"].Rowsets.Create() as RCListviewRowsetTree;
		}
		/// <summary>
		/// The type is mapped only for this one Create call. The finally block puts the earlier
		/// mapping back even if creation throws. The result is null if the object made is not an
		/// RCListviewRowsetTree.
		/// </summary>
		protected static RCListviewRowsetTree Create(Application app, Type type)
		{
			Rowset rRowset;
			RowsetDef rdef = app.RowsetDefs["LISTVIEWCARD"];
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
			return rRowset as RCListviewRowsetTree;
		}
		#endregion
		#region Properties

		/// <summary>
		/// Each property repeats the lookup by name and yields null if the field is not a
		/// FieldString.
		/// </summary>
		public FieldString fldCARDNAMECASE { get { return this.Fields["CARDNAMECASE"] as FieldString; } }
		public FieldString fldAPPSYSTNAME { get { return this.Fields["APPSYSTNAME"] as FieldString; } }
		public FieldString fldSECTFULLPATH { get { return this.Fields["SECTFULLPATH"] as FieldString; } }
		public FieldString fldMODNAME { get { return this.Fields["MODNAME"] as FieldString; } }
		public FieldString fldCARDNAME { get { return this.Fields["CARDNAME"] as FieldString; } }
		public FieldString fldGRPNAME { get { return this.Fields["GRPNAME"] as FieldString; } }
		#endregion
	}

	#endregion
}
