/*
 * Typed wrapper over the SYSTTABLEFK rowset definition, with six fields for a foreign key's name,
 * its FKNAMECASE variant, the related table, an int type code and two descriptions, plus the
 * shared Create pair.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
  [TypedInstanceClass("SYSTTABLEFK", 100)]
  public abstract class BaseRCTableForeignKey : TypedRowsetBase
  {
    public BaseRCTableForeignKey(IntPtr pobj) : base(pobj, new string[] {"FKNAME", "FKNAMECASE", "RELTABLENAME", "FKTYPE", "FKDESC", "FKSDESC"}) { }
    
    public static RCTableForeignKey Create(Application app)
    {
      return app.RowsetDefs["SYSTTABLEFK"].Rowsets.Create(RowsetType.Instance) as RCTableForeignKey;
    }
    
    protected static RCTableForeignKey Create(Application app, Type type)
    {
      // Nothing in this method checks that RowsetDefs holds a SYSTTABLEFK entry; that lookup is
      // left to the indexer.
      RowsetDef defBase = app.RowsetDefs["SYSTTABLEFK"];
      Rowset rst;
      Type typeOld = null;
      TypedInstanceFactory oFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
      typeOld = oFactory.GetTypeAssociateWithRowsetDef(defBase);
      oFactory.AddRowsetDef(defBase, type);
      try
      {
        rst = defBase.Rowsets.Create(RowsetType.Instance);
      }
      finally
      {
        oFactory.AddRowsetDef(defBase, typeOld);
      }
      // Null if the created rowset is not an RCTableForeignKey; the factory registration is
      // already restored by this point.
      return rst as RCTableForeignKey;
    }
    public FieldString fldFKNAME { get {return Fields["FKNAME"] as FieldString;} }
    public FieldString fldFKNAMECASE { get {return Fields["FKNAMECASE"] as FieldString;} }
    public FieldString fldRELTABLENAME { get {return Fields["RELTABLENAME"] as FieldString;} }
    public FieldInt fldFKTYPE { get {return Fields["FKTYPE"] as FieldInt;} }
    public FieldString fldFKDESC { get {return Fields["FKDESC"] as FieldString;} }
    public FieldString fldFKSDESC { get {return Fields["FKSDESC"] as FieldString;} }
    
  }
}
