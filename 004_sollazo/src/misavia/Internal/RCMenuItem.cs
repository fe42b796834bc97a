/*
 * Wraps the SYSTMENUITEM rowset with typed properties. The abstract base registers fourteen column
 * names with TypedRowsetBase together with the native pointer it receives. It exposes nine columns
 * as string fields and five as integer fields. RCMenuItem is the concrete subclass that the
 * framework instantiates for this definition. The public Create builds a default rowset through
 * the definition's own collection. The protected overload temporarily rebinds the shared factory
 * to another type so that the created rowset comes back as that class.
 */
using System;
using DalteRia;
using DevComponents.DotNetBar;

namespace misavia.Internal
{
    /// <summary>
    /// Rowset SYSTMENUITEM wrapper.
    /// </summary>
    [TypedInstanceClass("SYSTMENUITEM", 100)]
    public abstract class BaseRCMenuItem : TypedRowsetBase
    {
       #region Predefined Code

        /// <summary>
        /// The class constructor.
        /// </summary>
        public BaseRCMenuItem(IntPtr pobj) : base(pobj, new string[] {"APPSYSTNAME", "SECTFULLPATH", "MODNAME", "MITEMNAME", "MITEMTYPE", "MITEMSDESC", "ACTIONNAME", "MITEMFATHER", "MITEMPOS", "MITEMACCEL", "MITEMALIVE", "MITEMATTR", "MITEMNOTES", "DEFINEDLANGLIST"}) {}
        /// <summary>
        /// Creates rowset SYSTMENUITEM.
        /// </summary>
        public static RCMenuItem Create(Application app)
        {
            // The definition is found by the literal name SYSTMENUITEM. If the framework builds an
            // object that is not an RCMenuItem, the caller gets null.
            return app.RowsetDefs["SYSTMENUITEM"].Rowsets.Create(RowsetType.Default) as RCMenuItem;
        }
        /// <summary>
        /// [Protected method] Creates rowset SYSTMENUITEM with specific rowset class type.
        /// </summary>
        /// <param name="app">Current application object.</param>
        /// <param name="type">Rowset class type.</param>
        protected static RCMenuItem Create( Application app, Type type)
        {
            // Declared outside the try so the rowset created inside it can be returned after the
            // finally block.
            Rowset pRowset;
            RowsetDef pRowsetDef = app.RowsetDefs["SYSTMENUITEM"];
            // Change the rowset class type temporarily
            TypedInstanceFactory pFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
            // The previous type for this definition is saved before the overwrite, because the
            // factory is shared across the application.
            Type oldType = pFactory.GetTypeAssociateWithRowsetDef(pRowsetDef);
            // Until the finally block, any creation of SYSTMENUITEM through this factory produces
            // `type`.
            pFactory.AddRowsetDef(pRowsetDef, type);
            try
            {
                pRowset = pRowsetDef.Rowsets.Create(RowsetType.Default);
            }
            finally
            {
                // The original binding is restored on both normal return and exception, so later
                // plain Create calls are not affected.
                pFactory.AddRowsetDef(pRowsetDef, oldType);
            }
            // Yields null when `type` is not an RCMenuItem or a subclass of it.
            return pRowset as RCMenuItem;
        }
        public FieldString fldAPPSYSTNAME
        {
            // Each read re-fetches the field from the Fields collection by name. A mismatched
            // field type yields null through `as`, not an exception.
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

        public FieldString fldMITEMNAME
        {
            get{ return this.Fields["MITEMNAME"] as FieldString;}
        }

        public FieldInt fldMITEMTYPE
        {
            // MITEMTYPE, MITEMPOS, MITEMACCEL, MITEMALIVE and MITEMATTR are the five columns read
            // as integer fields. The rest are string fields.
            get{ return this.Fields["MITEMTYPE"] as FieldInt;}
        }

        public FieldString fldMITEMSDESC
        {
            get{ return this.Fields["MITEMSDESC"] as FieldString;}
        }

        public FieldString fldACTIONNAME
        {
            get{ return this.Fields["ACTIONNAME"] as FieldString;}
        }

        public FieldString fldMITEMFATHER
        {
            get{ return this.Fields["MITEMFATHER"] as FieldString;}
        }

        public FieldInt fldMITEMPOS
        {
            get{ return this.Fields["MITEMPOS"] as FieldInt;}
        }

        public FieldInt fldMITEMACCEL
        {
            get{ return this.Fields["MITEMACCEL"] as FieldInt;}
        }

        public FieldInt fldMITEMALIVE
        {
            get{ return this.Fields["MITEMALIVE"] as FieldInt;}
        }

        public FieldInt fldMITEMATTR
        {
            get{ return this.Fields["MITEMATTR"] as FieldInt;}
        }

        public FieldString fldMITEMNOTES
        {
            get{ return this.Fields["MITEMNOTES"] as FieldString;}
        }

        public FieldString fldDEFINEDLANGLIST
        {
            get{ return this.Fields["DEFINEDLANGLIST"] as FieldString;}
        }
       #endregion Predefined Code
    }
}
namespace misavia
{    
    /// <summary>
    /// RCMenuItem custom class.
    /// </summary>
    [TypedInstanceClass("SYSTMENUITEM", 200)]
    public class RCMenuItem : misavia.Internal.BaseRCMenuItem
    {
        /// <summary>
        /// The class constructor.
        /// </summary>
        public RCMenuItem(IntPtr pobj) : base(pobj) { }
    }
}
