using System;
using DalteRia;
using DevComponents.DotNetBar;

namespace misavia.Internal
{
    /// <summary>
    /// Rowset SYSTMENUITEMTXT wrapper.
    /// </summary>
    [TypedInstanceClass("SYSTMENUITEMTXT", 100)]
    public abstract class BaseRCMenuItemLanguage : TypedRowsetBase
    {
       #region Predefined Code

        /// <summary>
        /// The class constructor.
        /// </summary>
        public BaseRCMenuItemLanguage(IntPtr pobj) : base(pobj, new string[] {"LANGUE", "MITEMTEXT"}) {}
        /// <summary>
        /// Creates rowset SYSTMENUITEMTXT.
        /// </summary>
        public static RCMenuItemLanguage Create(Application app)
        {
            // Returns null when the factory maps SYSTMENUITEMTXT to a class that is not an
            // RCMenuItemLanguage.
            return app.RowsetDefs["SYSTMENUITEMTXT"].Rowsets.Create(RowsetType.Default) as RCMenuItemLanguage;
        }
        /// <summary>
        /// [Protected method] Creates rowset SYSTMENUITEMTXT with specific rowset class type.
        /// </summary>
        /// <param name="app">Current application object.</param>
        /// <param name="type">Rowset class type.</param>
        protected static RCMenuItemLanguage Create( Application app, Type type)
        {
            Rowset pRowset;
            RowsetDef pRowsetDef = app.RowsetDefs["SYSTMENUITEMTXT"];
            // Change the rowset class type temporarily
            TypedInstanceFactory pFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
            // Keep the existing mapping so it can be restored after creation.
            Type oldType = pFactory.GetTypeAssociateWithRowsetDef(pRowsetDef);
            // The factory mapping is shared, so the swap is visible to any other SYSTMENUITEMTXT
            // creation until restored.
            pFactory.AddRowsetDef(pRowsetDef, type);
            try
            {
                pRowset = pRowsetDef.Rowsets.Create(RowsetType.Default);
            }
            finally
            {
                // Runs on failure too, so the factory always ends with its earlier mapping.
                pFactory.AddRowsetDef(pRowsetDef, oldType);
            }
            return pRowset as RCMenuItemLanguage;
        }
        /// <summary>
        /// The language code is an integer field, unlike the string-typed fields elsewhere.
        /// </summary>
        public FieldInt fldLANGUE
        {
            get{ return this.Fields["LANGUE"] as FieldInt;}
        }

        public FieldString fldMITEMTEXT
        {
            get{ return this.Fields["MITEMTEXT"] as FieldString;}
        }
       #endregion Predefined Code
    }
}
namespace misavia
{    
    /// <summary>
    /// RCMenuItemLanguage custom class.
    /// </summary>
    [TypedInstanceClass("SYSTMENUITEMTXT", 200)]
    public class RCMenuItemLanguage : misavia.Internal.BaseRCMenuItemLanguage
    {
        /// <summary>
        /// The class constructor.
        /// </summary>
        public RCMenuItemLanguage(IntPtr pobj) : base(pobj) { }
    }
}
