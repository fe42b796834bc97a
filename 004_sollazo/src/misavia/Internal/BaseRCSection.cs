/*
 * Typed wrapper over the SYSTSECTION rowset definition, built like the other Base classes: eight
 * field names go to the base constructor, fld properties look each field up by name and cast it,
 * and Create makes new instance rowsets.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
  [TypedInstanceClass("SYSTSECTION", 100)]
  public abstract class BaseRCSection : TypedRowsetBase
  {
    public BaseRCSection(IntPtr pobj) : base(pobj, new string[] {"APPSYSTNAME", "SECTFULLPATH", "SECTNAME", "SECTFULLNAME", "FATHERSECT", "SECTDESC", "SECTCREATION", "LASTMODIFDATE"}) { }
    
    public static RCSection Create(Application app)
    {
      return app.RowsetDefs["SYSTSECTION"].Rowsets.Create(RowsetType.Instance) as RCSection;
    }
    
    protected static RCSection Create(Application app, Type type)
    {
      RowsetDef defBase = app.RowsetDefs["SYSTSECTION"];
      Rowset rst;
      Type typeOld = null;
      // If the object factory for Rowset is not a TypedInstanceFactory, oFactory is null and the
      // following call throws NullReferenceException before any registration changes.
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
      // Yields null when the given type does not derive from RCSection, even though a rowset was
      // created.
      return rst as RCSection;
    }
    public FieldString fldAPPSYSTNAME { get {return Fields["APPSYSTNAME"] as FieldString;} }
    public FieldString fldSECTFULLPATH { get {return Fields["SECTFULLPATH"] as FieldString;} }
    public FieldString fldSECTNAME { get {return Fields["SECTNAME"] as FieldString;} }
    public FieldString fldSECTFULLNAME { get {return Fields["SECTFULLNAME"] as FieldString;} }
    public FieldString fldFATHERSECT { get {return Fields["FATHERSECT"] as FieldString;} }
    public FieldString fldSECTDESC { get {return Fields["SECTDESC"] as FieldString;} }
    /// <summary>
    /// SECTCREATION and LASTMODIFDATE are the date fields here; all the others are strings.
    /// </summary>
    public FieldDateTime fldSECTCREATION { get {return Fields["SECTCREATION"] as FieldDateTime;} }
    public FieldDateTime fldLASTMODIFDATE { get {return Fields["LASTMODIFDATE"] as FieldDateTime;} }
    
  }
}
