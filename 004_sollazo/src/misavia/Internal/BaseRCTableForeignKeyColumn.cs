/*
 * Typed wrapper over the SYSTTABLEFKCOL rowset definition with just two fields, the int COLPOS and
 * the string COLNAME, plus the shared Create pair.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
  [TypedInstanceClass("SYSTTABLEFKCOL", 100)]
  public abstract class BaseRCTableForeignKeyColumn : TypedRowsetBase
  {
    public BaseRCTableForeignKeyColumn(IntPtr pobj) : base(pobj, new string[] {"COLPOS", "COLNAME"}) { }
    
    public static RCTableForeignKeyColumn Create(Application app)
    {
      return app.RowsetDefs["SYSTTABLEFKCOL"].Rowsets.Create(RowsetType.Instance) as RCTableForeignKeyColumn;
    }
    
    protected static RCTableForeignKeyColumn Create(Application app, Type type)
    {
      RowsetDef defBase = app.RowsetDefs["SYSTTABLEFKCOL"];
      Rowset rst;
      Type typeOld = null;
      TypedInstanceFactory oFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
      typeOld = oFactory.GetTypeAssociateWithRowsetDef(defBase);
      // The given type stays registered only until the finally block below restores typeOld,
      // whether or not creation succeeds.
      oFactory.AddRowsetDef(defBase, type);
      try
      {
        rst = defBase.Rowsets.Create(RowsetType.Instance);
      }
      finally
      {
        oFactory.AddRowsetDef(defBase, typeOld);
      }
      return rst as RCTableForeignKeyColumn;
    }
    /// <summary>
    /// Both accessors cast with as, so a field of another Field type reads as null.
    /// </summary>
    public FieldInt fldCOLPOS { get {return Fields["COLPOS"] as FieldInt;} }
    public FieldString fldCOLNAME { get {return Fields["COLNAME"] as FieldString;} }
    
  }
}
