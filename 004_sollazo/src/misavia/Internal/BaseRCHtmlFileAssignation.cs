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
	[TypedInstanceClass("HTMLFILEASSIGN", 100)]
	public abstract class BaseRCHtmlFileAssignation 
		 : TypedRowsetBase
	{ /* class BaseRCHtmlFileAssignation */

		/* all column names of HTMLFILEASSIGN */
		private static readonly string[] _columnNames_ = { 
		  "HTMLFORMNAME", 
		  "HTMLCTLNAME", 
		  "GRPNAME", 
		  "FLDNAME", 
		  "ASSIGNTYPE" };

		/* constructor */
		public BaseRCHtmlFileAssignation (System.IntPtr pobj)
			: base(pobj, _columnNames_)
		{
		}

		/* static factories */
		public static RCHtmlFileAssignation Create (DalteRia.Application app)
		{
			// The literal must match the TypedInstanceClass attribute of this class.
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"HTMLFILEASSIGN"];
			// Gives null when the factory builds a rowset of another type.
			return rowsetDef.Rowsets.Create (DalteRia.RowsetType.Simple)
				as RCHtmlFileAssignation;
		}

		// Allow derived types to specify their wrapper class type.
		// This method may be used by derived type, but is not public 
		// because using is incorrect when rowsets for different 
		// hierarchy levels are used simultaneously.
		protected static RCHtmlFileAssignation Create 
			(DalteRia.Application app, System.Type type)
		{
			// Uses the same definition name as the public Create so that the swap below affects
			// this rowset type only.
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"HTMLFILEASSIGN"];
			System.Type old;
			// The change is made on the shared factory and is seen by other creators of this
			// definition until it is undone.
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
			// Gives null when the type passed in does not derive from RCHtmlFileAssignation.
			return result as RCHtmlFileAssignation;
		}

		// Typed accessors to PAR API fields

		public DalteRia.FieldString fldHTMLFORMNAME
		{
			get { return this.Fields["HTMLFORMNAME"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldString fldHTMLCTLNAME
		{
			get { return this.Fields["HTMLCTLNAME"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldString fldGRPNAME
		{
			get { return this.Fields["GRPNAME"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldString fldFLDNAME
		{
			get { return this.Fields["FLDNAME"] as DalteRia.FieldString; }
		}

		/// <summary>
		/// An integer code; no values for it are defined in this file.
		/// </summary>
		public DalteRia.FieldInt fldASSIGNTYPE
		{
			get { return this.Fields["ASSIGNTYPE"] as DalteRia.FieldInt; }
		}

	} /* class BaseRCHtmlFileAssignation */
} /* namespace */
