/*
 * Wraps the SYSTMODULE rowset. The abstract base hands eleven column names and a native pointer to
 * TypedRowsetBase. It exposes the columns as string, integer and date-time fields, and offers a
 * default Create plus a protected Create that temporarily rebinds the application's factory to a
 * chosen class. RCModule is the concrete class for the definition. It adds ModuleNameCase, which
 * reads the MODNAMECASE column and falls back to MODNAME.
 */
using System;
using DalteRia;
using DevComponents.DotNetBar;

namespace misavia.Internal
{
    /// <summary>
    /// Rowset SYSTMODULE wrapper.
    /// </summary>
    [TypedInstanceClass("SYSTMODULE", 100)]
    public abstract class BaseRCModule : TypedRowsetBase
    {
       #region Predefined Code

        /// <summary>
        /// The class constructor.
        /// </summary>
        public BaseRCModule(IntPtr pobj) : base(pobj, new string[] {"APPSYSTNAME", "SECTFULLPATH", "MODNAME", "MODNAMECASE", "MODFULLNAME", "MODTYPE", "AUTHOR", "CREATIONDATE", "LASTMODIFDATE", "MODDESC", "MODTYPECREATE"}) {}
        /// <summary>
        /// Creates rowset SYSTMODULE.
        /// </summary>
        public static RCModule Create(Application app)
        {
            // Null comes back, rather than an exception, if the created object is not an RCModule.
            return app.RowsetDefs["SYSTMODULE"].Rowsets.Create(RowsetType.Default) as RCModule;
        }
        /// <summary>
        /// [Protected method] Creates rowset SYSTMODULE with specific rowset class type.
        /// </summary>
        /// <param name="app">Current application object.</param>
        /// <param name="type">Rowset class type.</param>
        protected static RCModule Create( Application app, Type type)
        {
            // Kept outside the try block so the value is still reachable once the finally block
            // has restored the factory.
            Rowset pRowset;
            RowsetDef pRowsetDef = app.RowsetDefs["SYSTMODULE"];
            // Change the rowset class type temporarily
            TypedInstanceFactory pFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
            // The factory is shared per application, so the old binding must be saved. Between the
            // two AddRowsetDef calls, all SYSTMODULE creations through it use the caller's type.
            Type oldType = pFactory.GetTypeAssociateWithRowsetDef(pRowsetDef);
            pFactory.AddRowsetDef(pRowsetDef, type);
            try
            {
                pRowset = pRowsetDef.Rowsets.Create(RowsetType.Default);
            }
            finally
            {
                // Runs even if creation throws, so SYSTMODULE is never left bound to the temporary
                // type.
                pFactory.AddRowsetDef(pRowsetDef, oldType);
            }
            // Null when `type` does not derive from RCModule.
            return pRowset as RCModule;
        }
        public FieldString fldAPPSYSTNAME
        {
            get{ return this.Fields["APPSYSTNAME"] as FieldString;}
        }

        public FieldString fldSECTFULLPATH
        {
            get{ return this.Fields["SECTFULLPATH"] as FieldString;}
        }

        public FieldString fldMODNAME
        {
            get{ return this.Fields["MODNAME"] as FieldString;}
        }

        public FieldString fldMODNAMECASE
        {
            get{ return this.Fields["MODNAMECASE"] as FieldString;}
        }

        public FieldString fldMODFULLNAME
        {
            get{ return this.Fields["MODFULLNAME"] as FieldString;}
        }

        public FieldInt fldMODTYPE
        {
            get{ return this.Fields["MODTYPE"] as FieldInt;}
        }

        public FieldString fldAUTHOR
        {
            get{ return this.Fields["AUTHOR"] as FieldString;}
        }

        /// <summary>
        /// CREATIONDATE and LASTMODIFDATE are the only date-time columns. MODTYPE and MODTYPECREATE
        /// are integer fields, and the other seven columns are string fields.
        /// </summary>
        public FieldDateTime fldCREATIONDATE
        {
            get{ return this.Fields["CREATIONDATE"] as FieldDateTime;}
        }

        public FieldDateTime fldLASTMODIFDATE
        {
            get{ return this.Fields["LASTMODIFDATE"] as FieldDateTime;}
        }

        public FieldString fldMODDESC
        {
            get{ return this.Fields["MODDESC"] as FieldString;}
        }

        public FieldInt fldMODTYPECREATE
        {
            get{ return this.Fields["MODTYPECREATE"] as FieldInt;}
        }
       #endregion Predefined Code
    }
}
namespace misavia
{    
    /// <summary>
    /// RCModule custom class.
    /// </summary>
    [TypedInstanceClass("SYSTMODULE", 200)]
    public class RCModule : misavia.Internal.BaseRCModule
    {
        /// <summary>
        /// The class constructor.
        /// </summary>
        public RCModule(IntPtr pobj) : base(pobj) { }
		/// <summary>
		/// Returns MODNAMECASE unless that field is null, and MODNAME otherwise. For example,
		/// MODNAME "ABC" with a null MODNAMECASE gives "ABC", while MODNAMECASE "Abc" gives "Abc"
		/// whatever MODNAME holds.
		/// </summary>
		public string ModuleNameCase
		{
			get {
				// Only a null MODNAMECASE triggers the fallback. Any non-null value, as IsNull
				// reports it, is returned as is.
				if(fldMODNAMECASE.IsNull()) 
					return fldMODNAME.Value; 
				else
					return fldMODNAMECASE.Value;
				
			}
		} 
    }
}
