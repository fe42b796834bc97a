/*
 * Typed access to APPSTRMSCRIPT rowsets with nine fields, three of them integers: LANGUE, STRTYPE
 * and MODCODE. Rowsets are created from the definition found by name, either plainly or with a
 * caller-chosen type mapped to it in the factory for one creation only. The properties read each
 * field by name from the created rowset.
 */
using System;
using DalteRia;

namespace sollazo.Internal
{
	#region class BaseRCMetaScript

	[TypedInstanceClass("APPSTRMSCRIPT", 100)]
	public abstract class BaseRCMetaScript : TypedRowsetBase
	{
		#region Constructor

		public BaseRCMetaScript(IntPtr pobj)
			: base(pobj, new string[] { "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "LANGUE", "STRNAME", "STRNAMECASE", "STRTYPE", "STRDESC", "MODCODE" })
		{
		}
		#endregion
		#region Main methods

		public static RowsetDef GetDefinition(Application app)
		{
			return app.RowsetDefs["APPSTRMSCRIPT"];
		}
		public static RCMetaScript Create(Application app)
		{
			return app.RowsetDefs["APPSTRMSCRIPT"].Rowsets.Create() as RCMetaScript;
		}
		/// <summary>
		/// The earlier mapping is read first and put back in the finally block, so a failing Create
		/// leaves the factory as it was. A result of another type comes back as null.
		/// </summary>
		protected static RCMetaScript Create(Application app, Type type)
		{
			Rowset rRowset;
			RowsetDef rdef = app.RowsetDefs["APPSTRMSCRIPT"];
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
			return rRowset as RCMetaScript;
		}
		#endregion
		#region Properties

		/// <summary>
		/// Each access repeats the lookup by name.
		/// </summary>
		public FieldString fldAPPSYSTNAME { get { return this.Fields["APPSYSTNAME"] as FieldString; } }
		public FieldString fldSECTFULLPATH { get { return this.Fields["SECTFULLPATH"] as FieldString; } }
		public FieldString fldMODNAME { get { return this.Fields["MODNAME"] as FieldString; } }
		public FieldInt fldLANGUE { get { return this.Fields["LANGUE"] as FieldInt; } }
		public FieldString fldSTRNAME { get { return this.Fields["STRNAME"] as FieldString; } }
		public FieldString fldSTRNAMECASE { get { return this.Fields["STRNAMECASE"] as FieldString; } }
		public FieldInt fldSTRTYPE { get { return this.Fields["STRTYPE"] as FieldInt; } }
		public FieldString fldSTRDESC { get { return this.Fields["STRDESC"] as FieldString; } }
		public FieldInt fldMODCODE { get { return this.Fields["MODCODE"] as FieldInt; } }
		#endregion
	}

	#endregion
}
