/*
 * Typed wrapper over the SYSTTABLEINDCOL rowset definition with three fields, int COLPOS, string
 * COLNAME and int ORDERTYPE, plus the shared Create pair.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
  [TypedInstanceClass("SYSTTABLEINDCOL", 100)]
  public abstract class BaseRCTableIndexColumn : TypedRowsetBase
  {
    public BaseRCTableIndexColumn(IntPtr pobj) : base(pobj, new string[] {"COLPOS", "COLNAME", "ORDERTYPE"}) { }
    
    public static RCTableIndexColumn Create(Application app)
    {
      return app.RowsetDefs["SYSTTABLEINDCOL"].Rowsets.Create(RowsetType.Instance) as RCTableIndexColumn;
    }
    
    protected static RCTableIndexColumn Create(Application app, Type type)
    {
      RowsetDef defBase = app.RowsetDefs["SYSTTABLEINDCOL"];
      Rowset rst;
      Type typeOld = null;
      TypedInstanceFactory oFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
      typeOld = oFactory.GetTypeAssociateWithRowsetDef(defBase);
      // From here until the finally block the given type replaces typeOld for this definition; the
      // restore runs even if Create throws.
      oFactory.AddRowsetDef(defBase, type);
      try
      {
        rst = defBase.Rowsets.Create(RowsetType.Instance);
      }
      finally
      {
        oFactory.AddRowsetDef(defBase, typeOld);
      }
      return rst as RCTableIndexColumn;
    }
    public FieldInt fldCOLPOS { get {return Fields["COLPOS"] as FieldInt;} }
    public FieldString fldCOLNAME { get {return Fields["COLNAME"] as FieldString;} }
    /// <summary>
    /// ORDERTYPE is exposed as a raw int; its values are not interpreted here.
    /// </summary>
    public FieldInt fldORDERTYPE { get {return Fields["ORDERTYPE"] as FieldInt;} }
    
  }
}
