/*
 * Gives typed access to rows of the APPSTRSCRIPT rowset definition: the constructor passes the
 * base class its eight field names, each fld property fetches one of them by name, and the Create
 * methods build new instance rowsets of it.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
  [TypedInstanceClass("APPSTRSCRIPT", 100)]
  public abstract class BaseRCScriptRoutine : TypedRowsetBase
  {
    public BaseRCScriptRoutine(IntPtr pobj) : base(pobj, new string[] {"APPSYSTNAME", "SECTFULLPATH", "MODNAME", "STRNAME", "STRNAMECASE", "LANGUE", "STRTYPE", "STRDESC"}) { }
    
    public static RCScriptRoutine Create(Application app)
    {
      // The as cast returns null rather than throwing when the created rowset is something other
      // than an RCScriptRoutine.
      return app.RowsetDefs["APPSTRSCRIPT"].Rowsets.Create(RowsetType.Instance) as RCScriptRoutine;
    }
    
    protected static RCScriptRoutine Create(Application app, Type type)
    {
      RowsetDef defBase = app.RowsetDefs["APPSTRSCRIPT"];
      Rowset rst;
      Type typeOld = null;
      TypedInstanceFactory oFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
      typeOld = oFactory.GetTypeAssociateWithRowsetDef(defBase);
      // Registers the requested type only for the next creation; finally puts the earlier type
      // back even when Create throws, so later creations are unaffected.
      oFactory.AddRowsetDef(defBase, type);
      try
      {
        rst = defBase.Rowsets.Create(RowsetType.Instance);
      }
      finally
      {
        oFactory.AddRowsetDef(defBase, typeOld);
      }
      return rst as RCScriptRoutine;
    }
    public FieldString fldAPPSYSTNAME { get {return Fields["APPSYSTNAME"] as FieldString;} }
    public FieldString fldSECTFULLPATH { get {return Fields["SECTFULLPATH"] as FieldString;} }
    public FieldString fldMODNAME { get {return Fields["MODNAME"] as FieldString;} }
    public FieldString fldSTRNAME { get {return Fields["STRNAME"] as FieldString;} }
    public FieldString fldSTRNAMECASE { get {return Fields["STRNAMECASE"] as FieldString;} }
    public FieldInt fldLANGUE { get {return Fields["LANGUE"] as FieldInt;} }
    public FieldInt fldSTRTYPE { get {return Fields["STRTYPE"] as FieldInt;} }
    public FieldString fldSTRDESC { get {return Fields["STRDESC"] as FieldString;} }
    
  }
}
