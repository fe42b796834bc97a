using System;
using DalteRia;
using DevComponents.DotNetBar;

namespace misavia.Internal
{
    /// <summary>
    /// Rowset SYSTAPPTXT wrapper.
    /// </summary>
    [TypedInstanceClass("SYSTAPPTXT", 100)]
    public abstract class BaseRCProgramLanguage : TypedRowsetBase
    {
       #region Predefined Code

        /// <summary>
        /// The class constructor.
        /// </summary>
        public BaseRCProgramLanguage(IntPtr pobj) : base(pobj, new string[] {"LANGUE", "APPFULLNAME", "APPDESC"}) {}
        /// <summary>
        /// Creates rowset SYSTAPPTXT.
        /// </summary>
        public static RCProgramLanguage Create(Application app)
        {
            // Returns null when the factory maps SYSTAPPTXT to a class that is not an
            // RCProgramLanguage.
            return app.RowsetDefs["SYSTAPPTXT"].Rowsets.Create(RowsetType.Default) as RCProgramLanguage;
        }
        /// <summary>
        /// [Protected method] Creates rowset SYSTAPPTXT with specific rowset class type.
        /// </summary>
        /// <param name="app">Current application object.</param>
        /// <param name="type">Rowset class type.</param>
        protected static RCProgramLanguage Create( Application app, Type type)
        {
            Rowset pRowset;
            RowsetDef pRowsetDef = app.RowsetDefs["SYSTAPPTXT"];
            // Change the rowset class type temporarily
            TypedInstanceFactory pFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
            // Keep the current mapping so the swap below is temporary.
            Type oldType = pFactory.GetTypeAssociateWithRowsetDef(pRowsetDef);
            // The factory is shared, so other SYSTAPPTXT creations see this type until it is
            // restored.
            pFactory.AddRowsetDef(pRowsetDef, type);
            try
            {
                pRowset = pRowsetDef.Rowsets.Create(RowsetType.Default);
            }
            finally
            {
                // Restored in finally so an exception from creation leaves the factory as it was.
                pFactory.AddRowsetDef(pRowsetDef, oldType);
            }
            // Null if the given type does not derive from RCProgramLanguage.
            return pRowset as RCProgramLanguage;
        }
        /// <summary>
        /// Integer language code for the full name and description that follow.
        /// </summary>
        public FieldInt fldLANGUE
        {
            get{ return this.Fields["LANGUE"] as FieldInt;}
        }

        public FieldString fldAPPFULLNAME
        {
            get{ return this.Fields["APPFULLNAME"] as FieldString;}
        }

        public FieldString fldAPPDESC
        {
            get{ return this.Fields["APPDESC"] as FieldString;}
        }
       #endregion Predefined Code
    }
}
namespace misavia
{    
    /// <summary>
    /// RCProgramLanguage custom class.
    /// </summary>
    [TypedInstanceClass("SYSTAPPTXT", 200)]
    public class RCProgramLanguage : misavia.Internal.BaseRCProgramLanguage
    {
        /// <summary>
        /// The class constructor.
        /// </summary>
        public RCProgramLanguage(IntPtr pobj) : base(pobj) { }
    }
}
