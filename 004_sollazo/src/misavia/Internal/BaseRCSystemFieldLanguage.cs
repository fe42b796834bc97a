/*
 * Typed wrapper over the SYSQUESTTXT rowset definition with three string fields, QUDESC,
 * ANSDEFAULT and QUHELP, plus the shared pair of Create factory methods.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
  [TypedInstanceClass("SYSQUESTTXT", 100)]
  public abstract class BaseRCSystemFieldLanguage : TypedRowsetBase
  {
    public BaseRCSystemFieldLanguage(IntPtr pobj) : base(pobj, new string[] {"QUDESC", "ANSDEFAULT", "QUHELP"}) { }
    
    public static RCSystemFieldLanguage Create(Application app)
    {
      return app.RowsetDefs["SYSQUESTTXT"].Rowsets.Create(RowsetType.Instance) as RCSystemFieldLanguage;
    }
    
    protected static RCSystemFieldLanguage Create(Application app, Type type)
    {
      // Same sequence as the other Base classes: read the registered type, register the given one,
      // create, and restore the old one in finally.
      RowsetDef defBase = app.RowsetDefs["SYSQUESTTXT"];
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
      return rst as RCSystemFieldLanguage;
    }
    /// <summary>
    /// These names repeat the ones in the constructor's field array.
    /// </summary>
    public FieldString fldQUDESC { get {return Fields["QUDESC"] as FieldString;} }
    public FieldString fldANSDEFAULT { get {return Fields["ANSDEFAULT"] as FieldString;} }
    public FieldString fldQUHELP { get {return Fields["QUHELP"] as FieldString;} }
    
  }
}
