/*
 * Typed wrapper over the SYSTTABLEIND rowset definition with five fields: index name, its
 * INDEXNAMECASE variant, an int type code and two descriptions, plus the shared Create pair.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
  [TypedInstanceClass("SYSTTABLEIND", 100)]
  public abstract class BaseRCTableIndex : TypedRowsetBase
  {
    public BaseRCTableIndex(IntPtr pobj) : base(pobj, new string[] {"INDEXNAME", "INDEXNAMECASE", "INDEXTYPE", "INDEXDESC", "INDEXSDESC"}) { }
    
    public static RCTableIndex Create(Application app)
    {
      // No type is chosen here, so the created rowset's type is left to the factory; the result is
      // null if it is not an RCTableIndex.
      return app.RowsetDefs["SYSTTABLEIND"].Rowsets.Create(RowsetType.Instance) as RCTableIndex;
    }
    
    protected static RCTableIndex Create(Application app, Type type)
    {
      // Unlike the public Create, this overload picks the created type itself by swapping the
      // factory association around one creation and restoring it in finally.
      RowsetDef defBase = app.RowsetDefs["SYSTTABLEIND"];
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
      return rst as RCTableIndex;
    }
    public FieldString fldINDEXNAME { get {return Fields["INDEXNAME"] as FieldString;} }
    public FieldString fldINDEXNAMECASE { get {return Fields["INDEXNAMECASE"] as FieldString;} }
    public FieldInt fldINDEXTYPE { get {return Fields["INDEXTYPE"] as FieldInt;} }
    public FieldString fldINDEXDESC { get {return Fields["INDEXDESC"] as FieldString;} }
    public FieldString fldINDEXSDESC { get {return Fields["INDEXSDESC"] as FieldString;} }
    
  }
}
