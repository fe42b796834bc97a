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
	[TypedInstanceClass("ICMODCARDGRP", 100)]
	public abstract class BaseRCICMODCARDGRP 
		 : TypedRowsetBase
	{ /* class BaseRCICMODCARDGRP */

		/* all column names of ICMODCARDGRP */
		private static readonly string[] _columnNames_ = { 
		  "CARDGRPID", 
		  "GRPNAME", 
		  "FATHERCARDGRPID", 
		  "GRPTYPE_RAW", 
		  "GRPINSTOPT_RAW", 
		  "SQLCACHEOPT_RAW", 
		  "DELAYREADING_RAW" };

		/* constructor */
		public BaseRCICMODCARDGRP (System.IntPtr pobj)
			: base(pobj, _columnNames_)
		{
		}

		/* static factories */
		public static RCICMODCARDGRP Create (DalteRia.Application app)
		{
			// The literal must match the TypedInstanceClass attribute of this class.
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"ICMODCARDGRP"];
			// Gives null when the factory builds a rowset of another type.
			return rowsetDef.Rowsets.Create (DalteRia.RowsetType.Simple)
				as RCICMODCARDGRP;
		}

		// Allow derived types to specify their wrapper class type.
		// This method may be used by derived type, but is not public 
		// because using is incorrect when rowsets for different 
		// hierarchy levels are used simultaneously.
		protected static RCICMODCARDGRP Create 
			(DalteRia.Application app, System.Type type)
		{
			// Uses the same definition name as the public Create so that the swap below affects
			// this rowset type only.
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"ICMODCARDGRP"];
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
			// Gives null when the type passed in does not derive from RCICMODCARDGRP.
			return result as RCICMODCARDGRP;
		}

		// Typed accessors to PAR API fields

		public DalteRia.FieldInt fldCARDGRPID
		{
			get { return this.Fields["CARDGRPID"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldString fldGRPNAME
		{
			get { return this.Fields["GRPNAME"] as DalteRia.FieldString; }
		}

		/// <summary>
		/// Points at the CARDGRPID of a parent row, which lets these rows form a tree.
		/// </summary>
		public DalteRia.FieldInt fldFATHERCARDGRPID
		{
			get { return this.Fields["FATHERCARDGRPID"] as DalteRia.FieldInt; }
		}

		/// <summary>
		/// This and the next three columns are unconverted integer codes, read without any mapping.
		/// </summary>
		public DalteRia.FieldInt fldGRPTYPE_RAW
		{
			get { return this.Fields["GRPTYPE_RAW"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldGRPINSTOPT_RAW
		{
			get { return this.Fields["GRPINSTOPT_RAW"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldSQLCACHEOPT_RAW
		{
			get { return this.Fields["SQLCACHEOPT_RAW"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldInt fldDELAYREADING_RAW
		{
			get { return this.Fields["DELAYREADING_RAW"] as DalteRia.FieldInt; }
		}

	} /* class BaseRCICMODCARDGRP */
} /* namespace */
