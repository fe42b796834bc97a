/*
 * Typed wrapper over the "ICSYSTCOL2" rowset definition, exposing five columns (two strings and
 * three integers) as typed field accessors. The public Create builds an instance rowset of
 * whatever class the factory maps to the definition. The protected overload lets a subclass force
 * its own type for one creation.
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
	/// ICSYSTCOL2 Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTCOL2", 100)]
	public abstract class BaseRCICSYSTCOL2 : TypedRowsetBase
	{
		public BaseRCICSYSTCOL2(IntPtr pobj): base(pobj, new string[] { "SECTFULLPATH", "COLNAME", "COLTYPE_RAW", "COLMAXSIZE", "COLNUMDEC"})
		{
		}

		
		#region Creator

				/// <summary>
				/// Create an instance of ICSYSTCOL2
				/// </summary>

		public static RCICSYSTCOL2 Create(DalteRia.Application app)
		{
			// The as cast yields null when the created rowset is not an RCICSYSTCOL2.
			return app.RowsetDefs["ICSYSTCOL2"].Rowsets.Create(RowsetType.Instance) as RCICSYSTCOL2;
		}
		protected static RCICSYSTCOL2 Create(DalteRia.Application app, Type type)
		{
			Rowset rowset;
			RowsetDef rowsetDef = app.RowsetDefs["ICSYSTCOL2"];
			Type previousTypeForRowsetDef;
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			// Saves the current mapping so the finally block can put it back, leaving the
			// factory's binding as it was after this call.
			previousTypeForRowsetDef = factory.GetTypeAssociateWithRowsetDef(rowsetDef);
			factory.AddRowsetDef(rowsetDef, type);
			try
			{
				rowset = rowsetDef.Rowsets.Create(RowsetType.Instance);
			}
			finally
			{
				factory.AddRowsetDef(rowsetDef, previousTypeForRowsetDef);
			}
			return rowset as RCICSYSTCOL2;
		}
		#endregion

		#region Properties

		public FieldString fldSECTFULLPATH
		{
			// The as cast gives null if the looked-up field is not a FieldString.
			get { return Fields["SECTFULLPATH"] as FieldString; }
		}
		public FieldString fldCOLNAME
		{
			get { return Fields["COLNAME"] as FieldString; }
		}
		public FieldInt fldCOLTYPE_RAW
		{
			get { return Fields["COLTYPE_RAW"] as FieldInt; }
		}
		public FieldInt fldCOLMAXSIZE
		{
			get { return Fields["COLMAXSIZE"] as FieldInt; }
		}
		public FieldInt fldCOLNUMDEC
		{
			get { return Fields["COLNUMDEC"] as FieldInt; }
		}
		#endregion

	}
}
