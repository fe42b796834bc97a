/*
 * Typed access to ICSYSTQUEST2 rows, the widest of these wrappers. Its eleven fields are three
 * strings, six integers and two decimals. ANSMINCHR and ANSMAXCHR are read as FieldInt, while
 * ANSMINVALUE and ANSMAXVALUE are read as FieldDecimal. Rowsets are created from the application's
 * ICSYSTQUEST2 definition, with an optional one-call type override.
 */
using System;
using DalteRia;
namespace sollazo.Internal
{
	[TypedInstanceClass("ICSYSTQUEST2", (int) 100)]
	public abstract class BaseRCICSYSTQUEST2 : TypedRowsetBase
	{
		/// <summary>
		/// Each name here also appears as the key of one property below.
		/// </summary>
		public BaseRCICSYSTQUEST2(IntPtr pobj): base(pobj, new string[]{"SECTFULLPATH","QUNAME","COLNAME","QUTYPE_RAW","CTLTYPE_RAW","ANSATTR","ANSMINCHR","ANSMAXCHR","ANSMINVALUE","ANSMAXVALUE","ANSNUMDEC"})
		{
		}

		public static RCICSYSTQUEST2 Create(Application app)
		{
			return app.RowsetDefs["ICSYSTQUEST2"].Rowsets.Create(RowsetType.Default) as RCICSYSTQUEST2;
		}

		/// <summary>
		/// The previous binding is captured before the swap and written back in finally, so a
		/// throwing creation leaves the factory as it was.
		/// </summary>
		protected static RCICSYSTQUEST2 Create(Application app, Type type)
		{
			RowsetDef _rs_def = app.RowsetDefs["ICSYSTQUEST2"];
			TypedInstanceFactory _factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			Type _def = _factory.GetTypeAssociateWithRowsetDef(_rs_def);
			_factory.AddRowsetDef(_rs_def, type);
			try
			{
				return _rs_def.Rowsets.Create(RowsetType.Default) as RCICSYSTQUEST2;
			}
			finally
			{
				_factory.AddRowsetDef(_rs_def, _def);
			}
		}
		public FieldString fldSECTFULLPATH
		{
		  get { return this.Fields["SECTFULLPATH"] as FieldString; }
		}
		public FieldString fldQUNAME
		{
		  get { return this.Fields["QUNAME"] as FieldString; }
		}
		public FieldString fldCOLNAME
		{
		  get { return this.Fields["COLNAME"] as FieldString; }
		}
		public FieldInt fldQUTYPE_RAW
		{
		  get { return this.Fields["QUTYPE_RAW"] as FieldInt; }
		}
		public FieldInt fldCTLTYPE_RAW
		{
		  get { return this.Fields["CTLTYPE_RAW"] as FieldInt; }
		}
		public FieldInt fldANSATTR
		{
		  get { return this.Fields["ANSATTR"] as FieldInt; }
		}
		public FieldInt fldANSMINCHR
		{
		  get { return this.Fields["ANSMINCHR"] as FieldInt; }
		}
		public FieldInt fldANSMAXCHR
		{
		  get { return this.Fields["ANSMAXCHR"] as FieldInt; }
		}
		public FieldDecimal fldANSMINVALUE
		{
		  get { return this.Fields["ANSMINVALUE"] as FieldDecimal; }
		}
		public FieldDecimal fldANSMAXVALUE
		{
		  get { return this.Fields["ANSMAXVALUE"] as FieldDecimal; }
		}
		public FieldInt fldANSNUMDEC
		{
		  get { return this.Fields["ANSNUMDEC"] as FieldInt; }
		}
	}
}
