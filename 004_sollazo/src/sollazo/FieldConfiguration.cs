/*
 * Keeps per-form field display settings in an XML file and applies them to the application's field
 * definitions. Loading a form first reads the stored settings named after the form. It then drops
 * entries whose field is gone or no longer open to configuration, and walks the form's controls
 * recursively to add newly found fields in the Default state. It can then push each stored state
 * onto the field's required, selectable and visible flags, and the flags a field had before are
 * kept so they can be restored. All configurations live in one XmlDocument under a FldConfig root,
 * which FieldConfigurationList serializes into and Save writes to the file.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Xml;

using System.Xml.Serialization;
using System.Collections;

using DalteRia;
using DalteRia.Toolkit.FldControlUtil;
using DalteRia.Framework.Window;

using System.Windows.Forms;

namespace sollazo
{
    /// <summary>
    /// One instance serves many forms: each LoadConfFromForm call switches the active configuration
    /// and resets the captured original states.
    /// </summary>
    public class FieldConfiguration
    {
        /// <summary>
        /// Name of the document element; each configuration is a direct child of it, and
        /// GetXmlRootNodeConf builds its XPath from this name.
        /// </summary>
        public const string FIELD_CONFIGURATION_ROOT = "FldConfig";

        /// <summary>
        /// States are stored as their integer values, so Default is 1, Mandatory 2, Disabled 3 and
        /// Hidden 4; renumbering changes the meaning of existing files.
        /// </summary>
        [XmlType("FieldConfigStateE")]
        public enum FieldStateE : int
        {
            Default = 1,
            Mandatory,
            Disabled,
            Hidden
        }

        private DalteRia.Application m_app;
        /// <summary>
        /// Maps rowset name to a table of field name to boxed integer state for the active
        /// configuration; GetConfiguration replaces this instance, so a reference taken earlier
        /// from RowsetFields may go stale.
        /// </summary>
        private FieldConfigurationList m_arrRowsetField;
        /// <summary>
        /// Rowset definitions used only as keys; fields of these rowsets stay in the list and the
        /// file but are left out of RowsetFieldsCount and ApplyFieldModification.
        /// </summary>
        private System.Collections.Hashtable m_hashRowsetDefsToIgnore;

        /// <summary>
        /// Holds every configuration of the file in memory; SetConfiguration edits it and only Save
        /// writes it to disk.
        /// </summary>
        private XmlDocument m_xmlDocFieldConf;
        private string m_strFilename;
        /// <summary>
        /// Form name from the last LoadConfFromForm; ApplyFieldModification writes the list back
        /// under this name when saving, and skips that while the name is null or empty.
        /// </summary>
        private string m_strActiveConfigurationName;

        /// <summary>
        /// Flags each configured field had before any state was applied, filled by
        /// CleanupFromCurrentRep and GetRepFieldFromControl and read by RestoreDefinitionState.
        /// </summary>
        private Dictionary<DalteRia.FieldDef, FieldSavedState> m_dicFldStateOriginal;

        /// <summary>
        /// Raised once per field processed by ApplyFieldModification, whether or not its flags
        /// actually changed.
        /// </summary>
        public event EventHandler<FieldConfChangeEventArgs> FieldConfChangeEventHandler;

        public FieldConfiguration(DalteRia.Application app, string strFilename)
        {
            m_app = app;
            m_strFilename = strFilename;
            m_strActiveConfigurationName = string.Empty;

            m_dicFldStateOriginal = new Dictionary<FieldDef, FieldSavedState>(50);

            m_xmlDocFieldConf = new XmlDocument();
            // With no resolver, the loaded file cannot pull in external entities or DTDs.
            m_xmlDocFieldConf.XmlResolver = null;
            m_arrRowsetField = new FieldConfigurationList();

            m_hashRowsetDefsToIgnore = new Hashtable();

            // A missing or malformed file leaves an empty document, so the FldConfig root is
            // created here; SetConfiguration relies on that root existing.
            if (!Load())
                CreateXmlRootFieldConf();
        }

        public DalteRia.Application Application
        {
            get { return m_app; }
        }

        public FieldConfigurationList RowsetFields
        {
            get { return m_arrRowsetField; }
        }

        /// <summary>
        /// Counts rowsets, not fields: a rowset name the application no longer defines, or whose
        /// definition is ignored, is not counted.
        /// </summary>
        public int RowsetFieldsCount
        {
            get
            {
                int iRet = 0;
                DalteRia.RowsetDef rowsetdef;

                foreach (string s in RowsetFields.Keys)
                {
                    rowsetdef = m_app.RowsetDefs[s];
                    if ((rowsetdef != null) && !m_hashRowsetDefsToIgnore.Contains(rowsetdef))
                        iRet++;
                }

                return iRet;
            }
        }

        #region Public
        /// <summary>
        /// Scans the form's top-level controls; the form's Name selects which stored configuration
        /// is used.
        /// </summary>
        public void LoadConfFromForm(Form form, DalteRia.Framework.Window.RowsetTreeDefNodeHandler rstNodeHandler, bool bApplyConf)
        {
            LoadConfFromForm(form, form.Controls, rstNodeHandler, bApplyConf);
        }

        /// <summary>
        /// Scans only the given control's children, while the configuration is still named after
        /// the form.
        /// </summary>
        public void LoadConfFromForm(Form form, Control control, DalteRia.Framework.Window.RowsetTreeDefNodeHandler rstNodeHandler, bool bApplyConf)
        {
            LoadConfFromForm(form, control.Controls, rstNodeHandler, bApplyConf);            
        }

        /// <summary>
        /// Applies and then saves, writing the active configuration into the document and the
        /// document to the file.
        /// </summary>
        public void ApplyFieldModification(DalteRia.Framework.Window.RowsetTreeDefNodeHandler rstNodeHandler)
        {
            ApplyFieldModification(true, rstNodeHandler);
        }
        #endregion

        /// <summary>
        /// Returns the root handler when it has no rowset or already handles the field's rowset;
        /// otherwise searches its tree by rowset name, and callers check the result for null.
        /// </summary>
        private DalteRia.Framework.Window.RowsetTreeDefNodeHandler FindNodeHandlerFromField(DalteRia.FieldDef fldDef, DalteRia.Framework.Window.RowsetTreeDefNodeHandler rootNodeHandler)
        {
            DalteRia.Framework.Window.RowsetTreeDefNodeHandler foundNodeHandler;
            string rowsetName = fldDef.RowsetDef.Name;

            if ((rootNodeHandler.Rowset != null) && (rootNodeHandler.Rowset.RowsetDef.Name != rowsetName))
                foundNodeHandler = rootNodeHandler.FindRowsetTreeDefNodeHandler(rowsetName);
            else
                foundNodeHandler = rootNodeHandler;

            return foundNodeHandler;
        }

        /// <summary>
        /// Get all configuration fields
        /// </summary>        
        public Dictionary<DalteRia.FieldDef, FieldStateE> GetConfigurationFields()
        {
            // Builds a snapshot keyed by FieldDef from the name-based list, resolving each rowset
            // and field name through the application.
            Dictionary<DalteRia.FieldDef, FieldStateE> dicRet = new Dictionary<FieldDef, FieldStateE>(50);
            DalteRia.FieldDef fldDef;

            Hashtable arrFldConfigToApply;
            string strRowsetName;

            foreach (string rowsetName in RowsetFields.Keys)
            {
                strRowsetName = rowsetName;
                arrFldConfigToApply = (Hashtable)RowsetFields[strRowsetName];
                foreach (string s in arrFldConfigToApply.Keys)
                {
                    fldDef = m_app.FieldDef(rowsetName, s);
                    // Names that no longer resolve, or resolve to a detached definition, are
                    // skipped silently; the stored integer is cast straight to FieldStateE.
                    if ((fldDef != null) && !fldDef.IsDetached)
                        dicRet.Add(fldDef, (FieldStateE)arrFldConfigToApply[s]);
                }
            }

            return dicRet;
        }

        /// <summary>
        /// Apply field configuration to rep
        /// </summary>
        public void ApplyFieldModification(bool bSaveConf, DalteRia.Framework.Window.RowsetTreeDefNodeHandler rstRootNodeHandler)
        {
            DalteRia.Framework.Window.RowsetTreeDefNodeHandler nodeHandler = null;

            // Works from the snapshot, so only fields still in the list are touched, and fields of
            // ignored rowsets or marked IGNORE_FLD_CFG are skipped below.
            Dictionary<DalteRia.FieldDef, FieldStateE> dicFld = GetConfigurationFields();
            FieldStateE fldState;
            string strFldName;

            foreach (DalteRia.FieldDef fldDef in dicFld.Keys)
            {
                if (!m_hashRowsetDefsToIgnore.Contains(fldDef.RowsetDef) && IsFldConfigurable(fldDef))
                {
                    strFldName = fldDef.Name;

                    nodeHandler = FindNodeHandlerFromField(fldDef, rstRootNodeHandler);

                    fldState = dicFld[fldDef];
                    bool bSelectable, bRequired, bVisible;
                    // Maps each state to the three flags; for example a stored 3 is Disabled,
                    // giving visible but neither required nor selectable, and any number outside 1
                    // to 4 stops the whole pass with an exception naming rowset and field.
                    switch (fldState)
                    {
                        case FieldStateE.Mandatory:
                            bRequired = true;
                            bSelectable = true;
                            bVisible = true;
                            break;
                        case FieldStateE.Disabled:
                            bRequired = false;
                            bSelectable = false;
                            bVisible = true;
                            break;
                        case FieldStateE.Hidden:
                            bRequired = false;
                            bSelectable = false;
                            bVisible = false;
                            break;
                        case FieldStateE.Default:
                            bRequired = false;
                            bSelectable = true;
                            bVisible = true;
                            break;
                        default:
                            throw new Exception(string.Format("Invalid display state for FieldDef Configuration : {0}.{1}", fldDef.RowsetDef.Name, strFldName));
                    }

                    // Each flag is written only when it differs from the current value.
                    if (fldDef.IsRequired != bRequired)
                        fldDef.IsRequired = bRequired;
                    // The node handler protects the field again below while the node allows no
                    // updates (with or without lines), so the field takes its own selectability.
                    if (fldDef.IsSelectable != bSelectable)
                        fldDef.IsSelectable = bSelectable;
                    if (fldDef.IsVisible != bVisible)
                        fldDef.IsVisible = bVisible;

                    // Listeners see the field after its flags are set but before the node handler
                    // is told about it.
                    if (FieldConfChangeEventHandler != null)
                        FieldConfChangeEventHandler(this, new FieldConfChangeEventArgs(fldDef));

                    if (nodeHandler != null)
                        nodeHandler.SetOriginalFieldProtection(fldDef.Name);
                }
            }

            // With bSaveConf false, as when LoadConfFromForm applies a loaded configuration,
            // nothing is written to the document or the file.
            if (bSaveConf)
            {
                // Without an active name, the document is saved as it stands.
                if (m_strActiveConfigurationName != null && m_strActiveConfigurationName != string.Empty)
                    SetConfiguration(m_strActiveConfigurationName);
                Save();
            }
        }

        public void RestoreDefinitionState(DalteRia.Framework.Window.RowsetTreeDefNodeHandler rstRootNodeHandler)
        {
            DalteRia.Framework.Window.RowsetTreeDefNodeHandler nodeHandler;
            FieldSavedState fss;
            // Reverts only fields recorded during the last LoadConfFromForm, resetting each flag
            // only where it differs, then lets the node handler refresh that field; ignored
            // rowsets are not skipped here.
            foreach (DalteRia.FieldDef fldDef in m_dicFldStateOriginal.Keys)
            {
                fss = m_dicFldStateOriginal[fldDef];
                if (fldDef.IsVisible != fss.IsVisible) fldDef.IsVisible = fss.IsVisible;
                if (fldDef.IsSelectable != fss.IsSelectable) fldDef.IsSelectable = fss.IsSelectable;
                if (fldDef.IsRequired != fss.IsRequired) fldDef.IsRequired = fss.IsRequired;

                nodeHandler = FindNodeHandlerFromField(fldDef, rstRootNodeHandler);
                if (nodeHandler != null)
                    nodeHandler.SetOriginalFieldProtection(fldDef.Name);
            }
        }

        /// <summary>
        /// Save file
        /// </summary>        
        public bool Save()
        {
            bool bRet;
            // FileMode.Create replaces any existing file before writing; errors opening the file
            // are outside the try and reach the caller, while a failing document save returns
            // false.
            using (FileStream fileStream = new FileStream(m_strFilename, FileMode.Create))
            {
                try
                {
                    m_xmlDocFieldConf.Save(fileStream);
                    bRet = true;
                }
                catch
                {
                    bRet = false;
                }
            }

            return bRet;
        }

        public bool Load()
        {
            // Returns false when the file does not exist or is not well-formed XML; other I/O
            // errors propagate.
            bool bRet = false;
            if (File.Exists(m_strFilename))
            {
                using (FileStream fileStream = new FileStream(m_strFilename, FileMode.Open))
                {
                    try
                    {
                        m_xmlDocFieldConf.Load(fileStream);
                        bRet = true;
                    }
                    catch (System.Xml.XmlException)
                    {
                        // no field config

                    }
                }
            }

            return bRet;
        }

        private void CleanupFromCurrentRep(DalteRia.Framework.Window.RowsetTreeDefNodeHandler rstRootNodeHandler)
        {
            DalteRia.Framework.Window.RowsetTreeDefNodeHandler nodeHandler = null;
            DalteRia.FieldDef fldDef;
            // Iterates clones of the outer table and of each rowset's table because Remove edits
            // m_arrRowsetField during the loop; emptying a rowset also drops its key.
            Hashtable arrClone = (Hashtable)m_arrRowsetField.Clone();
            Hashtable arrFldsToDelete;
            bool bAllowSelect;

            string rowsetName;
            foreach (string s in arrClone.Keys)
            {
                rowsetName = s;
                arrFldsToDelete = (Hashtable)((Hashtable)m_arrRowsetField[rowsetName]).Clone();
                foreach (string fieldName in arrFldsToDelete.Keys)
                {
                    fldDef = m_app.FieldDef(rowsetName, fieldName);

                    if (fldDef != null)
                    {
                        nodeHandler = FindNodeHandlerFromField(fldDef, rstRootNodeHandler);
                        // When a handler is found its original protection decides selectability,
                        // otherwise the definition's own IsSelectable does; GetRepFieldFromControl
                        // uses the same rule.
                        bAllowSelect = (nodeHandler != null) ? (bool)nodeHandler.GetOriginalFieldProtection(fieldName) : fldDef.IsSelectable;

                        // A stored field stays only while it is currently optional, selectable and
                        // visible; those flags are recorded as the state to restore.
                        if (!fldDef.IsRequired && bAllowSelect != false && fldDef.IsVisible)
                            m_dicFldStateOriginal.Add(fldDef, new FieldSavedState(bAllowSelect, fldDef.IsRequired, fldDef.IsVisible));
                        else
                            m_arrRowsetField.Remove(rowsetName, fieldName);
                    }
                    else
                        // field not found
                        m_arrRowsetField.Remove(rowsetName, fieldName);
                }
            }
        }

        protected virtual bool GetConfiguration(string strConfigurationName)
        {
            XmlSerializer xmlSerzr;
            XmlNode xmlListRootNode;
            XmlNodeReader xmlReader;


            bool bRet = false;            

            // Clears the list first, so on failure the active list is left empty rather than
            // holding the previous form's entries.
            m_arrRowsetField.Clear();
            // Looks for FldConfig/<name>/FieldConfigurationList, the element SetConfiguration
            // stores.
            xmlListRootNode = GetXmlRootNodeConf(strConfigurationName, true);
                        
            if (xmlListRootNode != null)
            {
                try
                {
                    xmlReader = new XmlNodeReader(xmlListRootNode);
                    xmlSerzr = new XmlSerializer(typeof(FieldConfigurationList));
                    // The serializer calls FieldConfigurationList.ReadXml; errors it reports as
                    // InvalidOperationException make this return false.
                    m_arrRowsetField = (FieldConfigurationList)xmlSerzr.Deserialize(xmlReader);
                    bRet = true;
                }
                catch(InvalidOperationException)
                {                        
                }
            }
            return bRet;
        }

        protected virtual void SetConfiguration(string strConfigurationName)
        {
            // An empty list writes nothing, so no element is created for a form with no
            // configurable fields and an older stored list is left as it was.
            if (m_arrRowsetField.Count > 0)
            {
                XmlSerializer xmlSerzr;                
                XmlNode xmlConfRootNode;
                
                StringWriter stWriter;
                XmlDocument xmlDoc;


                xmlConfRootNode = GetXmlRootNodeConf(strConfigurationName, false);

                // The configuration element is created on first save, named directly by the
                // configuration name.
                if (xmlConfRootNode == null)
                    xmlConfRootNode = m_xmlDocFieldConf[FIELD_CONFIGURATION_ROOT].AppendChild(m_xmlDocFieldConf.CreateElement(strConfigurationName));
                
                xmlSerzr = new XmlSerializer(typeof(FieldConfigurationList));

                using(stWriter = new StringWriter())
                {
                    // Serializing to text and reparsing yields the FieldConfigurationList element
                    // with its rowset children, which then replaces whatever the configuration
                    // element held before.
                    xmlSerzr.Serialize(stWriter, m_arrRowsetField);
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(stWriter.ToString());

                    xmlConfRootNode.InnerXml = xmlDoc.DocumentElement.OuterXml;
                }
            }
        }

        #region Private
        private void LoadConfFromForm(Form form, Control.ControlCollection controls, DalteRia.Framework.Window.RowsetTreeDefNodeHandler rstRootNodeHandler, bool bApplyConf)
        {
            // Originals belong to the form being loaded, so the previous form's records are
            // dropped first.
            m_dicFldStateOriginal.Clear();

            string strConfigurationName = form.Name;
            
            m_strActiveConfigurationName = strConfigurationName;

            // if configuration is found
            if (GetConfiguration(strConfigurationName))
            {
                // Order matters: cleanup removes stale entries and records originals, then the
                // control scan adds fields new on the form in Default state without touching
                // stored states, and only then is the list applied.
                CleanupFromCurrentRep(rstRootNodeHandler);
                GetRepFieldFromControl(controls, rstRootNodeHandler);
                
                if (bApplyConf)
                    ApplyFieldModification(false, rstRootNodeHandler);
            }
            // else, save configuration
            else
            {
                // No stored list for this form: collect its fields, all in Default state, and put
                // them into the document; the file is written only by a later Save.
                GetRepFieldFromControl(controls, rstRootNodeHandler);
                SetConfiguration(strConfigurationName);
            }
        }

        private void CreateXmlRootFieldConf()
        {
            m_xmlDocFieldConf.AppendChild(m_xmlDocFieldConf.CreateElement(FIELD_CONFIGURATION_ROOT));
        }

        private void GetRepFieldFromControl(Control.ControlCollection controls, DalteRia.Framework.Window.RowsetTreeDefNodeHandler rstRootNodeHandler)
        {
            DalteRia.Framework.Window.RowsetTreeDefNodeHandler nodeHandler = null;
            DalteRia.FieldDef fldDef;

            string strFieldName, strRowsetName;
            bool bAllowSelect;

            foreach (Control ctrl in controls)
            {                                
                // WinForms reports Visible as false when any parent is hidden, so tab pages and
                // controls whose parent is hidden are accepted too, letting unshown pages and
                // forms be scanned. Children of a rejected control are not visited.
                if (ctrl.Visible || 
                        (ctrl is TabPage) || 
                        ((ctrl.Parent != null) && !ctrl.Parent.Visible))
                {
                    // Labels and link labels that implement IFldControl are skipped, so only
                    // editing controls name a field.
                    if ((ctrl is IFldControl) && !(ctrl is System.Windows.Forms.Label) && !(ctrl is System.Windows.Forms.LinkLabel))
                    {
                        strFieldName = ((IFldControl)ctrl).FieldFullName.FieldName;
                        strRowsetName = ((IFldControl)ctrl).FieldFullName.RowsetName;
                    }
                    else if (ctrl is DalteRia.DalteRiaField)
                    {
                        strFieldName = ((DalteRia.DalteRiaField)ctrl).FieldName;
                        strRowsetName = ((DalteRia.DalteRiaField)ctrl).RowsetName;
                    }
                    else
                    {
                        strFieldName = string.Empty;
                        strRowsetName = string.Empty;
                    }

                    // A rowset name starting with $ is never configured.
                    if (strFieldName != string.Empty && strRowsetName != string.Empty && !strRowsetName.StartsWith("$"))
                    {
                        fldDef = m_app.FieldDef(strRowsetName, strFieldName);

                        if (fldDef != null && fldDef.IsVisible)
                        {
                            nodeHandler = FindNodeHandlerFromField(fldDef, rstRootNodeHandler);
                            bAllowSelect = (nodeHandler != null) ? (bool)nodeHandler.GetOriginalFieldProtection(strFieldName) : fldDef.IsSelectable;

                            // Only visible, selectable, optional fields not marked IGNORE_FLD_CFG
                            // are listed; Add keeps an existing state, and the first original
                            // recorded for a field wins.
                            if (bAllowSelect && !fldDef.IsRequired && IsFldConfigurable(fldDef))
                            {
                                m_arrRowsetField.Add(fldDef);
                                if (!m_dicFldStateOriginal.ContainsKey(fldDef))
                                    m_dicFldStateOriginal.Add(fldDef, new FieldSavedState(bAllowSelect, fldDef.IsRequired, fldDef.IsVisible));
                            }
                        }
                    }

                    // Recurses into containers such as panels and tab controls with the same root
                    // handler.
                    if (ctrl.Controls.Count > 0)
                        GetRepFieldFromControl(ctrl.Controls, rstRootNodeHandler);
                }
            }
        }       

        /// <summary>
        /// Determine if field is configurable via UI :
        /// If the field have an attribute IGNORE_FLD_CFG with a value of 1, then field is not configurable.
        /// </summary>        
        private bool IsFldConfigurable(DalteRia.FieldDef fldDef)
        {
            // True when the field has no attributes, no IGNORE_FLD_CFG attribute, or that
            // attribute holds anything other than the exact string 1.
            bool bRet = 
                (fldDef.Attributes.Count <= 0) 
                || (fldDef.Attributes["IGNORE_FLD_CFG"] == null)
                || (fldDef.Attributes["IGNORE_FLD_CFG"].Value != "1");

            return bRet;
        }

        private XmlNode GetXmlRootNodeConf(string strConfigurationName, bool bGetListNode)
        {
            // For a configuration named MainForm the paths are
            // FldConfig/MainForm/FieldConfigurationList for the list and FldConfig/MainForm for
            // its container; the name is inserted into the XPath unescaped.
            XmlNode xmlNode = bGetListNode ?
                m_xmlDocFieldConf.SelectSingleNode(string.Format("{0}/{1}/{2}", FIELD_CONFIGURATION_ROOT, strConfigurationName, m_arrRowsetField.GetType().Name)) :
                m_xmlDocFieldConf.SelectSingleNode(string.Format("{0}/{1}", FIELD_CONFIGURATION_ROOT, strConfigurationName));

            return xmlNode;
        }
        #endregion       

        public void IgnoreRowsetDefs(bool bIgnore, params DalteRia.RowsetDef[] rowsetDefs)
        {
            // Adding an ignored definition twice or removing one not present does nothing; the
            // change affects only later calls to RowsetFieldsCount and ApplyFieldModification.
            foreach (DalteRia.RowsetDef rowsetDef in rowsetDefs)
            {
                if (!m_hashRowsetDefsToIgnore.Contains(rowsetDef))
                {
                    if (bIgnore)
                        m_hashRowsetDefsToIgnore.Add(rowsetDef, null);
                }
                else
                if (!bIgnore)
                    m_hashRowsetDefsToIgnore.Remove(rowsetDef);
            }
        }

        /// <summary>
        /// Snapshot of the three flags a field had before configuration; its selectable value comes
        /// from the node handler's original protection when a handler exists.
        /// </summary>
        private class FieldSavedState
        {
            public bool IsSelectable { get; set; }

            public bool IsRequired { get; set; }

            public bool IsVisible { get; set; }

            public FieldSavedState(DalteRia.FieldDef fld) 
                : this(fld.IsSelectable, fld.IsRequired, fld.IsVisible)
            {
            }

            public FieldSavedState(bool bIsSelectable, bool bIsRequired, bool bIsVisible)
            {
                IsSelectable = bIsSelectable;
                IsRequired = bIsRequired;
                IsVisible = bIsVisible;
            }
        }
    }

    #region FieldConfigurationList
    /// <summary>
    /// Maps rowset name to a Hashtable of field name to integer state, for example
    /// this["Orders"]["Amount"] = 2 for a mandatory field; IXmlSerializable gives it the element
    /// layout stored per configuration.
    /// </summary>
    [Serializable]
    public class FieldConfigurationList : Hashtable, IXmlSerializable
    {
        public FieldConfigurationList()
        {
        }

        private bool ReaderNextNode(XmlReader reader)
        {
            // Advances one node and reports whether the reader now sits on a start element;
            // IsStartElement skips whitespace and comments first, and an end tag ends the caller's
            // loop.
            return (reader.Read() &&
                        reader.IsStartElement() &&
                        reader.ReadState != ReadState.EndOfFile &&
                        reader.ReadState != ReadState.Error);
        }        

        public void ReadXml(XmlReader reader)
        {            
            Hashtable arrRowsetFields;

            string strFieldName;
            int iFldConfigState;

            // Each child element is a rowset; empty rowset elements are passed over without adding
            // a key.
            while (ReaderNextNode(reader))
            {
                if (!reader.IsEmptyElement)
                {
                    // rowset
                    arrRowsetFields = new Hashtable();
                    // Rowset names are decoded because WriteXml encodes them; field names are used
                    // as written.
                    this.Add(XmlConvert.DecodeName(reader.Name), arrRowsetFields);

                    // ReadElementContentAsInt consumes a whole field element, leaving the reader
                    // on the next field or on the rowset's end tag, which ends the loop; a
                    // repeated field or rowset name throws from Hashtable.Add.
                    if (ReaderNextNode(reader))
                        do
                        {
                            strFieldName = reader.Name;
                            iFldConfigState = reader.ReadElementContentAsInt();

                            arrRowsetFields.Add(strFieldName, iFldConfigState);
                        }
                        while (reader.NodeType == XmlNodeType.Element);
                }
            }
        }


        /// <summary>
        /// Writes for example &lt;Orders&gt;&lt;Amount&gt;2&lt;/Amount&gt;&lt;/Orders&gt;; rowset
        /// names are made XML-safe with EncodeName, field names are written unchanged, and each
        /// value must be a boxed int.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            System.Collections.Hashtable tmpHT;
            foreach (String rowsetName in this.Keys)
            {
                tmpHT = this[rowsetName] as Hashtable;
                writer.WriteStartElement(XmlConvert.EncodeName(rowsetName));
                foreach (string field in tmpHT.Keys)
                {
                    writer.WriteStartElement(field);
                    writer.WriteValue((int)tmpHT[field]);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Empties each rowset table before the outer table, so any other holder of those inner
        /// tables sees them emptied too.
        /// </summary>
        public override void Clear()
        {
            Hashtable tmpHT;
            foreach (String rowsetName in this.Keys)
            {
                tmpHT = this[rowsetName] as Hashtable;
                tmpHT.Clear();
            }
            base.Clear();
        }

        /// <summary>
        /// New fields start as Default (1); a field already present keeps its stored state, so
        /// rescanning a form never resets it.
        /// </summary>
        public void Add(DalteRia.FieldDef fld)
        {            
            Hashtable arrFields;            
            string rowsetName = fld.RowsetDef.Name;
            string fieldName = fld.Name;

            // create rowset if needed
            if (this.Contains(rowsetName))
                arrFields = this[rowsetName] as Hashtable;
            else
            {
                arrFields = new Hashtable();
                this.Add(rowsetName, arrFields);
            }

            if (!arrFields.Contains(fieldName))
                arrFields.Add(fieldName, (int)FieldConfiguration.FieldStateE.Default);
        }

        /// <summary>
        /// An unknown rowset or field is ignored; removing a rowset's last field also removes the
        /// rowset key, keeping empty rowsets out of the serialized list.
        /// </summary>
        public void Remove(string strRowsetName, string strFieldName)
        {
            if (this.Contains(strRowsetName))
            {
                Hashtable hashRowset = this[strRowsetName] as Hashtable;
                hashRowset.Remove(strFieldName);
                if (hashRowset.Count == 0)
                    this.Remove(strRowsetName);
            }
        }
    }
    #endregion

    #region FieldConfChangeEventArgs
    /// <summary>
    /// Carries the field whose configuration was just applied to FieldConfChangeEventHandler
    /// listeners.
    /// </summary>
    public class FieldConfChangeEventArgs : EventArgs
    {
        FieldDef m_fldDef;

        public FieldConfChangeEventArgs(FieldDef fldDef)
        {
            m_fldDef = fldDef;
        }

        public DalteRia.FieldDef FieldDefChanged
        {
            get { return m_fldDef; }
        }
    }
    #endregion
}
