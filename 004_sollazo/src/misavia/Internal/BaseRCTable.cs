/*
 * Typed wrapper over the SYSTTABLE rowset definition, the widest here with thirteen fields:
 * strings for names, descriptions, prefix, suffix, author and version, dates for creation and
 * modification, and an int for TABLETYPE. Create makes a new instance rowset, and its protected
 * overload has one created as another type.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
  [TypedInstanceClass("SYSTTABLE", 100)]
  public abstract class BaseRCTable : TypedRowsetBase
  {
    /// <summary>
    /// The field array and the fld properties below name the same thirteen fields; TABLESDESC and
    /// TABLEDESC are separate fields.
    /// </summary>
    public BaseRCTable(IntPtr pobj) : base(pobj, new string[] {"APPSYSTNAME", "SECTFULLPATH", "TABLENAME", "TABLENAMECASE", "TABLESDESC", "TABLEPREFIX", "TABLESUFFIX", "TABLEAUTHOR", "TABLEVERSION", "TABLECREATION", "TABLEMODIF", "TABLETYPE", "TABLEDESC"}) { }
    
    public static RCTable Create(Application app)
    {
      return app.RowsetDefs["SYSTTABLE"].Rowsets.Create(RowsetType.Instance) as RCTable;
    }
    
    protected static RCTable Create(Application app, Type type)
    {
      RowsetDef defBase = app.RowsetDefs["SYSTTABLE"];
      Rowset rst;
      Type typeOld = null;
      TypedInstanceFactory oFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
      // Saving the previous type first is what lets the finally block undo the registration;
      // calling AddRowsetDef before reading it would lose the original.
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
      return rst as RCTable;
    }
    public FieldString fldAPPSYSTNAME { get {return Fields["APPSYSTNAME"] as FieldString;} }
    public FieldString fldSECTFULLPATH { get {return Fields["SECTFULLPATH"] as FieldString;} }
    public FieldString fldTABLENAME { get {return Fields["TABLENAME"] as FieldString;} }
    public FieldString fldTABLENAMECASE { get {return Fields["TABLENAMECASE"] as FieldString;} }
    public FieldString fldTABLESDESC { get {return Fields["TABLESDESC"] as FieldString;} }
    public FieldString fldTABLEPREFIX { get {return Fields["TABLEPREFIX"] as FieldString;} }
    public FieldString fldTABLESUFFIX { get {return Fields["TABLESUFFIX"] as FieldString;} }
    public FieldString fldTABLEAUTHOR { get {return Fields["TABLEAUTHOR"] as FieldString;} }
    /// <summary>
    /// TABLEVERSION is exposed as a string, not an int.
    /// </summary>
    public FieldString fldTABLEVERSION { get {return Fields["TABLEVERSION"] as FieldString;} }
    public FieldDateTime fldTABLECREATION { get {return Fields["TABLECREATION"] as FieldDateTime;} }
    public FieldDateTime fldTABLEMODIF { get {return Fields["TABLEMODIF"] as FieldDateTime;} }
    public FieldInt fldTABLETYPE { get {return Fields["TABLETYPE"] as FieldInt;} }
    public FieldString fldTABLEDESC { get {return Fields["TABLEDESC"] as FieldString;} }
    
  }
}
