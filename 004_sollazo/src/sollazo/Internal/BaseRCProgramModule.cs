/*
 * Wraps a row set of the "SYSTMODULELST" definition: an integer SEQNO and three string columns
 * whose names begin with INC. Row sets are created from the definition found in the Application by
 * that key.
 */
using System;
using DalteRia;

namespace sollazo.Internal
{
       [TypedInstanceClass("SYSTMODULELST", 100)]
    public abstract class BaseRCProgramModule : TypedRowsetBase
    {
        public BaseRCProgramModule(IntPtr pobj)
            : base(pobj, new string[] { "SEQNO", "INCSYSTNAME", "INCSECTFULLPATH", "INCMODNAME" })
        {
        }

        public static RowsetDef GetDefinition(Application app)
        {
            return app.RowsetDefs["SYSTMODULELST"];
        }

        public static RCProgramModule Create(Application app)
        {
            return app.RowsetDefs["SYSTMODULELST"].Rowsets.Create() as RCProgramModule;
        }

        /// <summary>
        /// Builds the row set with the given type by temporarily remapping "SYSTMODULELST" in the
        /// shared factory. The finally block restores the earlier type whether or not creation
        /// succeeds.
        /// </summary>
        protected static RCProgramModule Create(Application app, Type type)
        {
            Rowset newRowset;
            RowsetDef rsDef = app.RowsetDefs["SYSTMODULELST"];
            TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
            Type oldrowType = factory.GetTypeAssociateWithRowsetDef(rsDef);

            factory.AddRowsetDef(rsDef, type);
            try
            {
                newRowset = rsDef.Rowsets.Create();
            }
            finally
            {
                factory.AddRowsetDef(rsDef, oldrowType);
            }
            return newRowset as RCProgramModule;
        }
        public FieldInt fldSEQNO
        {
            get { return this.Fields["SEQNO"] as FieldInt; }
        }
        public FieldString fldINCSYSTNAME
        {
            get { return this.Fields["INCSYSTNAME"] as FieldString; }
        }
        public FieldString fldINCSECTFULLPATH
        {
            get { return this.Fields["INCSECTFULLPATH"] as FieldString; }
        }
        public FieldString fldINCMODNAME
        {
            get { return this.Fields["INCMODNAME"] as FieldString; }
        }
    }
}
