/*
 * Typed wrapper over the "ICSYSTMODULE2" rowset definition, with string columns SECTFULLPATH and
 * MODNAME and integer column MODTYPE_RAW. Creation goes through the application's rowset
 * definitions, optionally forcing a given class by swapping the factory mapping around the create
 * call.
 */
using System;
using System.Data.OleDb;
using DalteRia;
using DalteRia.UI;
using DalteRia.Toolkit;
using DalteRia.Toolkit.WindowForms;
using misavia;

namespace misavia.Internal
{
	/// <summary>
	/// ICSYSTMODULE2 Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTMODULE2", 100)]
	public abstract class BaseRCICSYSTMODULE2 : TypedRowsetBase
	{
		public BaseRCICSYSTMODULE2(IntPtr pobj): base(pobj, new string[] { "SECTFULLPATH", "MODNAME", "MODTYPE_RAW"})
		{
		}

		
		#region Creator

				/// <summary>
				/// Create an instance of ICSYSTMODULE2
				/// </summary>

		public static RCICSYSTMODULE2 Create(DalteRia.Application app)
		{
			return app.RowsetDefs["ICSYSTMODULE2"].Rowsets.Create(RowsetType.Instance) as RCICSYSTMODULE2;
		}
		protected static RCICSYSTMODULE2 Create(DalteRia.Application app, Type type)
		{
			Rowset rowset;
			RowsetDef rowsetDef = app.RowsetDefs["ICSYSTMODULE2"];
			Type previousTypeForRowsetDef;
			// The factory must be a TypedInstanceFactory; otherwise the as cast leaves it null and
			// the next line throws.
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			previousTypeForRowsetDef = factory.GetTypeAssociateWithRowsetDef(rowsetDef);
			factory.AddRowsetDef(rowsetDef, type);
			try
			{
				// Created as an Instance rowset, the same kind the public Create produces.
				rowset = rowsetDef.Rowsets.Create(RowsetType.Instance);
			}
			finally
			{
				factory.AddRowsetDef(rowsetDef, previousTypeForRowsetDef);
			}
			// Null if the created object is not an RCICSYSTMODULE2, for example when the supplied
			// type is unrelated.
			return rowset as RCICSYSTMODULE2;
		}
		#endregion

		#region Properties

		public FieldString fldSECTFULLPATH
		{
			get { return Fields["SECTFULLPATH"] as FieldString; }
		}
		public FieldString fldMODNAME
		{
			get { return Fields["MODNAME"] as FieldString; }
		}
		public FieldInt fldMODTYPE_RAW
		{
			get { return Fields["MODTYPE_RAW"] as FieldInt; }
		}
		#endregion

	}
}
