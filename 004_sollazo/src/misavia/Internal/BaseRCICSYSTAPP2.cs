using System;

using DalteRia;

namespace misavia.Internal
{ /* namespace */

    /* helpers */
    using Argument	= System.ArgumentException;
    using Exception = System.Exception;

    /* C# features */
    using CultureInfo			= System.Globalization.CultureInfo;
    using TypedInstanceClass	= DalteRia.TypedInstanceClassAttribute;
    using TypedRowsetBase		= DalteRia.TypedRowsetBase;

	/* Rowset class */
	[TypedInstanceClass("ICSYSTAPP2", 100)]
	public abstract class BaseRCICSYSTAPP2 
		 : TypedRowsetBase
	{ /* class BaseRCICSYSTAPP2 */

		/* all column names of ICSYSTAPP2 */
		private static readonly string[] _columnNames_ = { 
		  "SECTFULLPATH", 
		  "APPNAME", 
		  "APPCREATION", 
		  "APPMODIF", 
		  "APPFUNCTION_RAW" };

		/* constructor */
		public BaseRCICSYSTAPP2 (System.IntPtr pobj)
			: base(pobj, _columnNames_)
		{
		}

		/* static factories */
		public static RCICSYSTAPP2 Create (DalteRia.Application app)
		{
			// The literal must match the TypedInstanceClass attribute of this class.
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"ICSYSTAPP2"];
			// Gives null when the factory builds a rowset of another type.
			return rowsetDef.Rowsets.Create (DalteRia.RowsetType.Simple)
				as RCICSYSTAPP2;
		}

		// Allow derived types to specify their wrapper class type.
		// This method may be used by derived type, but is not public 
		// because using is incorrect when rowsets for different 
		// hierarchy levels are used simultaneously.
		protected static RCICSYSTAPP2 Create 
			(DalteRia.Application app, System.Type type)
		{
			// Uses the same definition name as the public Create so that the swap below affects
			// this rowset type only.
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"ICSYSTAPP2"];
			System.Type old;
			// The factory is shared, so the temporary type is visible to other creators of this
			// definition during the call.
			DalteRia.TypedInstanceFactory factory = 
                app.GetObjFactory(typeof(DalteRia.Rowset))
				as DalteRia.TypedInstanceFactory;
			// The previous type is kept so that it can be put back.
			old = factory.GetTypeAssociateWithRowsetDef( rowsetDef );
			factory.AddRowsetDef( rowsetDef, type );

			DalteRia.Rowset result;
			try
			{
				// Only this one creation runs under the temporary type.
				result= rowsetDef.Rowsets.Create(DalteRia.RowsetType.Simple);
			}
			finally
			{
				// Runs even when creation throws, so the factory keeps its prior association.
				factory.AddRowsetDef( rowsetDef, old );
			}
			// Gives null when the type passed in does not derive from RCICSYSTAPP2.
			return result as RCICSYSTAPP2;
		}

		// Typed accessors to PAR API fields

		public DalteRia.FieldString fldSECTFULLPATH
		{
			get { return this.Fields["SECTFULLPATH"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldString fldAPPNAME
		{
			get { return this.Fields["APPNAME"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldDateTime fldAPPCREATION
		{
			get { return this.Fields["APPCREATION"] as DalteRia.FieldDateTime; }
		}

		public DalteRia.FieldDateTime fldAPPMODIF
		{
			get { return this.Fields["APPMODIF"] as DalteRia.FieldDateTime; }
		}

		/// <summary>
		/// This unconverted value is read as a decimal, not as an integer.
		/// </summary>
		public DalteRia.FieldDecimal fldAPPFUNCTION_RAW
		{
			get { return this.Fields["APPFUNCTION_RAW"] as DalteRia.FieldDecimal; }
		}

	} /* class BaseRCICSYSTAPP2 */
} /* namespace */
