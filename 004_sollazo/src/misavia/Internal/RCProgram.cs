/*
 * Wraps the SYSTAPP rowset, the widest here with nineteen columns. The abstract base passes those
 * names and a native pointer to TypedRowsetBase. It exposes fifteen string fields, two date-time
 * fields and two integer fields. Two factory methods are provided: the public one creates a
 * default rowset from the SYSTAPP definition. The protected one temporarily binds the shared
 * factory to a caller-chosen class and restores the earlier binding afterwards. RCProgram is the
 * concrete class and adds ApplicationNameCase, which prefers APPNAMECASE over APPNAME.
 */
using System;
using DalteRia;
using DevComponents.DotNetBar;

namespace misavia.Internal
{
    /// <summary>
    /// Rowset SYSTAPP wrapper.
    /// </summary>
    [TypedInstanceClass("SYSTAPP", 100)]
    public abstract class BaseRCProgram : TypedRowsetBase
    {
       #region Predefined Code

        /// <summary>
        /// The class constructor.
        /// </summary>
        public BaseRCProgram(IntPtr pobj) : base(pobj, new string[] {"APPSYSTNAME", "SECTFULLPATH", "APPNAME", "APPNAMECASE", "APPSDESC", "APPDEFQV", "APPAUTHOR", "DEFINEDLANGLIST", "APPVERSION", "APPCREATION", "APPSUBSYSTNAME", "APPMODIF", "APPNOTES", "APPFUNCTION", "APPLOCK", "APPMENUNAME", "APPDEFQH", "APPDEFIMP", "APPDEFLST"}) {}
        /// <summary>
        /// Creates rowset SYSTAPP.
        /// </summary>
        public static RCProgram Create(Application app)
        {
            // The definition is fetched by name from the application's RowsetDefs. The `as` cast
            // returns null if the framework built something other than an RCProgram.
            return app.RowsetDefs["SYSTAPP"].Rowsets.Create(RowsetType.Default) as RCProgram;
        }
        /// <summary>
        /// [Protected method] Creates rowset SYSTAPP with specific rowset class type.
        /// </summary>
        /// <param name="app">Current application object.</param>
        /// <param name="type">Rowset class type.</param>
        protected static RCProgram Create( Application app, Type type)
        {
            // Declared ahead of the try so that the assignment inside it survives into the return
            // statement.
            Rowset pRowset;
            RowsetDef pRowsetDef = app.RowsetDefs["SYSTAPP"];
            // Change the rowset class type temporarily
            TypedInstanceFactory pFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
            // The existing binding is saved because the factory is application-wide and must be
            // left as it was found.
            Type oldType = pFactory.GetTypeAssociateWithRowsetDef(pRowsetDef);
            // From here until the finally block, any SYSTAPP rowset created through this factory
            // is built as `type`.
            pFactory.AddRowsetDef(pRowsetDef, type);
            try
            {
                pRowset = pRowsetDef.Rowsets.Create(RowsetType.Default);
            }
            finally
            {
                // Restores the saved binding whether Create succeeded or threw, so later default
                // creations use the usual class again.
                pFactory.AddRowsetDef(pRowsetDef, oldType);
            }
            // Null when the rowset built with `type` is not an RCProgram.
            return pRowset as RCProgram;
        }
        public FieldString fldAPPSYSTNAME
        {
            // Every property does a fresh lookup by column name, and the `as` cast returns null if
            // the field type does not match.
            get{ return this.Fields["APPSYSTNAME"] as FieldString;}
        }

        public FieldString fldSECTFULLPATH
        {
            get{ return this.Fields["SECTFULLPATH"] as FieldString;}
        }

        public FieldString fldAPPNAME
        {
            get{ return this.Fields["APPNAME"] as FieldString;}
        }

        public FieldString fldAPPNAMECASE
        {
            get{ return this.Fields["APPNAMECASE"] as FieldString;}
        }

        public FieldString fldAPPSDESC
        {
            get{ return this.Fields["APPSDESC"] as FieldString;}
        }

        public FieldString fldAPPDEFQV
        {
            get{ return this.Fields["APPDEFQV"] as FieldString;}
        }

        public FieldString fldAPPAUTHOR
        {
            get{ return this.Fields["APPAUTHOR"] as FieldString;}
        }

        public FieldString fldDEFINEDLANGLIST
        {
            get{ return this.Fields["DEFINEDLANGLIST"] as FieldString;}
        }

        public FieldString fldAPPVERSION
        {
            get{ return this.Fields["APPVERSION"] as FieldString;}
        }

        /// <summary>
        /// APPCREATION and APPMODIF are the two columns read as date-time fields.
        /// </summary>
        public FieldDateTime fldAPPCREATION
        {
            get{ return this.Fields["APPCREATION"] as FieldDateTime;}
        }

        public FieldString fldAPPSUBSYSTNAME
        {
            get{ return this.Fields["APPSUBSYSTNAME"] as FieldString;}
        }

        public FieldDateTime fldAPPMODIF
        {
            get{ return this.Fields["APPMODIF"] as FieldDateTime;}
        }

        public FieldString fldAPPNOTES
        {
            get{ return this.Fields["APPNOTES"] as FieldString;}
        }

        /// <summary>
        /// APPFUNCTION and APPLOCK are the two integer fields. All the other columns are string
        /// fields.
        /// </summary>
        public FieldInt fldAPPFUNCTION
        {
            get{ return this.Fields["APPFUNCTION"] as FieldInt;}
        }

        public FieldInt fldAPPLOCK
        {
            get{ return this.Fields["APPLOCK"] as FieldInt;}
        }

        public FieldString fldAPPMENUNAME
        {
            get{ return this.Fields["APPMENUNAME"] as FieldString;}
        }

        public FieldString fldAPPDEFQH
        {
            get{ return this.Fields["APPDEFQH"] as FieldString;}
        }

        public FieldString fldAPPDEFIMP
        {
            get{ return this.Fields["APPDEFIMP"] as FieldString;}
        }

        public FieldString fldAPPDEFLST
        {
            get{ return this.Fields["APPDEFLST"] as FieldString;}
        }
       #endregion Predefined Code
    }
}
namespace misavia
{    
    /// <summary>
    /// RCProgram custom class.
    /// </summary>
    [TypedInstanceClass("SYSTAPP", 200)]
    public class RCProgram : misavia.Internal.BaseRCProgram
    {
        /// <summary>
        /// The class constructor.
        /// </summary>
        public RCProgram(IntPtr pobj) : base(pobj) { }

		/// <summary>
		/// Gives the APPNAMECASE value when it is not null, and otherwise APPNAME. For example,
		/// APPNAME "XY" with a null APPNAMECASE returns "XY", and APPNAMECASE "Xy" returns "Xy".
		/// </summary>
		public string ApplicationNameCase
		{
			get {
				// Only a null APPNAMECASE falls back to APPNAME. Whatever non-null value IsNull
				// lets through is returned unchanged.
				if(fldAPPNAMECASE.IsNull()) 
					return fldAPPNAME.Value; 
				else
					return fldAPPNAMECASE.Value;
				
			}
		} 
    }
}
