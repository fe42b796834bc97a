/*
 * Typed wrapper for the APPSTRSCRIPT rowset definition. BaseRCScriptRoutine passes nine column
 * names to the rowset base and exposes six as string fields and three (LANGUE, STRTYPE, MODCODE)
 * as integer fields. It also offers static lookups and factories keyed by the definition name.
 * RCScriptRoutine is registered for the same definition with 200, against the base's 100, and adds
 * no members. It is the type the factories cast to and the root rowset RepScriptRoutine reads,
 * where MODCODE drives the VCS delete and undelete checks.
 */
namespace sollazo.Internal
{
    using System;
    
    
    [global::DalteRia.TypedInstanceClassAttribute("APPSTRSCRIPT", 100)]
    public abstract class BaseRCScriptRoutine : global::DalteRia.TypedRowsetBase
    {
        public BaseRCScriptRoutine(System.IntPtr pobj) : 
                base(pobj, new string[] {
                        "APPSYSTNAME",
                        "SECTFULLPATH",
                        "MODNAME",
                        "STRNAME",
                        "STRNAMECASE",
                        "LANGUE",
                        "STRTYPE",
                        "STRDESC",
                        "MODCODE"})
        {
        }
        
        public static global::DalteRia.RowsetDef GetDefinition(global::DalteRia.Application app)
        {
            return app.RowsetDefs["APPSTRSCRIPT"];
        }
        
        /// <summary>
        /// Lets the factory pick whatever type is registered for APPSTRSCRIPT; as yields null if
        /// that type is not an RCScriptRoutine.
        /// </summary>
        public static global::sollazo.RCScriptRoutine Create(global::DalteRia.Application app)
        {
            return app.RowsetDefs["APPSTRSCRIPT"].Rowsets.Create() as global::sollazo.RCScriptRoutine;
        }
        /// <summary>
        /// Rebinds the factory to the given type for one Create call. The previous type is put back
        /// in finally even when Create throws. The result is null if the created rowset is not an
        /// RCScriptRoutine.
        /// </summary>
        protected static global::sollazo.RCScriptRoutine Create(global::DalteRia.Application app, global::System.Type type)
        {
            global::DalteRia.RowsetDef _def = app.RowsetDefs["APPSTRSCRIPT"];
            global::DalteRia.TypedInstanceFactory _own_factory
                        = app.GetObjFactory(typeof(DalteRia.Rowset)) as global::DalteRia.TypedInstanceFactory;
            global::System.Type own_type = _own_factory.GetTypeAssociateWithRowsetDef(_def);
            _own_factory.AddRowsetDef(_def, type);
            global::DalteRia.Rowset _rowset;
            try
            {
                _rowset = _def.Rowsets.Create();
            }
            finally
            {
                _own_factory.AddRowsetDef(_def, own_type);
            }
            return _rowset as global::sollazo.RCScriptRoutine;
        }
        public global::DalteRia.FieldString fldAPPSYSTNAME
        {
            get
            {
                return this.Fields["APPSYSTNAME"] as global::DalteRia.FieldString;
            }
        }
        
        public global::DalteRia.FieldString fldSECTFULLPATH
        {
            get
            {
                return this.Fields["SECTFULLPATH"] as global::DalteRia.FieldString;
            }
        }
        
        public global::DalteRia.FieldString fldMODNAME
        {
            get
            {
                return this.Fields["MODNAME"] as global::DalteRia.FieldString;
            }
        }
        
        public global::DalteRia.FieldString fldSTRNAME
        {
            get
            {
                return this.Fields["STRNAME"] as global::DalteRia.FieldString;
            }
        }
        
        public global::DalteRia.FieldString fldSTRNAMECASE
        {
            get
            {
                return this.Fields["STRNAMECASE"] as global::DalteRia.FieldString;
            }
        }
        
        /// <summary>
        /// LANGUE, STRTYPE and MODCODE are cast to FieldInt rather than FieldString; as returns
        /// null for any other field type.
        /// </summary>
        public global::DalteRia.FieldInt fldLANGUE
        {
            get
            {
                return this.Fields["LANGUE"] as global::DalteRia.FieldInt;
            }
        }
        
        public global::DalteRia.FieldInt fldSTRTYPE
        {
            get
            {
                return this.Fields["STRTYPE"] as global::DalteRia.FieldInt;
            }
        }
        
        public global::DalteRia.FieldString fldSTRDESC
        {
            get
            {
                return this.Fields["STRDESC"] as global::DalteRia.FieldString;
            }
        }
        
        /// <summary>
        /// RepScriptRoutine compares this value with 2 in IsVCSDeleted and changes it from 2 to 1
        /// in VCSUndelete.
        /// </summary>
        public global::DalteRia.FieldInt fldMODCODE
        {
            get
            {
                return this.Fields["MODCODE"] as global::DalteRia.FieldInt;
            }
        }
    }
}

namespace sollazo
{
    
    
    [global::DalteRia.TypedInstanceClassAttribute("APPSTRSCRIPT", 200)]
    public class RCScriptRoutine : global::sollazo.Internal.BaseRCScriptRoutine
    {
        public RCScriptRoutine(System.IntPtr pobj) : 
                base(pobj)
        {
        }
    }
}
