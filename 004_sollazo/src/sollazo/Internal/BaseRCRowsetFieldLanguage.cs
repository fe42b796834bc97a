namespace sollazo.Internal {
    using System;
    using DalteRia;
    using sollazo;

    using DalteRia.Toolkit;
    using DalteRia.Toolkit.Window.Ext;
    
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    
    
    
    /// <summary>Inherit RCRowsetFieldLanguage  (sollazo) instead of this class.</summary>
    [TypedInstanceClass("GRPAPPQUESTTXT", 100)]
    public abstract class BaseRCRowsetFieldLanguage : DalteRia.TypedRowsetBase {
        /// <summary>Constructor. Do not instantiate this class directly.</summary>
        public BaseRCRowsetFieldLanguage(System.IntPtr pobj) : 
                base(pobj, new string[] {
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
                        "QUHELPFLD"}) {
        }
        /// <summary>Gets the shared definition for this rowset (RCRowsetFieldLanguage)</summary>
        public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app) {
            // Shared definition looked up by name. Null if "GRPAPPQUESTTXT" is not loaded.
            return app.RowsetDefs["GRPAPPQUESTTXT"];
        }
        /// <summary>Creates an empty rowset of type RCRowsetFieldLanguage (sollazo.RCRowsetFieldLanguage)</summary>
        public static RCRowsetFieldLanguage Create(DalteRia.Application app) {
            // Create returns null if the factory produces a type other than RCRowsetFieldLanguage.
            return app.RowsetDefs["GRPAPPQUESTTXT"].Rowsets.Create() as RCRowsetFieldLanguage;
        }
        /// <summary>Creates an empty rowset of type RCRowsetFieldLanguage with a custom .NET type. You must inherit from RCRowsetFieldLanguage.</summary>
        protected static RCRowsetFieldLanguage Create(DalteRia.Application app, System.Type type) {
            // Creates an instance of a given subclass by remapping the definition's type for one
            // Create call.
            DalteRia.RowsetDef rowsetDef = app.RowsetDefs["GRPAPPQUESTTXT"];
            System.Type oldType;
            DalteRia.TypedInstanceFactory factory = app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory;
            // The previous mapping is saved first so it can be restored afterwards.
            oldType = factory.GetTypeAssociateWithRowsetDef(rowsetDef);
            // The change applies to every rowset of this definition created until the finally
            // block runs.
            factory.AddRowsetDef(rowsetDef, type);
            try {
                return rowsetDef.Rowsets.Create() as RCRowsetFieldLanguage;
            } finally {
                // Runs even if Create throws, so later Create calls get the previous type again.
                factory.AddRowsetDef(rowsetDef, oldType);
            }
        }
        /// <summary>Gets the FieldInt Field object for the LANGUE field in both buffers for the current record of this instance of RCRowsetFieldLanguage.</summary>
        public DalteRia.FieldInt fldLANGUE {
            get {
                // Each accessor looks the field up by name on each call. A name or type mismatch
                // returns null.
                return this.Fields["LANGUE"] as DalteRia.FieldInt;
            }
        }
        /// <summary>Gets the FieldString Field object for the QUDESC field in both buffers for the current record of this instance of RCRowsetFieldLanguage.</summary>
        public DalteRia.FieldString fldQUDESC {
            get {
                return this.Fields["QUDESC"] as DalteRia.FieldString;
            }
        }
        /// <summary>Gets the FieldInt Field object for the ANSMAXDISPCHR field in both buffers for the current record of this instance of RCRowsetFieldLanguage.</summary>
        public DalteRia.FieldInt fldANSMAXDISPCHR {
            get {
                return this.Fields["ANSMAXDISPCHR"] as DalteRia.FieldInt;
            }
        }
        /// <summary>Gets the FieldInt Field object for the QUATTR field in both buffers for the current record of this instance of RCRowsetFieldLanguage.</summary>
        public DalteRia.FieldInt fldQUATTR {
            get {
                return this.Fields["QUATTR"] as DalteRia.FieldInt;
            }
        }
        /// <summary>Gets the FieldInt Field object for the ANSATTR field in both buffers for the current record of this instance of RCRowsetFieldLanguage.</summary>
        public DalteRia.FieldInt fldANSATTR {
            get {
                return this.Fields["ANSATTR"] as DalteRia.FieldInt;
            }
        }
        /// <summary>Gets the FieldInt Field object for the QUPOSX field in both buffers for the current record of this instance of RCRowsetFieldLanguage.</summary>
        public DalteRia.FieldInt fldQUPOSX {
            get {
                return this.Fields["QUPOSX"] as DalteRia.FieldInt;
            }
        }
        /// <summary>Gets the FieldInt Field object for the QUPOSY field in both buffers for the current record of this instance of RCRowsetFieldLanguage.</summary>
        public DalteRia.FieldInt fldQUPOSY {
            get {
                return this.Fields["QUPOSY"] as DalteRia.FieldInt;
            }
        }
        /// <summary>Gets the FieldInt Field object for the ANSPOSX field in both buffers for the current record of this instance of RCRowsetFieldLanguage.</summary>
        public DalteRia.FieldInt fldANSPOSX {
            get {
                return this.Fields["ANSPOSX"] as DalteRia.FieldInt;
            }
        }
        /// <summary>Gets the FieldInt Field object for the ANSPOSY field in both buffers for the current record of this instance of RCRowsetFieldLanguage.</summary>
        public DalteRia.FieldInt fldANSPOSY {
            get {
                return this.Fields["ANSPOSY"] as DalteRia.FieldInt;
            }
        }
        /// <summary>Gets the FieldString Field object for the ANSDEFAULT field in both buffers for the current record of this instance of RCRowsetFieldLanguage.</summary>
        public DalteRia.FieldString fldANSDEFAULT {
            get {
                return this.Fields["ANSDEFAULT"] as DalteRia.FieldString;
            }
        }
        /// <summary>Gets the FieldString Field object for the QUHELP field in both buffers for the current record of this instance of RCRowsetFieldLanguage.</summary>
        public DalteRia.FieldString fldQUHELP {
            get {
                return this.Fields["QUHELP"] as DalteRia.FieldString;
            }
        }
        /// <summary>Gets the FieldString Field object for the QUDESCFLD field in both buffers for the current record of this instance of RCRowsetFieldLanguage.</summary>
        public DalteRia.FieldString fldQUDESCFLD {
            get {
                return this.Fields["QUDESCFLD"] as DalteRia.FieldString;
            }
        }
        /// <summary>Gets the FieldString Field object for the ANSDEFAULTFLD field in both buffers for the current record of this instance of RCRowsetFieldLanguage.</summary>
        public DalteRia.FieldString fldANSDEFAULTFLD {
            get {
                return this.Fields["ANSDEFAULTFLD"] as DalteRia.FieldString;
            }
        }
        /// <summary>Gets the FieldString Field object for the QUHELPFLD field in both buffers for the current record of this instance of RCRowsetFieldLanguage.</summary>
        public DalteRia.FieldString fldQUHELPFLD {
            get {
                return this.Fields["QUHELPFLD"] as DalteRia.FieldString;
            }
        }
    }
}
namespace sollazo {
    /// <summary>DO NOT inherit this class</summary>
    [DalteRia.TypedInstanceClass("GRPAPPQUESTTXT", 200)]
    public class RCRowsetFieldLanguage : sollazo.Internal.BaseRCRowsetFieldLanguage {
        /// <summary>
        /// Has priority 200 for "GRPAPPQUESTTXT", above the base class's 100.
        /// </summary>
        public RCRowsetFieldLanguage(System.IntPtr pobj) : 
                base(pobj) {
        }
    }
}
