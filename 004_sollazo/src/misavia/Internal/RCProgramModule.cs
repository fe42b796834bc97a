using System;
using DalteRia;
using DevComponents.DotNetBar;

namespace misavia.Internal
{
    /// <summary>
    /// Rowset SYSTMODULELST wrapper.
    /// </summary>
    [TypedInstanceClass("SYSTMODULELST", 100)]
    public abstract class BaseRCProgramModule : TypedRowsetBase
    {
       #region Predefined Code

        /// <summary>
        /// The class constructor.
        /// </summary>
        public BaseRCProgramModule(IntPtr pobj) : base(pobj, new string[] {"SEQNO", "INCSYSTNAME", "INCSECTFULLPATH", "INCMODNAME"}) {}
        /// <summary>
        /// Creates rowset SYSTMODULELST.
        /// </summary>
        public static RCProgramModule Create(Application app)
        {
            // Returns null when the factory maps SYSTMODULELST to a class that is not an
            // RCProgramModule.
            return app.RowsetDefs["SYSTMODULELST"].Rowsets.Create(RowsetType.Default) as RCProgramModule;
        }
        /// <summary>
        /// [Protected method] Creates rowset SYSTMODULELST with specific rowset class type.
        /// </summary>
        /// <param name="app">Current application object.</param>
        /// <param name="type">Rowset class type.</param>
        protected static RCProgramModule Create( Application app, Type type)
        {
            Rowset pRowset;
            RowsetDef pRowsetDef = app.RowsetDefs["SYSTMODULELST"];
            // Change the rowset class type temporarily
            TypedInstanceFactory pFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
            // Save the mapping in force so the temporary type applies to this one creation only.
            Type oldType = pFactory.GetTypeAssociateWithRowsetDef(pRowsetDef);
            // Until restored, every SYSTMODULELST rowset built through this factory uses the given
            // type.
            pFactory.AddRowsetDef(pRowsetDef, type);
            try
            {
                pRowset = pRowsetDef.Rowsets.Create(RowsetType.Default);
            }
            finally
            {
                // Restored in finally so an exception from creation cannot leave the swapped type
                // in place.
                pFactory.AddRowsetDef(pRowsetDef, oldType);
            }
            // A type not derived from RCProgramModule gives a null result here.
            return pRowset as RCProgramModule;
        }
        /// <summary>
        /// Integer sequence number; the string fields after it name the included module by system,
        /// section path and module name.
        /// </summary>
        public FieldInt fldSEQNO
        {
            get{ return this.Fields["SEQNO"] as FieldInt;}
        }

        public FieldString fldINCSYSTNAME
        {
            get{ return this.Fields["INCSYSTNAME"] as FieldString;}
        }

        public FieldString fldINCSECTFULLPATH
        {
            get{ return this.Fields["INCSECTFULLPATH"] as FieldString;}
        }

        public FieldString fldINCMODNAME
        {
            get{ return this.Fields["INCMODNAME"] as FieldString;}
        }
       #endregion Predefined Code
    }
}
namespace misavia
{    
    /// <summary>
    /// RCProgramModule custom class.
    /// </summary>
    [TypedInstanceClass("SYSTMODULELST", 200)]
    public class RCProgramModule : misavia.Internal.BaseRCProgramModule
    {
        /// <summary>
        /// The class constructor.
        /// </summary>
        public RCProgramModule(IntPtr pobj) : base(pobj) { }
    }
}
