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
	[TypedInstanceClass("ICAPPGROUP", 100)]
	public abstract class BaseRCICAPPGROUP 
		 : TypedRowsetBase
	{ /* class BaseRCICAPPGROUP */

		/* all column names of ICAPPGROUP */
		private static readonly string[] _columnNames_ = { 
		  "APPSYSTNAME", 
		  "SECTFULLPATH", 
		  "MODNAME", 
		  "GRPNAME" };

		/* constructor */
		public BaseRCICAPPGROUP (System.IntPtr pobj)
			: base(pobj, _columnNames_)
		{
		}

		/* static factories */
		public static RCICAPPGROUP Create (DalteRia.Application app)
		{
			// The literal must match the TypedInstanceClass attribute of this class.
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"ICAPPGROUP"];
			// Gives null when the factory builds a rowset of another type.
			return rowsetDef.Rowsets.Create (DalteRia.RowsetType.Simple)
				as RCICAPPGROUP;
		}

		// Allow derived types to specify their wrapper class type.
		// This method may be used by derived type, but is not public 
		// because using is incorrect when rowsets for different 
		// hierarchy levels are used simultaneously.
		protected static RCICAPPGROUP Create 
			(DalteRia.Application app, System.Type type)
		{
			// Uses the same definition name as the public Create so that the swap below affects
			// this rowset type only.
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"ICAPPGROUP"];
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
			// Gives null when the type passed in does not derive from RCICAPPGROUP.
			return result as RCICAPPGROUP;
		}

		// Typed accessors to PAR API fields

		public DalteRia.FieldString fldAPPSYSTNAME
		{
			get { return this.Fields["APPSYSTNAME"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldString fldSECTFULLPATH
		{
			get { return this.Fields["SECTFULLPATH"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldString fldMODNAME
		{
			get { return this.Fields["MODNAME"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldString fldGRPNAME
		{
			get { return this.Fields["GRPNAME"] as DalteRia.FieldString; }
		}

	} /* class BaseRCICAPPGROUP */
} /* namespace */
