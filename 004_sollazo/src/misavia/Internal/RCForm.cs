/*
 * Gives typed access to the MODGRP rowset. The abstract base passes the framework a native object
 * pointer and the names of its ten columns, exposes one property per column, and offers two
 * factory methods. RCForm is the concrete class that instances are cast to. Create looks up the
 * rowset definition by name and asks it for a default rowset. The protected overload first binds
 * the application's shared object factory to a caller-chosen type, creates the rowset, then
 * restores the earlier binding.
 */
using System;
using DalteRia;
using DevComponents.DotNetBar;

namespace misavia.Internal
{
    /// <summary>
    /// Rowset MODGRP wrapper.
    /// </summary>
    [TypedInstanceClass("MODGRP", 100)]
    public abstract class BaseRCForm : TypedRowsetBase
    {
       #region Predefined Code

        /// <summary>
        /// The class constructor.
        /// </summary>
        public BaseRCForm(IntPtr pobj) : base(pobj, new string[] {"APPSYSTNAME", "SECTFULLPATH", "MODNAME", "GRPNAME", "GRPNAMECASE", "TABLENAME", "ATTRSVAL", "GRPDESC", "DEFINEDLANGLIST", "FORMTYPEEDITOR"}) {}
        /// <summary>
        /// Creates rowset MODGRP.
        /// </summary>
        public static RCForm Create(Application app)
        {
            // The `as` cast yields null instead of throwing when the object built for MODGRP is
            // not an RCForm.
            return app.RowsetDefs["MODGRP"].Rowsets.Create(RowsetType.Default) as RCForm;
        }
        /// <summary>
        /// [Protected method] Creates rowset MODGRP with specific rowset class type.
        /// </summary>
        /// <param name="app">Current application object.</param>
        /// <param name="type">Rowset class type.</param>
        protected static RCForm Create( Application app, Type type)
        {
            // Declared before the try so that the value assigned inside it is still in scope after
            // the finally block has run.
            Rowset pRowset;
            RowsetDef pRowsetDef = app.RowsetDefs["MODGRP"];
            // Change the rowset class type temporarily
            TypedInstanceFactory pFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
            // The current binding is kept so it can be put back. The factory belongs to the
            // application, so until it is restored, every MODGRP rowset created through it uses
            // the new type.
            Type oldType = pFactory.GetTypeAssociateWithRowsetDef(pRowsetDef);
            pFactory.AddRowsetDef(pRowsetDef, type);
            try
            {
                pRowset = pRowsetDef.Rowsets.Create(RowsetType.Default);
            }
            finally
            {
                // Runs whether creation returns or throws, so a failed create does not leave
                // MODGRP bound to the caller's type.
                pFactory.AddRowsetDef(pRowsetDef, oldType);
            }
            // The result is null if `type` does not derive from RCForm, because `as` does not
            // throw.
            return pRowset as RCForm;
        }
        public FieldString fldAPPSYSTNAME
        {
            // The field is looked up by name on every read, and the `as` cast returns null if the
            // column is not a string field.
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

        public FieldString fldGRPNAME
        {
            get{ return this.Fields["GRPNAME"] as FieldString;}
        }

        public FieldString fldGRPNAMECASE
        {
            get{ return this.Fields["GRPNAMECASE"] as FieldString;}
        }

        public FieldString fldTABLENAME
        {
            get{ return this.Fields["TABLENAME"] as FieldString;}
        }

        public FieldString fldATTRSVAL
        {
            get{ return this.Fields["ATTRSVAL"] as FieldString;}
        }

        public FieldString fldGRPDESC
        {
            get{ return this.Fields["GRPDESC"] as FieldString;}
        }

        public FieldString fldDEFINEDLANGLIST
        {
            get{ return this.Fields["DEFINEDLANGLIST"] as FieldString;}
        }

        public FieldInt fldFORMTYPEEDITOR
        {
            // This is the only one of the ten columns that is read as an integer field.
            get{ return this.Fields["FORMTYPEEDITOR"] as FieldInt;}
        }
       #endregion Predefined Code
    }
}
namespace misavia
{    
    /// <summary>
    /// RCForm custom class.
    /// </summary>
    [TypedInstanceClass("MODGRP", 200)]
    public class RCForm : misavia.Internal.BaseRCForm
    {
        /// <summary>
        /// The class constructor.
        /// </summary>
        public RCForm(IntPtr pobj) : base(pobj) { }
    }
}
