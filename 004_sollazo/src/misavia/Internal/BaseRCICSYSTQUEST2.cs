/*
 * Typed wrapper over the "ICSYSTQUEST2" rowset definition, which carries eleven columns: three
 * strings, six integers and two decimals (ANSMINVALUE and ANSMAXVALUE). Each property fetches its
 * column by name from Fields and casts it to the expected field class. Both Create overloads
 * produce instance rowsets. The protected one temporarily registers a caller-chosen type for this
 * definition and restores the previous one afterwards.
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
	/// ICSYSTQUEST2 Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTQUEST2", 100)]
	public abstract class BaseRCICSYSTQUEST2 : TypedRowsetBase
	{
		/// <summary>
		/// Column names passed to the base with the native pointer; they match the names the
		/// properties below look up.
		/// </summary>
		public BaseRCICSYSTQUEST2(IntPtr pobj): base(pobj, new string[] { "SECTFULLPATH", "QUNAME", "COLNAME", "QUTYPE_RAW", "CTLTYPE_RAW", "ANSATTR", "ANSMINCHR", "ANSMAXCHR", "ANSMINVALUE", "ANSMAXVALUE", "ANSNUMDEC"})
		{
		}

		
		#region Creator

				/// <summary>
				/// Create an instance of ICSYSTQUEST2
				/// </summary>

		public static RCICSYSTQUEST2 Create(DalteRia.Application app)
		{
			return app.RowsetDefs["ICSYSTQUEST2"].Rowsets.Create(RowsetType.Instance) as RCICSYSTQUEST2;
		}
		protected static RCICSYSTQUEST2 Create(DalteRia.Application app, Type type)
		{
			Rowset rowset;
			RowsetDef rowsetDef = app.RowsetDefs["ICSYSTQUEST2"];
			Type previousTypeForRowsetDef;
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			previousTypeForRowsetDef = factory.GetTypeAssociateWithRowsetDef(rowsetDef);
			// Without the finally restore, the definition could stay bound to the requested type,
			// and later public Create calls would build that type too.
			factory.AddRowsetDef(rowsetDef, type);
			try
			{
				rowset = rowsetDef.Rowsets.Create(RowsetType.Instance);
			}
			finally
			{
				factory.AddRowsetDef(rowsetDef, previousTypeForRowsetDef);
			}
			return rowset as RCICSYSTQUEST2;
		}
		#endregion

		#region Properties

		public FieldString fldSECTFULLPATH
		{
			get { return Fields["SECTFULLPATH"] as FieldString; }
		}
		public FieldString fldQUNAME
		{
			get { return Fields["QUNAME"] as FieldString; }
		}
		public FieldString fldCOLNAME
		{
			get { return Fields["COLNAME"] as FieldString; }
		}
		public FieldInt fldQUTYPE_RAW
		{
			get { return Fields["QUTYPE_RAW"] as FieldInt; }
		}
		public FieldInt fldCTLTYPE_RAW
		{
			get { return Fields["CTLTYPE_RAW"] as FieldInt; }
		}
		public FieldInt fldANSATTR
		{
			get { return Fields["ANSATTR"] as FieldInt; }
		}
		public FieldInt fldANSMINCHR
		{
			get { return Fields["ANSMINCHR"] as FieldInt; }
		}
		public FieldInt fldANSMAXCHR
		{
			get { return Fields["ANSMAXCHR"] as FieldInt; }
		}
		public FieldDecimal fldANSMINVALUE
		{
			// A FieldDecimal, unlike the integer ANSMINCHR and ANSMAXCHR limits.
			get { return Fields["ANSMINVALUE"] as FieldDecimal; }
		}
		public FieldDecimal fldANSMAXVALUE
		{
			get { return Fields["ANSMAXVALUE"] as FieldDecimal; }
		}
		public FieldInt fldANSNUMDEC
		{
			get { return Fields["ANSNUMDEC"] as FieldInt; }
		}
		#endregion

	}
}
