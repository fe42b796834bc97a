/*
 * Typed wrapper over the SYSTSYST rowset definition: the constructor supplies nine field names,
 * the fld properties fetch those fields by name with the matching Field type, and the Create
 * methods make new instance rowsets, one of them under a temporarily swapped registered type.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
  [TypedInstanceClass("SYSTSYST", 100)]
  public abstract class BaseRCSystem : TypedRowsetBase
  {
    public BaseRCSystem(IntPtr pobj) : base(pobj, new string[] {"APPSYSTNAME", "APPSYSTNAMECASE", "SYSTDESC", "SYSTDIR", "SYSTLANGUE", "CREATIONDATE", "LASTMODIFDATE", "SYSTMODIF", "SYSTNOTES"}) { }
    
    public static RCSystem Create(Application app)
    {
      return app.RowsetDefs["SYSTSYST"].Rowsets.Create(RowsetType.Instance) as RCSystem;
    }
    
    protected static RCSystem Create(Application app, Type type)
    {
      RowsetDef defBase = app.RowsetDefs["SYSTSYST"];
      Rowset rst;
      Type typeOld = null;
      TypedInstanceFactory oFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
      // The current association is read before it is overwritten, so the finally block has
      // something to restore.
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
      return rst as RCSystem;
    }
    /// <summary>
    /// Each accessor returns null, not an exception, if the named field is of another Field type.
    /// </summary>
    public FieldString fldAPPSYSTNAME { get {return Fields["APPSYSTNAME"] as FieldString;} }
    public FieldString fldAPPSYSTNAMECASE { get {return Fields["APPSYSTNAMECASE"] as FieldString;} }
    public FieldString fldSYSTDESC { get {return Fields["SYSTDESC"] as FieldString;} }
    public FieldString fldSYSTDIR { get {return Fields["SYSTDIR"] as FieldString;} }
    public FieldInt fldSYSTLANGUE { get {return Fields["SYSTLANGUE"] as FieldInt;} }
    public FieldDateTime fldCREATIONDATE { get {return Fields["CREATIONDATE"] as FieldDateTime;} }
    public FieldDateTime fldLASTMODIFDATE { get {return Fields["LASTMODIFDATE"] as FieldDateTime;} }
    public FieldDateTime fldSYSTMODIF { get {return Fields["SYSTMODIF"] as FieldDateTime;} }
    public FieldString fldSYSTNOTES { get {return Fields["SYSTNOTES"] as FieldString;} }
    
  }
}
