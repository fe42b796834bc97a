/*
 * Typed rowset for the IntegrityForm definition with one string and two integer fields. Besides
 * the usual definition lookup, factory creation and field accessors, the concrete class adds
 * CreateVertical, which creates the rowset and gives it a blank line.
 */
using System;

namespace sollazo
{
	namespace Internal
	{
		[DalteRia.TypedInstanceClass("IntegrityForm", 100)]
		public abstract class BaseRCIntegrityForm : DalteRia.TypedRowsetBase
		{
			public BaseRCIntegrityForm(System.IntPtr pobj) : base(pobj,
															  new string[] { 
					"IntegritySystem", 
					"IntegrityComponent", 
					"IntegrityCategory"
						}) { }
			public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
			{
				return app.RowsetDefs["IntegrityForm"];
			}

			public static RCIntegrityForm Create(DalteRia.Application app)
			{
				return app.RowsetDefs["IntegrityForm"].Rowsets.Create() as RCIntegrityForm;
			}

			/// <summary>
			/// Temporarily maps IntegrityForm to the given type in the rowset factory, creates one
			/// rowset and restores the earlier mapping in finally, so the override never outlives
			/// this call.
			/// </summary>
			protected static RCIntegrityForm Create(DalteRia.Application app, System.Type type)
			{
				DalteRia.RowsetDef objRowsetDef = app.RowsetDefs["IntegrityForm"];

				DalteRia.TypedInstanceFactory objRowsetFactory = app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory;
				System.Type oldType = objRowsetFactory.GetTypeAssociateWithRowsetDef(objRowsetDef);
				objRowsetFactory.AddRowsetDef(objRowsetDef, type);

				DalteRia.Rowset objRowset;

				try
				{
					objRowset = objRowsetDef.Rowsets.Create();
				}
				finally
				{
					objRowsetFactory.AddRowsetDef(objRowsetDef, oldType);
				}

				return objRowset as RCIntegrityForm;
			}
			/// <summary>
			/// Each accessor gives null when the named field is missing or is of another field
			/// type.
			/// </summary>
			public DalteRia.FieldString fldIntegritySystem { get { return this.Fields["IntegritySystem"] as DalteRia.FieldString; } }
			public DalteRia.FieldInt fldIntegrityComponent { get { return this.Fields["IntegrityComponent"] as DalteRia.FieldInt; } }
			public DalteRia.FieldInt fldIntegrityCategory { get { return this.Fields["IntegrityCategory"] as DalteRia.FieldInt; } }
		}
	}

	[DalteRia.TypedInstanceClass("IntegrityForm", 200)]
	public class RCIntegrityForm : global::sollazo.Internal.BaseRCIntegrityForm
	{
		public RCIntegrityForm(System.IntPtr pobj) : base(pobj) { }
		public static new RCIntegrityForm CreateVertical(DalteRia.Application app)
		{
			// This builds a vertical rowset, a single record, rather than the default layout; the
			// result is null if the object is not an RCIntegrityForm.
			RCIntegrityForm rs = app.RowsetDefs["IntegrityForm"].Rowsets.Create(DalteRia.RowsetType.Default) as RCIntegrityForm;
			// The blank line gives the rowset its one record before any value is written; a null
			// result skips this and is returned as null.
			if (rs != null)
				rs.AddBlankLine();
			return rs;
		}
	}
}
