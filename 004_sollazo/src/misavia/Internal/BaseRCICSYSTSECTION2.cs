/*
 * Typed wrapper over the "ICSYSTSECTION2" rowset definition, with three string columns:
 * SECTFULLPATH, SECTNAME and FATHERSECT. It creates instance rowsets through the application's
 * definitions. For subclasses, it can bind a chosen type to the definition for a single creation.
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
	/// ICSYSTSECTION2 Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTSECTION2", 100)]
	public abstract class BaseRCICSYSTSECTION2 : TypedRowsetBase
	{
		public BaseRCICSYSTSECTION2(IntPtr pobj): base(pobj, new string[] { "SECTFULLPATH", "SECTNAME", "FATHERSECT"})
		{
		}

		
		#region Creator

				/// <summary>
				/// Create an instance of ICSYSTSECTION2
				/// </summary>

		public static RCICSYSTSECTION2 Create(DalteRia.Application app)
		{
			return app.RowsetDefs["ICSYSTSECTION2"].Rowsets.Create(RowsetType.Instance) as RCICSYSTSECTION2;
		}
		protected static RCICSYSTSECTION2 Create(DalteRia.Application app, Type type)
		{
			Rowset rowset;
			// The definition is looked up by the same name given in the class attribute.
			RowsetDef rowsetDef = app.RowsetDefs["ICSYSTSECTION2"];
			Type previousTypeForRowsetDef;
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			previousTypeForRowsetDef = factory.GetTypeAssociateWithRowsetDef(rowsetDef);
			factory.AddRowsetDef(rowsetDef, type);
			try
			{
				rowset = rowsetDef.Rowsets.Create(RowsetType.Instance);
			}
			finally
			{
				// Runs whether or not creation succeeds, so a failed call leaves the previous type
				// mapping in place.
				factory.AddRowsetDef(rowsetDef, previousTypeForRowsetDef);
			}
			return rowset as RCICSYSTSECTION2;
		}
		#endregion

		#region Properties

		public FieldString fldSECTFULLPATH
		{
			// Null if SECTFULLPATH is not a FieldString.
			get { return Fields["SECTFULLPATH"] as FieldString; }
		}
		public FieldString fldSECTNAME
		{
			get { return Fields["SECTNAME"] as FieldString; }
		}
		public FieldString fldFATHERSECT
		{
			get { return Fields["FATHERSECT"] as FieldString; }
		}
		#endregion

	}
}
