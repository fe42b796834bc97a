/*
 * Checks, before code is generated, whether the class and property names that generated
 * typed-instance and POCO adaptor code would use collide with each other or with members of chosen
 * base types. IsNameClash resets all state, normalizes the InfoTI lists against the application,
 * then runs CheckRowsetTreeTI and CheckRowsetTreePoco for each listed rowset tree, then
 * CheckRowsetTI and CheckRowsetPoco for each listed rowset, according to the two InfoTI generation
 * flags. Names are built from InfoTI prefixes plus each definition's AlternateName with '$'
 * removed. Class names are registered in one of three dictionaries, where the first registration
 * wins and later duplicates are reported. Property names are tested against a ClassNameClash
 * wrapper of a base type. Every conflict becomes an ErrorInfo in ErrorList.
 */
using System;
using System.Collections.Generic;
using DalteRia;
using DalteRia.Toolkit.CodeGen;
using DalteRia.Wizard.Generator.Info;

namespace DalteRia.Wizard.UI.Steps
  {
  public class TypedInstanceNameClash
    {
    public TypedInstanceNameClash(DalteRia.Wizard.Generator.Info.Language eLanguage
                                 ,DalteRia.Wizard.Generator.Info.InfoTI tiInfo
                                 ,Type                              typeRowsetTreeBase
                                 ,Type                              typeRowsetBase
                                 ,Type                              typePoco
                                  )
      {
      // Only VBasic maps to "vb"; every other Language value is treated as "c#". The same string
      // goes to all three ClassNameClash wrappers.
      string strVsLanguage = (eLanguage == DalteRia.Wizard.Generator.Info.Language.VBasic) ? "vb" : "c#";

      m_nameClashRowsetTree = new ClassNameClash(typeRowsetTreeBase, strVsLanguage);
      m_nameClashRowset     = new ClassNameClash(typeRowsetBase,     strVsLanguage);
      m_nameClashPoco       = new ClassNameClash(typePoco,           strVsLanguage);
        
      // Typed-instance class names are always compared ordinally and case-sensitively, even for
      // VB. The remoting and internal dictionaries below ignore case when the language is VBasic,
      // so for VB "Customer" and "CUSTOMER" count as the same name there. A capacity of 50 is only
      // an initial size.
      m_dicNSTypedInstances = new Dictionary<string, ClassNameClash.ClashObjectType>(50, StringComparer.Ordinal);
      m_dicNSRemoting       = new Dictionary<string, ClassNameClash.ClashObjectType>(50, (eLanguage == Language.VBasic) ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal);
      m_dicNSInternal       = new Dictionary<string, ClassNameClash.ClashObjectType>(50, (eLanguage == Language.VBasic) ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal);

      m_tiInfo = tiInfo;
      ErrorList = new List<ErrorInfo>();
      }
    /// <summary>
    /// Uses TypedRowsetTreeBase, TypedRowsetBase and object as base types. With object as the POCO
    /// base, POCO property names are tested against the members of System.Object, and error paths
    /// start with "Object.".
    /// </summary>
    public TypedInstanceNameClash(DalteRia.Wizard.Generator.Info.Language eLanguage
                                 ,DalteRia.Wizard.Generator.Info.InfoTI tiInfo
                                  ) : this(eLanguage, tiInfo, typeof(DalteRia.TypedRowsetTreeBase), typeof(DalteRia.TypedRowsetBase), typeof(object))
      {
      }

    /// <summary>
    /// The same list instance is cleared and refilled by each IsNameClash call, so a caller holding
    /// it sees only the latest run's errors.
    /// </summary>
    public List<ErrorInfo> ErrorList { get; private set; }

    /// <summary>
    /// SourceName is either the generated class name itself (class checks) or a "Rowset.Field" or
    /// "Tree.Rowset" path built from the definitions' Name, not AlternateName (property checks).
    /// ClashObjectName is the base type name, ".", and the generated name. ClashObjectType is the
    /// kind stored by the earlier registration, or the kind IsNameUsed reported.
    /// </summary>
    public class ErrorInfo
      {
      public ErrorInfo(string                   strSourceName,
                       SourceType               eSourceType,
                       string                   strClashObjectName,
                       ClassNameClash.ClashObjectType   eClashObjectType)
        {
        SourceName      = strSourceName;
        SourceType      = eSourceType;
        ClashObjectName = strClashObjectName;
        ClashObjectType = eClashObjectType;
        }
      public string SourceName { get; private set; }
      public SourceType SourceType { get; private set; }
      public string ClashObjectName { get; private set; }
      public ClassNameClash.ClashObjectType ClashObjectType { get; private set; }
      }
    /// <summary>
    /// Every name helper below starts from one of these four '$'-stripping methods, e.g. an
    /// AlternateName of "Cust$Id" becomes "CustId".
    /// </summary>
    private string GetFieldName(FieldDef fldDef)
      {
      return fldDef.AlternateName.Replace("$", "");
      }
    private string GetRowsetName(RowsetDef rowsetDef)
      {
      return rowsetDef.AlternateName.Replace("$", "");
      }
    private string GetNodeRowsetName(RowsetTreeDefNode node)
      {
      return node.AlternateName.Replace("$", "");
      }
    private string GetRowsetTreeName(RowsetTreeDef rowsetTreeDef)
      {
      return rowsetTreeDef.AlternateName.Replace("$", "");
      }
    /// <summary>
    /// The prefix comes straight from InfoTI, e.g. a FieldPropertyPrefix of "p" with field
    /// "Cust$Id" yields "pCustId".
    /// </summary>
    private string GetFieldPropName(FieldDef fldDef)
      {
      return m_tiInfo.FieldPropertyPrefix + GetFieldName(fldDef);
      }
    private string GetFieldDefPropName(FieldDef fldDef)
      {
      return m_tiInfo.FieldDefPropertyPrefix + GetFieldName(fldDef);
      }
    private string GetFieldStatePropName(FieldDef fldDef)
      {
      return m_tiInfo.POCOFieldStatePropertyPrefix + GetFieldName(fldDef);
      }
    private string GetRowsetClassName(RowsetDef rowsetDef)
      {
      return m_tiInfo.RowsetClassPrefix + GetRowsetName(rowsetDef);
      }
    /// <summary>
    /// Two prefixes are stacked here: POCOPrefix in front of the full typed rowset class name, so
    /// it changes whenever RowsetClassPrefix changes.
    /// </summary>
    private string GetPOCORowsetClassName(RowsetDef rowsetDef)
      {
      return m_tiInfo.POCOPrefix + GetRowsetClassName(rowsetDef);
      }
    private string GetRowsetPropName(RowsetDef rowsetDef)
      {
      return m_tiInfo.RowsetPropertyPrefix + GetRowsetName(rowsetDef);
      }
    private string GetRowsetDefPropName(RowsetDef rowsetDef)
      {
      return m_tiInfo.RowsetDefPropertyPrefix + GetRowsetName(rowsetDef);
      }
    private string GetRowsetTreeDefPropName(RowsetTreeDefNode node)
      {
      return m_tiInfo.RowsetTreeDefPropertyPrefix + GetNodeRowsetName(node);
      }
    private string GetRowsetPropName(RowsetTreeDefNode node)
      {
      return m_tiInfo.RowsetPropertyPrefix + GetNodeRowsetName(node);
      }
    /// <summary>
    /// Qualifies the node class by the bare tree name without any class prefix. For tree "Orders",
    /// NodeClassPrefix "N" and node "Lines", this gives "Orders.NLines".
    /// </summary>
    private string GetRowsetTreeDefNodeName(RowsetTreeDefNode node)
      {
      string strRT   = GetRowsetTreeName(node.RowsetTreeDef);
      string strNode = m_tiInfo.NodeClassPrefix + GetNodeRowsetName(node);

      return strRT + "." + strNode;
      }
    /// <summary>
    /// Unlike GetRowsetTreeDefNodeName, the qualifier here is the prefixed tree-def class name, so
    /// the two results differ even for the same node.
    /// </summary>
    private string GetRowsetTreeDefNodePropertyName(RowsetTreeDefNode node)
      {
      string strRT      = GetRowsetTreeDefClassName(node.RowsetTreeDef);
      string strPropNode = m_tiInfo.NodePropertyPrefix + GetNodeRowsetName(node);

      return strRT + "." + strPropNode;
      }
    private string GetRowsetTreeClassName(RowsetTreeDef rowsetTreeDef)
      {
      return m_tiInfo.RowsetTreeClassPrefix + GetRowsetTreeName(rowsetTreeDef);
      }
    private string GetRowsetTreeDefClassName(RowsetTreeDef rowsetTreeDef)
      {
      return m_tiInfo.RowsetTreeDefClassPrefix + GetRowsetTreeName(rowsetTreeDef);
      }
    private string GetRowsetTreeDefPropertyName(RowsetTreeDef rowsetTreeDef)
      {
      return m_tiInfo.RowsetTreeDefPropertyPrefix + GetRowsetTreeName(rowsetTreeDef);
      }
    private string GetRowsetDefPropertyName(RowsetDef rowset)
      {
      return m_tiInfo.RowsetDefPropertyPrefix + GetRowsetName(rowset);
      }
    private string GetRowsetDefClassName(RowsetDef rowset)
      {
      return m_tiInfo.RowsetDefClassPrefix + GetRowsetName(rowset);
      }
    private string GetRowsetLinesClassName(RowsetDef rowset)
      {
      return m_tiInfo.RowsetLinesClassPrefix + GetRowsetName(rowset);
      }
    private string GetRowsetLineClassName(RowsetDef rowset)
      {
      return m_tiInfo.RowsetLineClassPrefix + GetRowsetName(rowset);
      }
    private string GetPOCORowsetTreeClassName(RowsetTreeDef rowsetTreeDef)
      {
      return m_tiInfo.POCOPrefix + GetRowsetTreeClassName(rowsetTreeDef);
      }
    /// <summary>
    /// The POCO rowset class name is checked in m_dicNSRemoting, which it shares with POCO
    /// rowset-tree class names. The field and field-state property names are tested only against
    /// the POCO base type's members, not against the dictionary or against each other.
    /// </summary>
    private void CheckRowsetPoco(RowsetDef rowsetDef)
      {
      string strNS = GetPOCORowsetClassName(rowsetDef);
      // E.g. "Object." with the default POCO base type; this becomes the start of every
      // ClashObjectName reported here.
      string strRootName = m_nameClashPoco.Type.Name + ".";
      ClassNameClash.ClashObjectType eConflicExists;

      if (m_dicNSRemoting.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSRemoting[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.PocoRowsetClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        // The first rowset to produce this name owns it; a later rowset or tree with the same POCO
        // class name is the one reported.
        m_dicNSRemoting.Add(strNS, ClassNameClash.ClashObjectType.Class);
        }
      foreach (FieldDef fldDef in rowsetDef.FieldDefs)
        {
        strNS = GetFieldPropName(fldDef);
        if (m_nameClashPoco.IsNameUsed(strNS, out eConflicExists))
          {
          ErrorList.Add(new ErrorInfo(rowsetDef.Name + "." + fldDef.Name, SourceType.PocoFieldProperty, strRootName + strNS, eConflicExists));
          }

        strNS = GetFieldStatePropName(fldDef);
        if (m_nameClashPoco.IsNameUsed(strNS, out eConflicExists))
          {
          ErrorList.Add(new ErrorInfo(rowsetDef.Name + "." + fldDef.Name, SourceType.PocoFieldStateProperty, strRootName + strNS, eConflicExists));
          }
        }
      }
    /// <summary>
    /// Walks the node subtree depth-first. It tests each node's rowset property name against the
    /// POCO base type's members, and reports the clash under "TreeName.RowsetName".
    /// </summary>
    private void CheckRowsetTreePoco(RowsetTreeDefNode node)
      {
      string strNS;
      string strRootName = m_nameClashPoco.Type.Name + ".";
      ClassNameClash.ClashObjectType eConflicExists;

      strNS = GetRowsetPropName(node);
      if (m_nameClashPoco.IsNameUsed(strNS, out eConflicExists))
        {
        ErrorList.Add(new ErrorInfo(node.RowsetTreeDef.Name + "." + node.RowsetDef.Name, SourceType.PocoRowsetProperty, strRootName + strNS, eConflicExists));
        }
      foreach (RowsetTreeDefNode child in node.Nodes)
        {
        CheckRowsetTreePoco(child);
        }
      }
    /// <summary>
    /// An empty tree is skipped before its class name is registered, so it can neither clash nor
    /// block a later name.
    /// </summary>
    private void CheckRowsetTreePoco(RowsetTreeDef rowsetTreeDef)
      {
      string strNS;
      ClassNameClash.ClashObjectType eConflicExists;

      if (rowsetTreeDef.Nodes.Count == 0)
        {
        return;
        }
      strNS = GetPOCORowsetTreeClassName(rowsetTreeDef);
      if (m_dicNSRemoting.ContainsKey(strNS))
        {
        string strRootName = m_nameClashPoco.Type.Name + ".";

        eConflicExists = m_dicNSRemoting[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.PocoRowsetTreeClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        // Tagged RowsetTreeDef, so a POCO rowset class with the same name, checked later by
        // IsNameClash, is reported with that kind.
        m_dicNSRemoting.Add(strNS, ClassNameClash.ClashObjectType.RowsetTreeDef);
        }
      // Only the first top-level node is passed on; deeper nodes are reached through each node's
      // own Nodes collection.
      CheckRowsetTreePoco(rowsetTreeDef.Nodes[0]);
      }
    /// <summary>
    /// Registers the rowset-def class name and the rowset-def property name in the typed-instance
    /// dictionary, both tagged Class. A duplicate property name is reported as TIRowsetDefProperty.
    /// </summary>
    private void CheckRowsetDefTI(RowsetDef rowsetDef)
      {
      string strRootName;
      string strNS;
      ClassNameClash.ClashObjectType eConflicExists;

      strRootName = m_nameClashRowset.Type.Name + ".";
      strNS = GetRowsetDefClassName(rowsetDef);
      if (m_dicNSTypedInstances.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSTypedInstances[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSTypedInstances.Add(strNS, ClassNameClash.ClashObjectType.Class);
        }
      strRootName = m_nameClashRowset.Type.Name + ".";
      strNS       = GetRowsetDefPropertyName(rowsetDef);
      if (m_dicNSTypedInstances.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSTypedInstances[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetDefProperty, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSTypedInstances.Add(strNS, ClassNameClash.ClashObjectType.Class);
        }
      }
    /// <summary>
    /// Registers the InfoTI tree and rowset base class names in the typed-instance dictionary,
    /// tagged RowsetTreeDef and Class. A duplicate of either is reported as TIRowsetClass, under
    /// the rowset base type's name.
    /// </summary>
    private void CheckRowsetTreeBaseTI()
      {
      string strRootName;
      string strNS;
      ClassNameClash.ClashObjectType eConflicExists;

      strRootName = m_nameClashRowset.Type.Name + ".";
      strNS = m_tiInfo.RowsetTreeBaseClass;
      if (m_dicNSTypedInstances.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSTypedInstances[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSTypedInstances.Add(strNS, ClassNameClash.ClashObjectType.RowsetTreeDef);
        }
      strNS = m_tiInfo.RowsetBaseClass;
      if (m_dicNSTypedInstances.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSTypedInstances[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSTypedInstances.Add(strNS, ClassNameClash.ClashObjectType.Class);
        }
      }
    /// <summary>
    /// Registers the InfoTI lines and line base class names, tagged TypedDataObjectEnumerable and
    /// TypedDataObject respectively.
    /// </summary>
    private void CheckRowsetLinesBaseTI()
      {
      string strRootName;
      string strNS;
      ClassNameClash.ClashObjectType eConflicExists;

      strRootName = m_nameClashRowset.Type.Name + ".";
      strNS = m_tiInfo.RowsetLinesBaseClass;
      if (m_dicNSTypedInstances.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSTypedInstances[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSTypedInstances.Add(strNS, ClassNameClash.ClashObjectType.TypedDataObjectEnumerable);
        }
      strNS = m_tiInfo.RowsetLineBaseClass;
      if (m_dicNSTypedInstances.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSTypedInstances[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSTypedInstances.Add(strNS, ClassNameClash.ClashObjectType.TypedDataObject);
        }
      }
    /// <summary>
    /// Per-rowset lines and line class names, registered with the same kinds as their base classes
    /// in CheckRowsetLinesBaseTI.
    /// </summary>
    private void CheckRowsetLinesTI(RowsetDef rowsetDef)
      {
      string strRootName;
      string strNS;
      ClassNameClash.ClashObjectType eConflicExists;

      strRootName = m_nameClashRowset.Type.Name + ".";
      strNS = GetRowsetLinesClassName(rowsetDef);
      if (m_dicNSTypedInstances.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSTypedInstances[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSTypedInstances.Add(strNS, ClassNameClash.ClashObjectType.TypedDataObjectEnumerable);
        }
      strNS = GetRowsetLineClassName(rowsetDef);
      if (m_dicNSTypedInstances.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSTypedInstances[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSTypedInstances.Add(strNS, ClassNameClash.ClashObjectType.TypedDataObject);
        }
      }
    /// <summary>
    /// Registers the typed rowset class in the typed-instance dictionary and its "Base" twin in the
    /// internal dictionary. It then tests each field's property name and field-def property name
    /// against the rowset base type's members.
    /// </summary>
    private void CheckRowsetTI(RowsetDef rowsetDef)
      {
      string strRootName;
      string strNS;
      ClassNameClash.ClashObjectType eConflicExists;

      strRootName = m_nameClashRowset.Type.Name + ".";
      strNS = GetRowsetClassName(rowsetDef);
      if (m_dicNSTypedInstances.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSTypedInstances[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSTypedInstances.Add(strNS, ClassNameClash.ClashObjectType.Class);
        }

      // E.g. class "RCustomer" gives "BaseRCustomer". These names live in m_dicNSInternal, so they
      // collide only with other "Base" names from rowsets and trees, not with public class names.
      strNS = "Base" + strNS;
      if (m_dicNSInternal.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSInternal[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSInternal.Add(strNS, ClassNameClash.ClashObjectType.Class);
        }

      foreach (FieldDef fldDef in rowsetDef.FieldDefs)
        {
        strNS = GetFieldPropName(fldDef);
        if (m_nameClashRowset.IsNameUsed(strNS, out eConflicExists))
          {
          ErrorList.Add(new ErrorInfo(rowsetDef.Name + "." + fldDef.Name, SourceType.TIFieldProperty, strRootName + strNS, eConflicExists));
          }
        }
      // A second pass over the same fields; both kinds of property clash are reported as
      // TIFieldProperty, so SourceName alone does not tell them apart.
      foreach (FieldDef fldDef in rowsetDef.FieldDefs)
        {
        strNS = GetFieldDefPropName(fldDef);
        if (m_nameClashRowset.IsNameUsed(strNS, out eConflicExists))
          {
          ErrorList.Add(new ErrorInfo(rowsetDef.Name + "." + fldDef.Name, SourceType.TIFieldProperty, strRootName + strNS, eConflicExists));
          }
        }
      }
    /// <summary>
    /// Registers each node's qualified class name and qualified property name, both tagged
    /// RowsetTreeDefNode, then recurses into the children depth-first.
    /// </summary>
    private void CheckRowsetTreeDefNodeTI(RowsetTreeDefNode node)
      {
      string strNS;
      string strRootName = m_nameClashRowset.Type.Name + ".";
      ClassNameClash.ClashObjectType eConflicExists;

      strNS = GetRowsetTreeDefNodeName(node);
      if (m_dicNSTypedInstances.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSTypedInstances[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSTypedInstances.Add(strNS, ClassNameClash.ClashObjectType.RowsetTreeDefNode);
        }
      strNS = GetRowsetTreeDefNodePropertyName(node);
      if (m_dicNSTypedInstances.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSTypedInstances[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSTypedInstances.Add(strNS, ClassNameClash.ClashObjectType.RowsetTreeDefNode);
        }
      foreach (RowsetTreeDefNode child in node.Nodes)
        {
        CheckRowsetTreeDefNodeTI(child);
        }
      }
    /// <summary>
    /// Tests each node's rowset property name against the rowset base type (m_nameClashRowset), not
    /// the tree base type, and recurses through all children.
    /// </summary>
    private void CheckRowsetTreeTI(RowsetTreeDefNode node)
      {
      string strNS;
      string strRootName = m_nameClashRowset.Type.Name + ".";
      ClassNameClash.ClashObjectType eConflicExists;

      strNS = GetRowsetPropName(node);
      if (m_nameClashRowset.IsNameUsed(strNS, out eConflicExists))
        {
        ErrorList.Add(new ErrorInfo(node.RowsetTreeDef.Name + "." + node.RowsetDef.Name, SourceType.TIRowsetProperty, strRootName + strNS, eConflicExists));
        }
      foreach (RowsetTreeDefNode child in node.Nodes)
        {
        CheckRowsetTreeTI(child);
        }
      }
    /// <summary>
    /// Registers the tree-def class and property names, both tagged RowsetTreeDefClass, then hands
    /// the first top-level node to CheckRowsetTreeDefNodeTI. Empty trees are skipped before
    /// anything is registered.
    /// </summary>
    private void CheckRowsetTreeDefTI(RowsetTreeDef rowsetTreeDef)
      {
      string strRootName;
      string strNS;

      if (rowsetTreeDef.Nodes.Count == 0)
        {
        return;
        }
      strRootName = m_nameClashRowsetTree.Type.Name + ".";
      strNS = GetRowsetTreeDefClassName(rowsetTreeDef);
      ClassNameClash.ClashObjectType eConflicExists;

      if (m_dicNSTypedInstances.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSTypedInstances[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetTreeClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSTypedInstances.Add(strNS, ClassNameClash.ClashObjectType.RowsetTreeDefClass);
        }
      strNS = GetRowsetTreeDefPropertyName(rowsetTreeDef);
      if (m_dicNSTypedInstances.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSTypedInstances[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetTreeDefProperty, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSTypedInstances.Add(strNS, ClassNameClash.ClashObjectType.RowsetTreeDefClass);
        }
      CheckRowsetTreeDefNodeTI(rowsetTreeDef.Nodes[0]);
      }
    /// <summary>
    /// Registers the typed tree class name and its "Base" twin in the same way CheckRowsetTI does
    /// for rowsets. Because IsNameClash runs tree checks before rowset checks, a rowset class that
    /// matches a tree class is the one reported, with kind RowsetTreeDef.
    /// </summary>
    private void CheckRowsetTreeTI(RowsetTreeDef rowsetTreeDef)
      {
      string strRootName;
      string strNS;

      if (rowsetTreeDef.Nodes.Count == 0)
        {
        return;
        }
      // Tree class errors use the tree base type's name as the root of ClashObjectName, while the
      // node property errors from the recursive call below use the rowset base type's name.
      strRootName = m_nameClashRowsetTree.Type.Name + ".";
      strNS = GetRowsetTreeClassName(rowsetTreeDef);
      ClassNameClash.ClashObjectType eConflicExists;

      if (m_dicNSTypedInstances.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSTypedInstances[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetTreeClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSTypedInstances.Add(strNS, ClassNameClash.ClashObjectType.RowsetTreeDef);
        }
      strNS = "Base" + strNS;
      if (m_dicNSInternal.ContainsKey(strNS))
        {
        eConflicExists = m_dicNSInternal[strNS];
        ErrorList.Add(new ErrorInfo(strNS, SourceType.TIRowsetTreeClass, strRootName + strNS, eConflicExists));
        }
      else
        {
        m_dicNSInternal.Add(strNS, ClassNameClash.ClashObjectType.RowsetTreeDef);
        }
      CheckRowsetTreeTI(rowsetTreeDef.Nodes[0]);
      }
    /// <summary>
    /// Says which generated item the clashing name belongs to. The Poco values come from the POCO
    /// checks and the TI values from the typed-instance checks.
    /// </summary>
    public enum SourceType
      {
      PocoFieldProperty          ,
      PocoFieldStateProperty     ,
      PocoRowsetProperty         ,
      PocoRowsetClass            ,
      PocoRowsetTreeClass        ,
      TIFieldProperty            ,
      TIRowsetProperty           ,
      TIRowsetClass              ,
      TIRowsetTreeClass          ,
      TIRowsetDefProperty        ,
      TIRowsetTreeDefProperty    ,
      }
    /// <summary>
    /// Returns true when at least one clash was recorded. Each call starts from empty dictionaries
    /// and an empty ErrorList, so results never carry over between calls. E.g. if the POCO tree
    /// class and a POCO rowset class both come out as "PXOrders", the tree registers first and one
    /// error is added under PocoRowsetClass with kind RowsetTreeDef.
    /// </summary>
    public bool IsNameClash(Application app)
      {
      List<string>   ltRowsetTreeDefNames = m_tiInfo.RowsetTreeDefList;
      List<string>   ltRowsetDefNames     = m_tiInfo.RowsetDefList;
      RowsetTreeDef  rowsetTreeDef;
      RowsetDef      rowsetDef;

      ErrorList.Clear();
      // Normalization against the application runs before any name is looked up in
      // app.RowsetTreeDefs or app.RowsetDefs.
      m_tiInfo.NormalizeList(app);
      m_dicNSTypedInstances.Clear();
      m_dicNSInternal.Clear();
      m_dicNSRemoting.Clear();

      // Both checks are gated by flags that are read per item. With both flags off, nothing is
      // checked and the result is false.
      foreach (string strRowsetTreeDefName in ltRowsetTreeDefNames)
        {
        rowsetTreeDef = app.RowsetTreeDefs[strRowsetTreeDefName];
        if (m_tiInfo.GenerateTypedInstances)
          {
          CheckRowsetTreeTI(rowsetTreeDef);
          }
        if (m_tiInfo.GeneratePOCOAdaptors)
          {
          CheckRowsetTreePoco(rowsetTreeDef);
          }
        }
      foreach (string strRowsetDefName in ltRowsetDefNames)
        {
        rowsetDef = app.RowsetDefs[strRowsetDefName];
        if (m_tiInfo.GenerateTypedInstances)
          { 
          CheckRowsetTI(rowsetDef);
          }
        if (m_tiInfo.GeneratePOCOAdaptors)
          {
          CheckRowsetPoco(rowsetDef);
          }
        }
      return (ErrorList.Count != 0);
      }

    /// <summary>
    /// Supplies the name prefixes, the lists of selected definitions and the generation flags.
    /// </summary>
    private InfoTI                                     m_tiInfo               ;
    /// <summary>
    /// Wrappers around the three base types. IsNameUsed on them decides property-name clashes, and
    /// their Type.Name forms the root of each ClashObjectName.
    /// </summary>
    private ClassNameClash                             m_nameClashRowsetTree  ;
    private ClassNameClash                             m_nameClashRowset      ;
    private ClassNameClash                             m_nameClashPoco        ;
    /// <summary>
    /// Public typed-instance class and property names, case-sensitive. Each value is the kind of
    /// the first item that produced the key.
    /// </summary>
    private Dictionary<string, ClassNameClash.ClashObjectType> m_dicNSTypedInstances  ;
    /// <summary>
    /// "Base"-prefixed internal class names from CheckRowsetTI and CheckRowsetTreeTI, kept apart
    /// from the public names.
    /// </summary>
    private Dictionary<string, ClassNameClash.ClashObjectType> m_dicNSInternal        ;
    /// <summary>
    /// POCO rowset and rowset-tree class names, shared by CheckRowsetPoco and CheckRowsetTreePoco.
    /// </summary>
    private Dictionary<string, ClassNameClash.ClashObjectType> m_dicNSRemoting        ;
    }
  
  }
