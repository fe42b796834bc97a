/*
 * Wraps a native rowset with the fourteen GRPAPPQUESTTXT columns, starting with a LANGUE integer,
 * and gives typed access to each. The constructor hands the pointer and column list to
 * TypedRowsetBase. Both factories create a Simple rowset from the GRPAPPQUESTTXT definition; the
 * protected one temporarily ties a caller-chosen wrapper type to that definition and restores the
 * previous one afterwards.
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

	/* Rowset language */
	[TypedInstanceClass("GRPAPPQUESTTXT", 100)]
	public abstract class BaseRCRowsetFieldLanguage 
		 : TypedRowsetBase
	{ /* class BaseRCRowsetFieldLanguage */

		/* all column names of GRPAPPQUESTTXT */
		private static readonly string[] _columnNames_ = { 
		  "LANGUE", 
		  "QUDESC", 
		  "ANSMAXDISPCHR", 
		  "QUATTR", 
		  "ANSATTR", 
		  "QUPOSX", 
		  "QUPOSY", 
		  "ANSPOSX", 
		  "ANSPOSY", 
		  "ANSDEFAULT", 
		  "QUHELP", 
		  "QUDESCFLD", 
		  "ANSDEFAULTFLD", 
		  "QUHELPFLD" };

		/* constructor */
		public BaseRCRowsetFieldLanguage (System.IntPtr pobj)
			: base(pobj, _columnNames_)
		{
		}

		/* static factories */
		public static RCRowsetFieldLanguage Create (DalteRia.Application app)
		{
			// Uses the same definition name as the TypedInstanceClass attribute on this class.
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"GRPAPPQUESTTXT"];
			// Returns null rather than throwing when the created object is not an
			// RCRowsetFieldLanguage.
			return rowsetDef.Rowsets.Create (DalteRia.RowsetType.Simple)
				as RCRowsetFieldLanguage;
		}

		// Allow derived types to specify their wrapper class type.
		// This method may be used by derived type, but is not public 
		// because using is incorrect when rowsets for different 
		// hierarchy levels are used simultaneously.
		protected static RCRowsetFieldLanguage Create 
			(DalteRia.Application app, System.Type type)
		{
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"GRPAPPQUESTTXT"];
			System.Type old;
			DalteRia.TypedInstanceFactory factory = 
                app.GetObjFactory(typeof(DalteRia.Rowset))
				as DalteRia.TypedInstanceFactory;
			// The previous type is saved before the swap so it can be restored however creation
			// ends.
			old = factory.GetTypeAssociateWithRowsetDef( rowsetDef );
			factory.AddRowsetDef( rowsetDef, type );

			DalteRia.Rowset result;
			try
			{
				// Built while the requested type is tied to the definition.
				result= rowsetDef.Rowsets.Create(DalteRia.RowsetType.Simple);
			}
			finally
			{
				// Restores the saved type even if Create throws.
				factory.AddRowsetDef( rowsetDef, old );
			}
			// Gives null when the requested type does not derive from RCRowsetFieldLanguage.
			return result as RCRowsetFieldLanguage;
		}

		// Typed accessors to PAR API fields

		public DalteRia.FieldInt fldLANGUE
		{
			// LANGUE is read as FieldInt; like every accessor here, a field of another type casts
			// to null.
			get { return this.Fields["LANGUE"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldString fldQUDESC
		{
			get { return this.Fields["QUDESC"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldInt fldANSMAXDISPCHR
		{
			get { return this.Fields["ANSMAXDISPCHR"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldQUATTR
		{
			get { return this.Fields["QUATTR"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldANSATTR
		{
			get { return this.Fields["ANSATTR"] as DalteRia.FieldInt; }
		}

		/// <summary>
		/// The four position columns QUPOSX, QUPOSY, ANSPOSX and ANSPOSY are all FieldInt.
		/// </summary>
		public DalteRia.FieldInt fldQUPOSX
		{
			get { return this.Fields["QUPOSX"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldQUPOSY
		{
			get { return this.Fields["QUPOSY"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldANSPOSX
		{
			get { return this.Fields["ANSPOSX"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldANSPOSY
		{
			get { return this.Fields["ANSPOSY"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldString fldANSDEFAULT
		{
			get { return this.Fields["ANSDEFAULT"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldString fldQUHELP
		{
			get { return this.Fields["QUHELP"] as DalteRia.FieldString; }
		}

		/// <summary>
		/// The three FLD columns are separate string columns from QUDESC, ANSDEFAULT and QUHELP;
		/// each accessor reads only its own name.
		/// </summary>
		public DalteRia.FieldString fldQUDESCFLD
		{
			get { return this.Fields["QUDESCFLD"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldString fldANSDEFAULTFLD
		{
			get { return this.Fields["ANSDEFAULTFLD"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldString fldQUHELPFLD
		{
			// QUHELPFLD closes both the column list and the accessor list, in the same order.
			get { return this.Fields["QUHELPFLD"] as DalteRia.FieldString; }
		}

	} /* class BaseRCRowsetFieldLanguage */
} /* namespace */
