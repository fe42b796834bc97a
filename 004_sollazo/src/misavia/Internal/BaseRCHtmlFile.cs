/*
 * Wraps a native rowset laid out as the HTMLFILE columns and gives typed access to its fields,
 * plus two ways to create one. The constructor passes the native pointer and the fixed column-name
 * list to TypedRowsetBase, and each accessor then looks its column up by name in Fields. Both
 * factories find the HTMLFILE definition on the application and ask it for a Simple rowset. The
 * protected one first swaps the wrapper type tied to that definition in the application's rowset
 * factory, then restores it afterwards.
 */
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
	[TypedInstanceClass("HTMLFILE", 100)]
	public abstract class BaseRCHtmlFile 
		 : TypedRowsetBase
	{ /* class BaseRCHtmlFile */

		/* all column names of HTMLFILE */
		private static readonly string[] _columnNames_ = { 
		  "APPSYSTNAME", 
		  "SECTFULLPATH", 
		  "MODNAME", 
		  "HTMLFILENAMEUC", 
		  "HTMLFILENAME", 
		  "HTMLOPTREPPROMPT", 
		  "HTMLOPTREPMAXSIZE", 
		  "HTMLOPTREPDEFVAL", 
		  "HTMLOPTREPCHOICE", 
		  "HTMLOPTREPRO", 
		  "HTMLOPTREPDISABLED", 
		  "HTMLOPTREPLOGPOS", 
		  "HTMLOPTREPVISIBILITY", 
		  "HTMLOPTREPPASSWORD", 
		  "HTMLOPTADDMAXSIZE", 
		  "HTMLOPTGENVALID", 
		  "HTMLOPTADDDEFVAL", 
		  "HTMLOPTADDLOGPOS", 
		  "HTMLOPT", 
		  "ISMULTILANGUAGE", 
		  "HTMLFILEDESC", 
		  "ATTRSVAL" };

		/* constructor */
		public BaseRCHtmlFile (System.IntPtr pobj)
			: base(pobj, _columnNames_)
		{
		}

		/* static factories */
		public static RCHtmlFile Create (DalteRia.Application app)
		{
			// The definition name is the same one the TypedInstanceClass attribute on this class
			// uses.
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"HTMLFILE"];
			// The `as` cast gives null, not an exception, when the created object is not an
			// RCHtmlFile or a subclass of it.
			return rowsetDef.Rowsets.Create (DalteRia.RowsetType.Simple)
				as RCHtmlFile;
		}

		// Allow derived types to specify their wrapper class type.
		// This method may be used by derived type, but is not public 
		// because using is incorrect when rowsets for different 
		// hierarchy levels are used simultaneously.
		protected static RCHtmlFile Create 
			(DalteRia.Application app, System.Type type)
		{
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"HTMLFILE"];
			System.Type old;
			// The application's factory for Rowset must be a TypedInstanceFactory; otherwise the
			// cast gives null and the next call throws NullReferenceException.
			DalteRia.TypedInstanceFactory factory = 
                app.GetObjFactory(typeof(DalteRia.Rowset))
				as DalteRia.TypedInstanceFactory;
			// Keeps the current association so the finally block can put it back.
			old = factory.GetTypeAssociateWithRowsetDef( rowsetDef );
			// Ties the requested wrapper type to the definition on the factory shared through the
			// application, until the finally block restores old.
			factory.AddRowsetDef( rowsetDef, type );

			DalteRia.Rowset result;
			try
			{
				// Creation runs while the temporary association is in place, which is what makes
				// the new rowset the requested type.
				result= rowsetDef.Rowsets.Create(DalteRia.RowsetType.Simple);
			}
			finally
			{
				// Runs even when creation throws, so a failure does not leave the definition tied
				// to the temporary type.
				factory.AddRowsetDef( rowsetDef, old );
			}
			// Gives null if the given type does not derive from RCHtmlFile, even though a rowset
			// was created.
			return result as RCHtmlFile;
		}

		// Typed accessors to PAR API fields

		public DalteRia.FieldString fldAPPSYSTNAME
		{
			// Each accessor looks its column up by name on every read and casts with `as`, so it
			// returns null when the stored field is not a FieldString.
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

		public DalteRia.FieldString fldHTMLFILENAMEUC
		{
			get { return this.Fields["HTMLFILENAMEUC"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldString fldHTMLFILENAME
		{
			get { return this.Fields["HTMLFILENAME"] as DalteRia.FieldString; }
		}

		/// <summary>
		/// The HTMLOPTREP and HTMLOPTADD columns are read as FieldInt; a column held as another
		/// field type reads as null here.
		/// </summary>
		public DalteRia.FieldInt fldHTMLOPTREPPROMPT
		{
			get { return this.Fields["HTMLOPTREPPROMPT"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldHTMLOPTREPMAXSIZE
		{
			get { return this.Fields["HTMLOPTREPMAXSIZE"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldHTMLOPTREPDEFVAL
		{
			get { return this.Fields["HTMLOPTREPDEFVAL"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldHTMLOPTREPCHOICE
		{
			get { return this.Fields["HTMLOPTREPCHOICE"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldHTMLOPTREPRO
		{
			get { return this.Fields["HTMLOPTREPRO"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldHTMLOPTREPDISABLED
		{
			get { return this.Fields["HTMLOPTREPDISABLED"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldHTMLOPTREPLOGPOS
		{
			get { return this.Fields["HTMLOPTREPLOGPOS"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldHTMLOPTREPVISIBILITY
		{
			get { return this.Fields["HTMLOPTREPVISIBILITY"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldHTMLOPTREPPASSWORD
		{
			get { return this.Fields["HTMLOPTREPPASSWORD"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldHTMLOPTADDMAXSIZE
		{
			get { return this.Fields["HTMLOPTADDMAXSIZE"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldHTMLOPTGENVALID
		{
			get { return this.Fields["HTMLOPTGENVALID"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldHTMLOPTADDDEFVAL
		{
			get { return this.Fields["HTMLOPTADDDEFVAL"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldHTMLOPTADDLOGPOS
		{
			get { return this.Fields["HTMLOPTADDLOGPOS"] as DalteRia.FieldInt; }
		}

		/// <summary>
		/// HTMLOPT is the only column of this rowset read as FieldDecimal.
		/// </summary>
		public DalteRia.FieldDecimal fldHTMLOPT
		{
			get { return this.Fields["HTMLOPT"] as DalteRia.FieldDecimal; }
		}

		public DalteRia.FieldInt fldISMULTILANGUAGE
		{
			get { return this.Fields["ISMULTILANGUAGE"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldString fldHTMLFILEDESC
		{
			get { return this.Fields["HTMLFILEDESC"] as DalteRia.FieldString; }
		}

		/// <summary>
		/// ATTRSVAL is last in both _columnNames_ and the accessor list, which follow the same
		/// order.
		/// </summary>
		public DalteRia.FieldString fldATTRSVAL
		{
			get { return this.Fields["ATTRSVAL"] as DalteRia.FieldString; }
		}

	} /* class BaseRCHtmlFile */
} /* namespace */
