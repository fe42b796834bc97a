/*
 * Typed rowset for SYSQUESTTXT exposing three string fields: QUDESC, ANSDEFAULT and QUHELP. The
 * abstract base supplies definition lookup, creation and accessors, and RCSystemFieldLanguage is
 * its concrete class.
 */
using System;

namespace sollazo
{
	namespace Internal
	{
		[DalteRia.TypedInstanceClass("SYSQUESTTXT", 100)]
		public abstract class BaseRCSystemFieldLanguage : DalteRia.TypedRowsetBase
		{
			public BaseRCSystemFieldLanguage(System.IntPtr pobj) : base(pobj,
															  new string[] { 
					"QUDESC", 
					"ANSDEFAULT", 
					"QUHELP"
						}) 
			{
			}

			public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
			{
				return app.RowsetDefs["SYSQUESTTXT"];
			}

			public static RCSystemFieldLanguage Create(DalteRia.Application app)
			{
				return app.RowsetDefs["SYSQUESTTXT"].Rowsets.Create() as RCSystemFieldLanguage;
			}

			/// <summary>
			/// Swaps the factory's type for SYSQUESTTXT to the given type just for one creation and
			/// swaps it back in finally. The result is null if the created object is not an
			/// RCSystemFieldLanguage.
			/// </summary>
			protected static RCSystemFieldLanguage Create(DalteRia.Application app, System.Type type)
			{
				DalteRia.RowsetDef objRowsetDef = app.RowsetDefs["SYSQUESTTXT"];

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

				return objRowset as RCSystemFieldLanguage;
			}

			/// <summary>
			/// Accessors return null when the named field is missing or is not a string field.
			/// </summary>
			public DalteRia.FieldString   fldQUDESC        { get { return this.Fields["QUDESC"]        as DalteRia.FieldString ; } }
			public DalteRia.FieldString   fldANSDEFAULT    { get { return this.Fields["ANSDEFAULT"]    as DalteRia.FieldString ; } }
			public DalteRia.FieldString   fldQUHELP        { get { return this.Fields["QUHELP"]        as DalteRia.FieldString ; } }
		}
	}

	[DalteRia.TypedInstanceClass("SYSQUESTTXT", 200)]
	public class RCSystemFieldLanguage : global::sollazo.Internal.BaseRCSystemFieldLanguage
	{
		public RCSystemFieldLanguage(System.IntPtr pobj) : base(pobj) { }
	}
}
