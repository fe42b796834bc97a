/*
 * Typed wrapper over the SYSTTABLECOL rowset definition, exposing a column's position, several
 * name forms, type description, null flag, type code, maximum size and decimal count, with the
 * same Create pair as the other Base classes.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
  [TypedInstanceClass("SYSTTABLECOL", 100)]
  public abstract class BaseRCTableColumn : TypedRowsetBase
  {
    /// <summary>
    /// None of these ten fields names the system or the table; only the column's own attributes are
    /// exposed.
    /// </summary>
    public BaseRCTableColumn(IntPtr pobj) : base(pobj, new string[] {"COLPOS", "COLNAME_LOGICAL", "COLPHYSNAME", "COLNAME", "COLFULLNAME", "COLTYPEDESC", "COLNULL", "COLTYPE", "COLMAXSIZE", "COLNUMDEC"}) { }
    
    public static RCTableColumn Create(Application app)
    {
      return app.RowsetDefs["SYSTTABLECOL"].Rowsets.Create(RowsetType.Instance) as RCTableColumn;
    }
    
    protected static RCTableColumn Create(Application app, Type type)
    {
      RowsetDef defBase = app.RowsetDefs["SYSTTABLECOL"];
      Rowset rst;
      Type typeOld = null;
      TypedInstanceFactory oFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
      typeOld = oFactory.GetTypeAssociateWithRowsetDef(defBase);
      oFactory.AddRowsetDef(defBase, type);
      try
      {
        // Runs with the caller's type registered; whatever happens here, the finally block
        // reinstates typeOld.
        rst = defBase.Rowsets.Create(RowsetType.Instance);
      }
      finally
      {
        oFactory.AddRowsetDef(defBase, typeOld);
      }
      return rst as RCTableColumn;
    }
    public FieldInt fldCOLPOS { get {return Fields["COLPOS"] as FieldInt;} }
    /// <summary>
    /// COLNAME_LOGICAL, COLPHYSNAME and COLNAME are three distinct string fields.
    /// </summary>
    public FieldString fldCOLNAME_LOGICAL { get {return Fields["COLNAME_LOGICAL"] as FieldString;} }
    public FieldString fldCOLPHYSNAME { get {return Fields["COLPHYSNAME"] as FieldString;} }
    public FieldString fldCOLNAME { get {return Fields["COLNAME"] as FieldString;} }
    public FieldString fldCOLFULLNAME { get {return Fields["COLFULLNAME"] as FieldString;} }
    public FieldString fldCOLTYPEDESC { get {return Fields["COLTYPEDESC"] as FieldString;} }
    /// <summary>
    /// COLNULL, COLTYPE, COLMAXSIZE and COLNUMDEC are raw ints; their codes are not interpreted
    /// here.
    /// </summary>
    public FieldInt fldCOLNULL { get {return Fields["COLNULL"] as FieldInt;} }
    public FieldInt fldCOLTYPE { get {return Fields["COLTYPE"] as FieldInt;} }
    public FieldInt fldCOLMAXSIZE { get {return Fields["COLMAXSIZE"] as FieldInt;} }
    public FieldInt fldCOLNUMDEC { get {return Fields["COLNUMDEC"] as FieldInt;} }
    
  }
}
