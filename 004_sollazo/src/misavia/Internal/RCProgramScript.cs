/*
 * Maps the APPSTRMSCRIPT rowset onto the typed classes BaseRCMetaScript and RCMetaScript. The
 * abstract base passes eight column names and a native pointer to TypedRowsetBase. It exposes
 * LANGUE and STRTYPE as integer fields and the other six columns as string fields. Create makes a
 * default rowset from the named definition. The protected overload swaps the class bound to that
 * definition in the application's shared factory, creates the rowset, and swaps the old class
 * back.
 */
using System;
using DalteRia;
using DevComponents.DotNetBar;

namespace misavia.Internal
{
    /// <summary>
    /// Rowset APPSTRMSCRIPT wrapper.
    /// </summary>
    [TypedInstanceClass("APPSTRMSCRIPT", 100)]
    public abstract class BaseRCMetaScript : TypedRowsetBase
    {
       #region Predefined Code

        /// <summary>
        /// The class constructor.
        /// </summary>
        public BaseRCMetaScript(IntPtr pobj) : base(pobj, new string[] {"APPSYSTNAME", "SECTFULLPATH", "MODNAME", "LANGUE", "STRNAME", "STRNAMECASE", "STRTYPE", "STRDESC"}) {}
        /// <summary>
        /// Creates rowset APPSTRMSCRIPT.
        /// </summary>
        public static RCMetaScript Create(Application app)
        {
            // The definition name APPSTRMSCRIPT is used as the lookup key. The result is null if
            // the created object is not an RCMetaScript.
            return app.RowsetDefs["APPSTRMSCRIPT"].Rowsets.Create(RowsetType.Default) as RCMetaScript;
        }
        /// <summary>
        /// [Protected method] Creates rowset APPSTRMSCRIPT with specific rowset class type.
        /// </summary>
        /// <param name="app">Current application object.</param>
        /// <param name="type">Rowset class type.</param>
        protected static RCMetaScript Create( Application app, Type type)
        {
            Rowset pRowset;
            RowsetDef pRowsetDef = app.RowsetDefs["APPSTRMSCRIPT"];
            // Change the rowset class type temporarily
            TypedInstanceFactory pFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
            Type oldType = pFactory.GetTypeAssociateWithRowsetDef(pRowsetDef);
            // The factory is shared, so while this binding is in place, every APPSTRMSCRIPT
            // creation through it yields `type`.
            pFactory.AddRowsetDef(pRowsetDef, type);
            try
            {
                pRowset = pRowsetDef.Rowsets.Create(RowsetType.Default);
            }
            finally
            {
                // Runs on success and on exception alike, so the temporary binding never outlives
                // this call.
                pFactory.AddRowsetDef(pRowsetDef, oldType);
            }
            // Null when `type` is not RCMetaScript or derived from it.
            return pRowset as RCMetaScript;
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

        /// <summary>
        /// LANGUE and STRTYPE are read as integer fields. A column of any other field type would
        /// make these getters return null.
        /// </summary>
        public FieldInt fldLANGUE
        {
            get{ return this.Fields["LANGUE"] as FieldInt;}
        }

        public FieldString fldSTRNAME
        {
            get{ return this.Fields["STRNAME"] as FieldString;}
        }

        public FieldString fldSTRNAMECASE
        {
            get{ return this.Fields["STRNAMECASE"] as FieldString;}
        }

        public FieldInt fldSTRTYPE
        {
            get{ return this.Fields["STRTYPE"] as FieldInt;}
        }

        public FieldString fldSTRDESC
        {
            get{ return this.Fields["STRDESC"] as FieldString;}
        }
       #endregion Predefined Code
    }
}
namespace misavia
{    
    /// <summary>
    /// RCMetaScript custom class.
    /// </summary>
    [TypedInstanceClass("APPSTRMSCRIPT", 200)]
    public class RCMetaScript : misavia.Internal.BaseRCMetaScript
    {
        /// <summary>
        /// The class constructor.
        /// </summary>
        public RCMetaScript(IntPtr pobj) : base(pobj) { }
    }
}
