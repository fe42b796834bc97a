using System;
using DalteRia;
using DevComponents.DotNetBar;

namespace misavia.Internal
{
    /// <summary>
    /// Rowset MODGRPTXT wrapper.
    /// </summary>
    [TypedInstanceClass("MODGRPTXT", 100)]
    public abstract class BaseRCFormTxt : TypedRowsetBase
    {
       #region Predefined Code

        /// <summary>
        /// The class constructor.
        /// </summary>
        public BaseRCFormTxt(IntPtr pobj) : base(pobj, new string[] {"LANGUE", "GRPHELP"}) {}
        /// <summary>
        /// Creates rowset MODGRPTXT.
        /// </summary>
        public static RCFormTxt Create(Application app)
        {
            // Returns null when the factory maps MODGRPTXT to a class that is not an RCFormTxt.
            return app.RowsetDefs["MODGRPTXT"].Rowsets.Create(RowsetType.Default) as RCFormTxt;
        }
        /// <summary>
        /// [Protected method] Creates rowset MODGRPTXT with specific rowset class type.
        /// </summary>
        /// <param name="app">Current application object.</param>
        /// <param name="type">Rowset class type.</param>
        protected static RCFormTxt Create( Application app, Type type)
        {
            Rowset pRowset;
            RowsetDef pRowsetDef = app.RowsetDefs["MODGRPTXT"];
            // Change the rowset class type temporarily
            TypedInstanceFactory pFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
            // Saved so the factory can be returned to its earlier mapping.
            Type oldType = pFactory.GetTypeAssociateWithRowsetDef(pRowsetDef);
            // Affects all MODGRPTXT creations through this factory until the finally block runs.
            pFactory.AddRowsetDef(pRowsetDef, type);
            try
            {
                pRowset = pRowsetDef.Rowsets.Create(RowsetType.Default);
            }
            finally
            {
                // Runs whether creation succeeds or throws.
                pFactory.AddRowsetDef(pRowsetDef, oldType);
            }
            // Null if the given type does not derive from RCFormTxt.
            return pRowset as RCFormTxt;
        }
        public FieldInt fldLANGUE
        {
            get{ return this.Fields["LANGUE"] as FieldInt;}
        }

        public FieldString fldGRPHELP
        {
            get{ return this.Fields["GRPHELP"] as FieldString;}
        }
       #endregion Predefined Code
    }
}
namespace misavia
{    
    /// <summary>
    /// RCFormTxt custom class.
    /// </summary>
    [TypedInstanceClass("MODGRPTXT", 200)]
    public class RCFormTxt : misavia.Internal.BaseRCFormTxt
    {
        /// <summary>
        /// The class constructor.
        /// </summary>
        public RCFormTxt(IntPtr pobj) : base(pobj) { }
    }
}
