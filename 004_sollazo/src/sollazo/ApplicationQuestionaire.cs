/*
 * Wraps the APPQUESTTXT rowset definition in typed classes. The abstract base hands its eleven
 * field names to TypedRowsetBase, offers static lookup and creation through the application's
 * definitions, and exposes each field as a typed accessor. RCAppQuestTxt is the concrete class,
 * tagged for the same definition with 200 instead of 100.
 */
using System;

namespace sollazo
{
	namespace Internal
	{
		[DalteRia.TypedInstanceClass("APPQUESTTXT", 100)]
		public abstract class BaseRCAppQuestTxt : DalteRia.TypedRowsetBase
		{
			public BaseRCAppQuestTxt(System.IntPtr pobj) : base(pobj,
															  new string[] { 
					"LANGUE", 
					"QUDESC", 
					"ANSMAXDISPCHR", 
					"QUATTR", 
					"ANSATTR", 
					"QUPOSX", 
					"QUPOSY", 
					"ANSPOSX", 
					"ANSPOSY", 
					"ANSDEFAULT", 
					"QUHELP"
						}) 
			{
			}

			public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
			{
				return app.RowsetDefs["APPQUESTTXT"];
			}

			/// <summary>
			/// The factory decides the object type; the as cast returns null rather than throwing
			/// when the created rowset is not an RCAppQuestTxt.
			/// </summary>
			public static RCAppQuestTxt Create(DalteRia.Application app)
			{
				return app.RowsetDefs["APPQUESTTXT"].Rowsets.Create() as RCAppQuestTxt;
			}

			/// <summary>
			/// Creates one rowset as the given type by pointing the factory's entry for APPQUESTTXT
			/// at that type for a single call.
			/// </summary>
			protected static RCAppQuestTxt Create(DalteRia.Application app, System.Type type)
			{
				DalteRia.RowsetDef objRowsetDef = app.RowsetDefs["APPQUESTTXT"];

				DalteRia.TypedInstanceFactory objRowsetFactory = app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory;
				// The previous mapping is kept so it can be put back; without this, every later
				// creation would use the passed type.
				System.Type oldType = objRowsetFactory.GetTypeAssociateWithRowsetDef(objRowsetDef);
				objRowsetFactory.AddRowsetDef(objRowsetDef, type);

				DalteRia.Rowset objRowset;

				try
				{
					objRowset = objRowsetDef.Rowsets.Create();
				}
				finally
				{
					// Restoring in finally puts the old type back even when Create throws.
					objRowsetFactory.AddRowsetDef(objRowsetDef, oldType);
				}

				return objRowset as RCAppQuestTxt;
			}

			/// <summary>
			/// Each accessor looks the field up by name on every call; the as cast yields null if
			/// the field is missing or is of another field type.
			/// </summary>
			public DalteRia.FieldInt      fldLANGUE        { get { return this.Fields["LANGUE"]        as DalteRia.FieldInt    ; } }
			public DalteRia.FieldString   fldQUDESC        { get { return this.Fields["QUDESC"]        as DalteRia.FieldString ; } }
			public DalteRia.FieldInt      fldANSMAXDISPCHR { get { return this.Fields["ANSMAXDISPCHR"] as DalteRia.FieldInt    ; } }
			public DalteRia.FieldInt      fldQUATTR        { get { return this.Fields["QUATTR"]        as DalteRia.FieldInt    ; } }
			public DalteRia.FieldInt      fldANSATTR       { get { return this.Fields["ANSATTR"]       as DalteRia.FieldInt    ; } }
			public DalteRia.FieldInt      fldQUPOSX        { get { return this.Fields["QUPOSX"]        as DalteRia.FieldInt    ; } }
			public DalteRia.FieldInt      fldQUPOSY        { get { return this.Fields["QUPOSY"]        as DalteRia.FieldInt    ; } }
			public DalteRia.FieldInt      fldANSPOSX       { get { return this.Fields["ANSPOSX"]       as DalteRia.FieldInt    ; } }
			public DalteRia.FieldInt      fldANSPOSY       { get { return this.Fields["ANSPOSY"]       as DalteRia.FieldInt    ; } }
			public DalteRia.FieldString   fldANSDEFAULT    { get { return this.Fields["ANSDEFAULT"]    as DalteRia.FieldString ; } }
			public DalteRia.FieldString   fldQUHELP        { get { return this.Fields["QUHELP"]        as DalteRia.FieldString ; } }
		}
	}

	[DalteRia.TypedInstanceClass("APPQUESTTXT", 200)]
	public class RCAppQuestTxt : global::sollazo.Internal.BaseRCAppQuestTxt
	{
		public RCAppQuestTxt(System.IntPtr pobj) : base(pobj) { }
	}
}
