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
	[TypedInstanceClass("ICAPPQUEST", 100)]
	public abstract class BaseRCICAPPQUEST 
		 : TypedRowsetBase
	{ /* class BaseRCICAPPQUEST */

		/* all column names of ICAPPQUEST */
		private static readonly string[] _columnNames_ = { 
		  "QUNAME", 
		  "TABLENAME", 
		  "QUSTATE_RAW", 
		  "COLNAME", 
		  "SQLNAME", 
		  "LISTSQLNAME" };

		/* constructor */
		public BaseRCICAPPQUEST (System.IntPtr pobj)
			: base(pobj, _columnNames_)
		{
		}

		/* static factories */
		public static RCICAPPQUEST Create (DalteRia.Application app)
		{
			// The literal must match the TypedInstanceClass attribute of this class.
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"ICAPPQUEST"];
			// Gives null when the factory builds a rowset of another type.
			return rowsetDef.Rowsets.Create (DalteRia.RowsetType.Simple)
				as RCICAPPQUEST;
		}

		// Allow derived types to specify their wrapper class type.
		// This method may be used by derived type, but is not public 
		// because using is incorrect when rowsets for different 
		// hierarchy levels are used simultaneously.
		protected static RCICAPPQUEST Create 
			(DalteRia.Application app, System.Type type)
		{
			// Uses the same definition name as the public Create so that the swap below affects
			// this rowset type only.
			DalteRia.RowsetDef rowsetDef = app.RowsetDefs[
				"ICAPPQUEST"];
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
			// Gives null when the type passed in does not derive from RCICAPPQUEST.
			return result as RCICAPPQUEST;
		}

		// Typed accessors to PAR API fields

		public DalteRia.FieldString fldQUNAME
		{
			get { return this.Fields["QUNAME"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldString fldTABLENAME
		{
			get { return this.Fields["TABLENAME"] as DalteRia.FieldString; }
		}

		/// <summary>
		/// The unconverted integer state of the field; FieldStateE in RCRowsetField uses bit values
		/// of this kind.
		/// </summary>
		public DalteRia.FieldInt fldQUSTATE_RAW
		{
			get { return this.Fields["QUSTATE_RAW"] as DalteRia.FieldInt; }
		}

		public DalteRia.FieldString fldCOLNAME
		{
			get { return this.Fields["COLNAME"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldString fldSQLNAME
		{
			get { return this.Fields["SQLNAME"] as DalteRia.FieldString; }
		}

		public DalteRia.FieldString fldLISTSQLNAME
		{
			get { return this.Fields["LISTSQLNAME"] as DalteRia.FieldString; }
		}

	} /* class BaseRCICAPPQUEST */
} /* namespace */
