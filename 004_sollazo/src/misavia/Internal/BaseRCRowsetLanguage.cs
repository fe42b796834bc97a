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

	/* Rowset language */
	[TypedInstanceClass("GRPMODGRPTXT", 100)]
	public abstract class BaseRCRowsetLanguage 
		 : TypedRowsetBase
	{ /* class BaseRCRowsetLanguage */

		/* all column names of GRPMODGRPTXT */
		private static readonly string[] _columnNames_ = { 
		  "LANGUE", 
		  "GRPHELP" };

		/* constructor */
		public BaseRCRowsetLanguage (System.IntPtr pobj)
			: base(pobj, _columnNames_)
		{
		}

		/* static factories */
		public static RCRowsetLanguage Create (DalteRia.Application app)
		{
			// The literal must match the TypedInstanceClass attribute of this class.
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"GRPMODGRPTXT"];
			// Gives null when the factory builds a rowset of another type.
			return rowsetDef.Rowsets.Create (DalteRia.RowsetType.Simple)
				as RCRowsetLanguage;
		}

		// Allow derived types to specify their wrapper class type.
		// This method may be used by derived type, but is not public 
		// because using is incorrect when rowsets for different 
		// hierarchy levels are used simultaneously.
		protected static RCRowsetLanguage Create 
			(DalteRia.Application app, System.Type type)
		{
			// Uses the same definition name as the public Create so that the swap below affects
			// this rowset type only.
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"GRPMODGRPTXT"];
			System.Type old;
			// The change is made on the shared factory and is seen by anyone creating this
			// definition while it lasts.
			DalteRia.TypedInstanceFactory factory = 
                app.GetObjFactory(typeof(DalteRia.Rowset))
				as DalteRia.TypedInstanceFactory;
			// The previous type is kept so that it can be put back.
			old = factory.GetTypeAssociateWithRowsetDef( rowsetDef );
			factory.AddRowsetDef( rowsetDef, type );

			DalteRia.Rowset result;
			try
			{
				result= rowsetDef.Rowsets.Create(DalteRia.RowsetType.Simple);
			}
			finally
			{
				// Runs even on failure, so the default association is always put back.
				factory.AddRowsetDef( rowsetDef, old );
			}
			// Gives null when the type passed in does not derive from RCRowsetLanguage.
			return result as RCRowsetLanguage;
		}

		// Typed accessors to PAR API fields

		public DalteRia.FieldInt fldLANGUE
		{
			// This lookup returns null if the column is not an integer field.
			get { return this.Fields["LANGUE"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldString fldGRPHELP
		{
			get { return this.Fields["GRPHELP"] as DalteRia.FieldString; }
		}

	} /* class BaseRCRowsetLanguage */
} /* namespace */
