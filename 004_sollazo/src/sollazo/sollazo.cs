/*
 * Holds four pieces. A menu-item repository refuses to delete an item while SCUtil.FindComponent
 * finds entries that name it as MITEMFATHER. A filter writes its own SQL condition for MENUPROG.
 * AddOnManager reads the Elvirio configuration section, loads each add-on assembly and type by
 * reflection, and later calls their optional BeforeConnect and AfterConnect hooks; ElvirioSection,
 * AddOnCollection and AddOnElement describe that section and carry the loaded state.
 * AdvancedModeHelper shows or hides an editor's field controls and choice entries according to
 * each field's ADV_MODE_FLD attribute, queuing changes for controls whose parent is hidden until
 * that parent becomes visible.
 */
using System;
using System.Collections.Generic;

namespace sollazo
{
    /// <summary>
    /// Repository for menu item.
    /// </summary>
    [DalteRia.TypedInstanceClass("SYSTMENUITEM", 200)]
    public class RepMenuItem : Internal.BaseRepMenuItem
    {
        public RepMenuItem(IntPtr pobj)
            : base(pobj)
        {
        }
        /// <summary>
        /// Rowset SYSTMENUITEM
        /// </summary>
        new public RCMenuItem rsMenuItem
        {
            // The new modifier hides the base member so callers get the root rowset typed as
            // RCMenuItem; the as cast gives null if the root rowset is some other type.
            get { return RootRowset as RCMenuItem; }
        }
        /// <summary>
        /// Rowset SYSTMENUITEMTXT
        /// </summary>
        public RCMenuItemLanguage rsMenuItemLanguage
        {
            // Looks up the SYSTMENUITEMTXT node in the tree definition and returns the current
            // rowset at that node, or null when that rowset is not an RCMenuItemLanguage.
            get { return GetCurrentRowset(RowsetTreeDef.FindNode("SYSTMENUITEMTXT")) as RCMenuItemLanguage; }
        }
        /// <summary>
        /// Deletion is refused when SCUtil.FindComponent returns true for the same application
        /// system, section path and module, with the extra condition that MITEMFATHER equals this
        /// item's name. The error is recorded twice: in the application error list and in
        /// ErrValidationInfos. The method then returns false; otherwise it returns true.
        /// </summary>
        public override bool ValidateBeforeDelete()
        {
            bool bRetVal = true;
            string strMsg;
            string tmp;

            // The item name is placed inside a quoted SQL literal, so each single quote is
            // doubled; for example a'b becomes a''b. All three out results go into the same
            // throwaway variable and are ignored.
            if (SCUtil.FindComponent(Application, rsMenuItem.fldAPPSYSTNAME.Value, rsMenuItem.fldSECTFULLPATH.Value, rsMenuItem.fldMODNAME.Value, String.Format(" AND {0}.MITEMFATHER = '{1}'", rsMenuItem.RowsetDef.TableName,
                rsMenuItem.fldMITEMNAME.Value.Replace("'", "''")), rsMenuItem.RowsetDef.TableName, out tmp, out tmp, out tmp))
            {
                // The message text is read from the error-message atom UNABLE_TO_DELETE_MITEM, so
                // its wording lives in the application's text resources.
                strMsg = Application.GetAtomText("UNABLE_TO_DELETE_MITEM", DalteRia.AtomType.ErrorMessage);
                Application.Errors.Add(0, DalteRia.ErrorLevel.EL_VALIDATION_ERROR, strMsg, this.RowsetTreeDef.Name,
                       DalteRia.ObjType.objRowsetTree, this);
                ErrValidationInfos.SetError(strMsg);
                bRetVal = false;
            }

            return bRetVal;
        }

        public override bool ValidateBeforeSave()
        {
            // Errors from an earlier validation are cleared first, so only the result of
            // ValidateLangInfo in this run remains.
            ErrValidationInfos.Clear();
            return ValidateLangInfo();
        }
    }

    /// <summary>
    /// Filxtre
    /// </summary>
    class SBFilterChaining : DalteRia.Framework.Window.SBFilter
    {
        /// <summary>
        /// Builds the filter on the FILTERCHAINING rowset definition of the global application
        /// returned by GetApplication, and passes false to the base.
        /// </summary>
        public SBFilterChaining() : base(DalteRia.Application.GetApplication().RowsetDefs["FILTERCHAINING"], false)
        {
        }

        /// <summary>
        /// Only MENUPROG gets custom SQL. The operator and value are applied to SD_SubStr of
        /// MENUPROG starting one past the position that SD_Locate gives for ','. Rows whose first
        /// character is '~' are excluded. Example with table T, operator = and value 'X':
        /// (SD_SubStr(T.MENUPROG,(SD_Locate(T.MENUPROG, ',') + 1)) = 'X' And
        /// SD_SubStr(T.MENUPROG,1,1) &lt;&gt; '~'). Every other field uses the base builder.
        /// </summary>
        protected override string BuildFieldWhereClause(DalteRia.FieldDef fld, string strValue, string strOperator)
        {
            string retVal;

            if (fld.Name == "MENUPROG")
            {
                retVal = string.Format("(SD_SubStr({0}.MENUPROG,(SD_Locate({0}.MENUPROG, ',') + 1)) {1} {2} And SD_SubStr({0}.MENUPROG,1,1) <> '~')", fld.TableName, strOperator, strValue);;
            }
            else
            {
                retVal = base.BuildFieldWhereClause(fld, strValue, strOperator);
            }
            return retVal;
        }
    }

    /// <summary>
    /// Gestion des addons
    /// </summary>
    sealed class AddOnManager
    {
        /// <summary>
        /// Set once by LoadTypeAndMethods. It stays null when the section is absent or fails to
        /// load, and then both Call methods skip all add-ons and return true.
        /// </summary>
        private ElvirioSection m_elvirioSection;

        /// <summary>
        /// Constructor
        /// </summary>
        public AddOnManager()
        {
             // All loading and signature checks run here, so any configuration problem appears as
             // a message box when the manager is constructed.
             LoadTypeAndMethods();
        }

        /// <summary>
        /// Ajoute des add-ons, s'ils sont spécifiés dans le sollazo.exe.config
        /// </summary>
        void LoadTypeAndMethods()
        {
            // For each AddOn entry: load the assembly, create the named type, then resolve and
            // check the named hook methods. The results are stored on the element, and the Call
            // methods invoke them later. Each failure shows a message box and leaves only that
            // part unset, so the loop goes on with the next entry. Each path is loaded at most
            // once while it succeeds. A failed load is not cached, so a later entry with the same
            // path tries again.
            Dictionary<string, System.Reflection.Assembly> dicAssemblies = 
                new Dictionary<string, System.Reflection.Assembly>(16);

            System.Reflection.Assembly ass;
            Type t;
            System.Reflection.MethodInfo mi;
          
            object obj;
            string strPath;

            // On charge le section handler
            try
            {
                // A malformed Elvirio section throws here. Its message is shown and
                // m_elvirioSection stays null, which turns off every add-on.
                m_elvirioSection = (ElvirioSection)System.Configuration.ConfigurationManager.GetSection("Elvirio");
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            if (m_elvirioSection != null)
            {
                foreach (AddOnElement element in m_elvirioSection.AddOns)
                {
                    strPath = element.Path;

                    // Récupère l'assembly ou bien le créée s'il n'existe pas et le mémorise
                    if (dicAssemblies.ContainsKey(strPath))
                    {
                        ass = dicAssemblies[strPath];
                    }
                    else
                    {
                        try
                        {
                            ass = System.Reflection.Assembly.LoadFrom(strPath);
                            dicAssemblies.Add(strPath, ass);
                        }
                        catch (System.Exception ex)
                        {
                            ass = null;
                            System.Windows.Forms.MessageBox.Show("The path " + strPath + " does not refer to a valid assembly: " + ex.Message);
                        }
                    }

                    // On crée une instance de la classe et on la mémorise
                    if (ass != null)
                    {
                        // The ignoreCase argument is true, so the type name matches regardless of
                        // case, and the public parameterless constructor is used. CreateInstance
                        // returns null when no such type exists, and that case is handled just
                        // below.
                        obj = ass.CreateInstance(element.Type, true);

                        if (obj == null)
                        {
                            System.Windows.Forms.MessageBox.Show("The AddOn type " + element.Type + " does not exist!");
                            continue;
                        }

                        // The instance is kept on the element so that both hooks are invoked on
                        // the same object.
                        element.ObjectInstance = obj;

                        // Mémorise le type
                        t = obj.GetType();

                        // S'il y a un BeforeConnect, on le valide
                        if (!string.IsNullOrEmpty(element.BeforeConnect))
                        {
                            // Vérifie la signature de la méthode d'appel
                            try
                            {
                                // With a parameter-type array, GetMethod matches only a public
                                // method whose single parameter is string[]. Any exception during
                                // lookup is treated as not found.
                                mi = t.GetMethod(element.BeforeConnect, new Type[] { typeof(string[]) });
                            }
                            catch
                            {
                                mi = null;
                            }

                            // The return type must be bool because CallBeforeConnect unboxes the
                            // result with a bool cast. A missing or mismatched method only shows a
                            // message and leaves BeforeConnectMethod null, so that hook is skipped
                            // later.
                            if (mi == null || mi.ReturnType != typeof(bool))
                            {
                                System.Windows.Forms.MessageBox.Show("BeforeConnect handler does not exist or does not have the following signature " +
                                    "\"bool " + element.BeforeConnect + "(string[] arrCmdLine)\"");
                            }
                            else
                            {
                                element.BeforeConnectMethod = mi;
                            }
                        }

                        // S'il y a un AfterConnect, on le valide
                        if (!string.IsNullOrEmpty(element.AfterConnect))
                        {
                            // Vérifie la signature de la méthode d'appel
                            try
                            {
                                // Only an overload taking exactly one DalteRia.Application matches,
                                // under the same rules as BeforeConnect.
                                mi = t.GetMethod(element.AfterConnect, new Type[] { typeof(DalteRia.Application) });
                            }
                            catch
                            {
                                mi = null;
                            }

                            // Same bool return-type check as for BeforeConnect; on failure
                            // AfterConnectMethod stays null and this add-on takes no part in
                            // CallAfterConnect.
                            if (mi == null || mi.ReturnType != typeof(bool))
                            {
                                System.Windows.Forms.MessageBox.Show("AfterConnect handler does not exist or does not have the following signature " +
                                    "\"bool " + element.AfterConnect + "(DalteRia.Application app)\"");
                            }
                            else
                            {
                                element.AfterConnectMethod = mi;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Provoque un appel des BeforeConnect, s'il y en a qui a été défini dans le sollazo.exe.config
        /// </summary>
        /// <param name="arrCmdLine">Ligne de commande</param>
        /// <returns>True s'il faut continuer, false dans le cas contraire</returns>
        public bool CallBeforeConnect(string[] arrCmdLine)
        {
            // Calls each BeforeConnect hook in collection order with the command line. It stops at
            // the first hook that returns false and returns false. A hook that throws is reported
            // and counted as true, so an exception cannot stop startup. With no section or no
            // hooks the result is true.
            bool bContinue = true;

            // Vérifie les arguments
            if (m_elvirioSection != null)
            {
                foreach (AddOnElement element in m_elvirioSection.AddOns)
                {
                    if (element.BeforeConnectMethod != null)
                    {
                        try
                        {
                            // Invoke wraps an exception thrown inside the hook in a
                            // TargetInvocationException, so InnerException carries the hook's own
                            // message. Exceptions raised by Invoke itself usually have no inner
                            // exception and show their own message.
                            bContinue = (bool)element.BeforeConnectMethod.Invoke(element.ObjectInstance, new object[] { arrCmdLine });
                        }
                        catch (System.Exception ex)
                        {
                            if (ex.InnerException != null)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.InnerException.Message);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message);
                            }
                            // The flag is reset to true after an error, so the loop continues with
                            // the remaining add-ons.
                            bContinue = true;
                        }

                        if (!bContinue)
                        {
                            break;
                        }
                    }
                }
            }

            return bContinue;
        }

        /// <summary>
        /// Provoque un appel des AfterConnect, s'il y en a qui a été défini dans le sollazo.exe.config
        /// </summary>
        public bool CallAfterConnect(DalteRia.Application app)
        {
            // Same flow as CallBeforeConnect, but each hook receives the connected application.
            // The first false result stops the remaining hooks and is returned.
            bool bContinue = true;

            if (m_elvirioSection != null)
            {
                foreach (AddOnElement element in m_elvirioSection.AddOns)
                {
                    if (element.AfterConnectMethod != null)
                    {
                        try
                        {
                            bContinue = (bool)element.AfterConnectMethod.Invoke(element.ObjectInstance, new object[] { app });
                        }
                        catch (System.Exception ex)
                        {
                            if (ex.InnerException != null)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.InnerException.Message);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message);
                            }
                            bContinue = true;
                        }

                        if (!bContinue)
                        {
                            break;
                        }
                    }
                }
            }

            return bContinue;
        }
    }

    /// <summary>
    /// Pour un gérer un champ de type section elvirio dans le sollazo.exe.config
    /// </summary>
    sealed class ElvirioSection : System.Configuration.ConfigurationSection
    {
        // Définit une propriété(de type AddOnCollection qui dérive de ConfigurationPropertyCollection)
        // sur un objet ConfigurationSection permettant un accès fortement typé à la collection 
        // d'éléments de configuration.
        [System.Configuration.ConfigurationProperty("AddOns", IsDefaultCollection = true)]
        public AddOnCollection AddOns
        {
            // IsDefaultCollection lets AddOn elements sit directly inside the Elvirio section,
            // with no wrapping AddOns element.
            get { return (AddOnCollection)this["AddOns"]; }
        }
    }

    /// <summary>
    /// Représente l'élément de type AddOn dans la section Elvirio
    /// </summary>
    sealed class AddOnElement : System.Configuration.ConfigurationElement
    {
        /// <summary>
        /// These fields hold state set at run time by AddOnManager. They are not configuration
        /// properties, so they are not read from the config file.
        /// </summary>
        private System.Reflection.MethodInfo m_miBeforeConnect;
        private System.Reflection.MethodInfo m_miAfterConnect;
        private object m_objInst;

        // Constructeur par défaut
        public AddOnElement()
        {
            m_miBeforeConnect = null;
            m_miAfterConnect = null;
            m_objInst = null;
        }

        // Path attribute
        [System.Configuration.ConfigurationProperty("Path", IsRequired = true)]
        public string Path
        {
            // This value goes to Assembly.LoadFrom and is also the key of the loader's assembly
            // cache.
            get { return (string)base["Path"]; }
            set { base["Path"] = value; }
        }


        // Type attribute
        [System.Configuration.ConfigurationProperty("Type", IsRequired = true)]
        public string Type
        {
            // Type name handed to Assembly.CreateInstance, matched without regard to case.
            get { return (string)base["Type"]; }
            set { base["Type"] = value; }
           
        }

        // BeforeConnect attribute
        [System.Configuration.ConfigurationProperty("BeforeConnect", IsRequired = false)]
        public string BeforeConnect
        {
            // Optional name of a public method taking string[] and returning bool; empty or absent
            // means no hook.
            get { return (string)base["BeforeConnect"]; }
            set { base["BeforeConnect"] = value; }
        }

        // AfterConnect attribute
        [System.Configuration.ConfigurationProperty("AfterConnect", IsRequired = false)]
        public string AfterConnect
        {
            // Optional name of a public method taking DalteRia.Application and returning bool.
            get { return (string)base["AfterConnect"]; }
            set { base["AfterConnect"] = value; }
        }

        // Gestion et mémorisation du méthod "BeforeConnect"
        public System.Reflection.MethodInfo BeforeConnectMethod 
        { 
            get { return m_miBeforeConnect; }
            set { m_miBeforeConnect = value; }
        }

        // Gestion et mémorisation du méthod "AfterConnect"
        public System.Reflection.MethodInfo AfterConnectMethod 
        { 
            get { return m_miAfterConnect; } 
            set { m_miAfterConnect = value; }
        }

        // Gestion et mémorisation de l'instance d'objet
        public object ObjectInstance 
        { 
            get { return m_objInst;  }
            set { m_objInst = value; }
        } 
    }

    /// <summary>
    /// Représente une collection d'éléments de type AddOn dans la section Elvirio
    /// </summary>
    sealed class AddOnCollection : System.Configuration.ConfigurationElementCollection
    {
        // Fonction virtuelle de la classe ConfigurationElementCollection
        // Elle permet de spécifier le type des éléments de la collection
        protected override System.Configuration.ConfigurationElement CreateNewElement()
        {
            return new AddOnElement();
        }

        // Fonction virtuelle de la classe ConfigurationElementCollection
        // Elle permet de spécifier comment détaminer la clé de la collection
        protected override object GetElementKey(System.Configuration.ConfigurationElement element)
        {
            // The key joins all four attribute values with no separator. Two entries are the same
            // key only when the joined text is equal; for example Path x.dll, Type N.T,
            // BeforeConnect B and no AfterConnect give x.dllN.TB.
            AddOnElement addon = (AddOnElement)element;
            return addon.Path + addon.Type + addon.BeforeConnect + addon.AfterConnect;
        }
        public override System.Configuration.ConfigurationElementCollectionType CollectionType
        {
            get
            {
                // BasicMap means the collection's items appear as plain child elements, with no
                // add, remove or clear directives.
                return System.Configuration.ConfigurationElementCollectionType.BasicMap;
            }
        }

        protected override string ElementName
        {
            get
            {
                // Together with BasicMap, this makes every child element named AddOn in the
                // section become an AddOnElement.
                return "AddOn";
            }
        }
    }

    /// <summary>
    /// In advanced mode every flagged field or choice is shown. In simple mode it is shown only if
    /// the data calls for it: a non-default value, or a selected choice. Controls under a hidden
    /// parent are queued per parent and updated when that parent becomes visible. Choices removed
    /// from independent combo boxes are remembered and put back by FlushParams.
    /// </summary>
    public class AdvancedModeHelper : IDisposable
    {
        /// <summary>
        /// Snapshot of one removed choice-list entry. It keeps the entry's original position so
        /// RestoreChoiceToField can put it back where it was.
        /// </summary>
        private class ChoiceItem
        {
            public int Index;
            public string Value;
            public string Code;
            public string Desc;
            public ChoiceItem(int iIndex, string strValue, string strCode, string strDesc)
            {
                Index = iIndex;
                Value = strValue;
                Code = strCode;
                Desc = strDesc;
            }
        }

        private frmRepEditorChild m_frmChildEditor;
        /// <summary>
        /// Controls bound to each field definition, found once by a search of the child panel and
        /// then reused. The cache is only cleared by Dispose, so controls added later are not
        /// picked up for a field already looked up.
        /// </summary>
        private Dictionary<DalteRia.FieldDef, List<System.Windows.Forms.Control>> m_dicCtrlCache;
        /// <summary>
        /// Raised once for each row examined by ExistANotDefaultValue. A handler can overwrite Show
        /// to force or veto visibility based on that row.
        /// </summary>
        public event EventHandler<ShowAdvancedFieldEventArgs> ShowAdvancedFieldEventHandler;
        /// <summary>
        /// Pending visibility states keyed first by hidden parent, then by child control. Each
        /// parent listed here has ctrlParentVisibleChanged attached.
        /// </summary>
        private Dictionary<System.Windows.Forms.Control, Dictionary<System.Windows.Forms.Control, bool>> m_dicDelayShowCtrls;
        /// <summary>
        /// At most one removed choice per field definition. A second removal is refused until
        /// FlushParams restores the entry and clears the map.
        /// </summary>
        private Dictionary<DalteRia.FieldDef, ChoiceItem> m_dicRemovedChoice;
        public class ShowAdvancedFieldEventArgs : EventArgs
        {
            public DalteRia.FieldDef FieldAdv { get; private set; }
            public DalteRia.Rowset RowsetAdv { get; private set; }
            public int LineIndex { get; private set; }
            /// <summary>
            /// Only Show is writable. On entry it holds the flag computed so far, and the value the
            /// handler leaves is read back as the new flag.
            /// </summary>
            public bool Show { get; set; }
            public ShowAdvancedFieldEventArgs(DalteRia.FieldDef fldDef, DalteRia.Rowset rowset, int iLineIndex, bool bShowField)
            {
                FieldAdv = fldDef;
                RowsetAdv = rowset;
                LineIndex = iLineIndex;
                Show = bShowField;
            }
        }

        public AdvancedModeHelper(frmRepEditorChild frmChildEditor)
        {
            // Every later method goes through the editor's panel or rowset tree, so a null editor
            // is rejected at construction.
            if (frmChildEditor == null)
            {
                throw new Exception("The ChildEditor could not be null!");
            }

            m_dicCtrlCache = new Dictionary<DalteRia.FieldDef, List<System.Windows.Forms.Control>>(10);
            m_dicDelayShowCtrls = new Dictionary<System.Windows.Forms.Control, Dictionary<System.Windows.Forms.Control, bool>>(10);
            m_dicRemovedChoice = new Dictionary<DalteRia.FieldDef, ChoiceItem>(10);
            m_frmChildEditor = frmChildEditor;
        }

        /// <summary>
        /// Clears the control cache and, through FlushDelayShowCtrls, detaches every pending
        /// VisibleChanged handler so hidden parents stop calling back. Both maps are then set to
        /// null.
        /// </summary>
        public void Dispose()
        {
            if (m_dicCtrlCache != null)
            {
                m_dicCtrlCache.Clear();
                m_dicCtrlCache = null;
            }

            if (m_dicDelayShowCtrls != null)
            {
                FlushDelayShowCtrls();
                m_dicDelayShowCtrls = null;
            }
        }

        /// <summary>
        /// Depth-first search of the control tree under ctrl. DalteRia fields and statics match by
        /// FieldDef identity; IFldControl implementations match by rowset name and field name.
        /// Children of a matching control are searched as well.
        /// </summary>
        private List<System.Windows.Forms.Control> GetControls(System.Windows.Forms.Control ctrl, DalteRia.FieldDef fld)
        {
            List<System.Windows.Forms.Control> listCtrls = new List<System.Windows.Forms.Control>(10);


            foreach (System.Windows.Forms.Control ctrlChild in ctrl.Controls)
            {
                if ((ctrlChild is DalteRia.DalteRiaField && ((DalteRia.DalteRiaField)ctrlChild).FieldDef == fld) ||
                    (ctrlChild is DalteRia.DalteRiaStat && ((DalteRia.DalteRiaStat)ctrlChild).FieldDef == fld) ||
                    (ctrlChild is DalteRia.Toolkit.FldControlUtil.IFldControl && ((DalteRia.Toolkit.FldControlUtil.IFldControl)ctrlChild).FieldFullName != null && ((DalteRia.Toolkit.FldControlUtil.IFldControl)ctrlChild).FieldFullName.RowsetName == fld.RowsetDef.Name &&
                    ((DalteRia.Toolkit.FldControlUtil.IFldControl)ctrlChild).FieldFullName.FieldName == fld.Name))
                {
                    listCtrls.Add(ctrlChild);
                }

                if (ctrlChild.Controls.Count != 0)
                {
                    listCtrls.AddRange(GetControls(ctrlChild, fld));
                }
            }

            return listCtrls;
        }


        private List<System.Windows.Forms.Control> GetControls(DalteRia.FieldDef fldDef)
        {
            List<System.Windows.Forms.Control> listCtrls;

            if (m_dicCtrlCache.ContainsKey(fldDef))
            {
                listCtrls = m_dicCtrlCache[fldDef];
            }
            else
            {
                // The search starts at the repository editor's ChildPanel, so controls outside
                // that panel are never found.
                listCtrls = GetControls(m_frmChildEditor.RepEditor.ChildPanel, fldDef);
                m_dicCtrlCache.Add(fldDef, listCtrls);
            }

            return listCtrls;
        }


        /// <summary>
        /// Called only for fields present in m_dicRemovedChoice, because the indexer throws for a
        /// missing key. The saved choice is reinserted at its saved index unless its code is
        /// already in the list. Returns true only when AddChoice reports 0.
        /// </summary>
        private bool RestoreChoiceToField(DalteRia.FieldDef fldDef)
        {
            DalteRia.ChoiceList choiceLst;
            ChoiceItem item;
            bool bResult = false;

            item = m_dicRemovedChoice[fldDef];
            if (item != null)
            {
                choiceLst = fldDef.ChoiceList;
                if (choiceLst.FindCode(item.Code) == -1)
                {
                    bResult = choiceLst.AddChoice(item.Value, item.Code, item.Desc, item.Index) == 0;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Value, code, description and index are captured before removal so the entry can be
        /// restored later. An index past the end, or a field that already has a removed choice,
        /// leaves the list alone and returns false.
        /// </summary>
        private bool RemoveChoiceFromField(DalteRia.FieldDef fldDef, int iChoiceIndex)
        {
            DalteRia.ChoiceList choiceLst;
            string strValue;
            string strCode;
            string strDesc;
            bool bResult = false;

            choiceLst = fldDef.ChoiceList;

            if (iChoiceIndex < choiceLst.Count && !m_dicRemovedChoice.ContainsKey(fldDef))
            {
                strValue = choiceLst.GetValue(iChoiceIndex);
                strCode = choiceLst.GetCode(iChoiceIndex);
                strDesc = choiceLst.GetDesc(iChoiceIndex);
                m_dicRemovedChoice.Add(fldDef, new ChoiceItem(iChoiceIndex, strValue, strCode, strDesc));
                fldDef.ChoiceList.RemoveChoice(iChoiceIndex);
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Radio buttons and check boxes carry their own choice index and are shown or hidden when
        /// it equals the index of the given code. For an independent combo box, the entry itself is
        /// removed from the field's choice list when hiding; showing does nothing to it here, and
        /// restoring happens in FlushParams.
        /// </summary>
        private void HideShowFieldChoiceCtrls(DalteRia.FieldDef fldDef, string strChoiceCode, bool bShow)
        {
            List<System.Windows.Forms.Control> listCtrls;

            int iChoiceIndex;
            int iChoiceIndexCtrl = -1;

            // FindCode returns -1 for an unknown code, and then no control is touched.
            iChoiceIndex = fldDef.ChoiceList.FindCode(strChoiceCode);
            if (iChoiceIndex != -1)
            {
                listCtrls = GetControls(fldDef);
                foreach (System.Windows.Forms.Control ctrl in listCtrls)
                {
                    if (ctrl is DalteRia.Toolkit.Window.FldRadioButton)
                    {
                        iChoiceIndexCtrl = ((DalteRia.Toolkit.Window.FldRadioButton)ctrl).ChoiceIndex;
                    }
                    else if (ctrl is DalteRia.Toolkit.Window.FldCheckBox)
                    {
                        iChoiceIndexCtrl = ((DalteRia.Toolkit.Window.FldCheckBox)ctrl).ChoiceIndex;
                    }

                    else if (ctrl is DalteRia.DalteRiaField && ((DalteRia.DalteRiaField)ctrl).ControlType == DalteRia.CtlType.IndependentComboBox)
                    {
                        if (!bShow)
                        {
                            RemoveChoiceFromField(fldDef, iChoiceIndex);
                        }
                    }
                    else
                    {
                        iChoiceIndexCtrl = -1;
                    }
                    if (iChoiceIndex == iChoiceIndexCtrl)
                    {
                        // When the parent is hidden, the change is queued instead, and
                        // ctrlParentVisibleChanged applies it once the parent becomes visible.
                        if (ctrl.Parent != null && !ctrl.Parent.Visible)
                        {
                            AddDelayShowHide(ctrl, bShow);
                        }
                        else
                        {
                            SetVisibleState(ctrl, bShow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans rows from index 0. Each row's value is split on commas, and the scan stops at the
        /// first row that contains the code as a whole item. Example with code B: row value A,B
        /// matches on the first row, while AB or A, B (B with a leading space) do not match, since
        /// items are neither trimmed nor partly compared. A null or empty rowset gives false.
        /// </summary>
        private bool ExistASelectedChoice(DalteRia.Rowset rs, DalteRia.FieldDef fldDef, string strChoiceCode)
        {
            string[] arrValue;
            string strValue;
            int lIndex;
            bool bExistASelectedChoice = false;

            if (rs != null && rs.LineCount != 0)
            {
                lIndex = 0;
                do
                {
                    strValue = rs.GetFieldValue(fldDef, lIndex, true);
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        arrValue = strValue.Split(',');
                        foreach (string strChoiceValue in arrValue)
                        {
                            if (strChoiceValue == strChoiceCode)
                            {
                                bExistASelectedChoice = true;
                                break;
                            }
                        }
                    }

                    lIndex += 1;

                } while (lIndex < rs.LineCount && !bExistASelectedChoice);
            }

            return bExistASelectedChoice;
        }


        /// <summary>
        /// Fields whose definition is not visible are left untouched. In advanced mode the choice
        /// is shown; in simple mode it is shown only when some row has it selected.
        /// </summary>
        private void HideShowFieldChoice(DalteRia.Rowset rs, DalteRia.FieldDef fldDef, string strChoiceCode, bool bAdvancedMode)
        {
            bool bShow;

            if (fldDef.IsVisible)
            {
                bShow = (bAdvancedMode || ExistASelectedChoice(rs, fldDef, strChoiceCode));
                HideShowFieldChoiceCtrls(fldDef, strChoiceCode, bShow);
            }
        }

        private void SetVisibleState(System.Windows.Forms.Control ctrl, bool bShow)
        {
            // A null control is ignored, and Visible is assigned only when it would change.
            if (ctrl != null)
            {
                if (ctrl.Visible != bShow)
                {
                    ctrl.Visible = bShow;
                } 
            }
        }
        /// <summary>
        /// The first entry for a parent creates its inner map and subscribes to VisibleChanged;
        /// later entries reuse both, so the handler is attached once per parent.
        /// </summary>
        private void AddDelayShowHide(System.Windows.Forms.Control ctrl, bool bShow)
        {
            Dictionary<System.Windows.Forms.Control, bool> dicCtrls;
            System.Windows.Forms.Control ctrlParent = ctrl.Parent;

            if (ctrlParent != null)
            {
                if (m_dicDelayShowCtrls.ContainsKey(ctrlParent))
                {
                    dicCtrls = m_dicDelayShowCtrls[ctrlParent];
                }
                else
                {
                    dicCtrls = new Dictionary<System.Windows.Forms.Control, bool>(10);

                    m_dicDelayShowCtrls.Add(ctrlParent, dicCtrls);
                    ctrlParent.VisibleChanged += new EventHandler(ctrlParentVisibleChanged);
                }
                // A control queued again under the same parent keeps only its latest state.
                dicCtrls[ctrl] = bShow;
            }
        }

        /// <summary>
        /// Applies the same show-now-or-queue rule as the choice controls to every control bound to
        /// the field.
        /// </summary>
        private void HideShowFieldCtrls(DalteRia.FieldDef fldDef, bool bShow)
        {
            List<System.Windows.Forms.Control> listCtrls = GetControls(fldDef);

            foreach (System.Windows.Forms.Control ctrl in listCtrls)
            {
                if (ctrl.Parent != null && !ctrl.Parent.Visible)
                {
                    AddDelayShowHide(ctrl, bShow);
                }
                else
                {
                    SetVisibleState(ctrl, bShow);
                }
            }
        }

        /// <summary>
        /// VisibleChanged fires on both showing and hiding, so queued states are applied only once
        /// the parent is visible. The parent's queue is then removed and the handler detached, so
        /// each queue is applied once; a parent that is hidden again keeps its queue.
        /// </summary>
        private void ctrlParentVisibleChanged(object sender, EventArgs e)
        {
            Dictionary<System.Windows.Forms.Control, bool> dicCtrls;
            System.Windows.Forms.Control ctrlParent = sender as System.Windows.Forms.Control;
            if (ctrlParent != null)
            {
                if (ctrlParent.Visible && m_dicDelayShowCtrls.ContainsKey(ctrlParent))
                {
                    dicCtrls = m_dicDelayShowCtrls[ctrlParent];
                    foreach (System.Windows.Forms.Control ctrl in dicCtrls.Keys)
                    {
                        SetVisibleState(ctrl, dicCtrls[ctrl]);
                    }
                    dicCtrls.Clear();
                    m_dicDelayShowCtrls.Remove(ctrlParent);
                    ctrlParent.VisibleChanged -= ctrlParentVisibleChanged;
                }
            }
        }

        /// <summary>
        /// Each row's value is compared with the field's DefaultValue by string equality. The scan
        /// stops at the first row after which the flag is true. The handler sees the flag after
        /// every row: setting Show false keeps the scan going, setting it true stops it. Example
        /// with no handler, three rows, and row 1 differing: rows 0 and 1 are read and the result
        /// is true.
        /// </summary>
        private bool ExistANotDefaultValue(DalteRia.Rowset rs, DalteRia.FieldDef fldDef)
        {
            ShowAdvancedFieldEventArgs eventArgs;

            string strValue = string.Empty;
            int lIndex;
            bool bExistANotDefaultValue = false;

            if (rs != null && rs.LineCount != 0)
            {
                lIndex = 0;
                do
                {
                    strValue = rs.GetFieldValue(fldDef, lIndex, true);
                    if (fldDef.DefaultValue != strValue)
                    {
                        bExistANotDefaultValue = true;
                    }

                    if (ShowAdvancedFieldEventHandler != null)
                    {
                        eventArgs = new ShowAdvancedFieldEventArgs(fldDef, rs, lIndex, bExistANotDefaultValue);
                        ShowAdvancedFieldEventHandler(this, eventArgs);
                        bExistANotDefaultValue = eventArgs.Show;
                    }

                    lIndex += 1;
                } while (lIndex < rs.LineCount && !bExistANotDefaultValue);
            }

            return bExistANotDefaultValue;

        }


        /// <summary>
        /// Also reached through the HIDE action. In advanced mode the field's controls are shown;
        /// otherwise they are shown only if ExistANotDefaultValue, together with any handler, says
        /// so. Fields whose definition is not visible are skipped.
        /// </summary>
        public void HideShowField(DalteRia.Rowset rs, DalteRia.FieldDef fldDef, bool bAdvancedMode)
        {
            bool bShow;

            if (fldDef.IsVisible)
            {
                bShow = (bAdvancedMode || ExistANotDefaultValue(rs, fldDef));
                HideShowFieldCtrls(fldDef, bShow);

            }
        }


        /// <summary>
        /// Used when the root rowset has no rows. Both actions take the mode flag as the show state
        /// with no data check, so simple mode hides and advanced mode shows. The attribute is a
        /// comma-separated action list, for example HIDE or HIDECHOICE=B. Names other than HIDE and
        /// HIDECHOICE are ignored, and matching is case-sensitive.
        /// </summary>
        private void ApplyActionToNode(DalteRia.RowsetTreeDefNode node, DalteRia.FieldDef fldDef, string strAttrValue, bool bAdvancedMode)
        {
            string[] strAttributes = strAttrValue.Split(',');
            string strAction;
            string strActionArg;
            foreach (string strAttribute in strAttributes)
            {
                strAction = GetActionName(strAttribute, out strActionArg);

                switch (strAction.Trim())
                {
                    case "HIDE":
                        HideShowFieldCtrls(fldDef, bAdvancedMode);
                        break;

                    case "HIDECHOICE":
                        HideShowFieldChoiceCtrls(fldDef, strActionArg, bAdvancedMode);
                        break;
                }
            }
        }

        /// <summary>
        /// Walks the tree definition from node downward and applies actions for each field that has
        /// a non-empty ADV_MODE_FLD attribute.
        /// </summary>
        private void ApplyActionsToNode(DalteRia.RowsetTreeDefNode node, bool bAdvancedMode)
        {
            string strAttrValue;
            foreach (DalteRia.FieldDef fldDef in node.RowsetDef.FieldDefs)
            {
                if (GetAdvFldAttribute(fldDef, out strAttrValue))
                {
                    ApplyActionToNode(node, fldDef, strAttrValue, bAdvancedMode);
                }
            }

            foreach (DalteRia.RowsetTreeDefNode nodeChild in node.Nodes)
            {
                ApplyActionsToNode(nodeChild, bAdvancedMode);
            }
        }

        /// <summary>
        /// Splits at the first '=' and trims both parts. Example: ' HIDECHOICE = B ' gives name
        /// HIDECHOICE and argument B; 'HIDE' gives HIDE and an empty argument.
        /// </summary>
        private string GetActionName(string strActionString, out string strArgument)
        {
            string strActionName;
            int lIndex = strActionString.IndexOf('=');
            if (lIndex != -1)
            {
                strArgument = strActionString.Substring(lIndex + 1).Trim();
                strActionName = strActionString.Substring(0, lIndex);
            }
            else
            {
                strActionName = strActionString;
                strArgument = string.Empty;
            }
            return strActionName.Trim();
        }

        /// <summary>
        /// Counterpart of ApplyActionToNode that uses the data: in simple mode, HIDE and HIDECHOICE
        /// look at this rowset's rows before showing anything.
        /// </summary>
        private void ApplyActionToRowset(DalteRia.Rowset rs, DalteRia.FieldDef fld, string strAttrValue, bool bAdvancedMode)
        {
            string[] strAttributes = strAttrValue.Split(',');
            string strAction;
            string strActionArg;
            foreach (string strAttribute in strAttributes)
            {
                strAction = GetActionName(strAttribute, out strActionArg);

                switch (strAction.Trim())
                {
                    case "HIDE":
                        HideShowField(rs, fld, bAdvancedMode);
                        break;

                    case "HIDECHOICE":
                        HideShowFieldChoice(rs, fld, strActionArg, bAdvancedMode);
                        break;
                }
            }
        }

        /// <summary>
        /// True only when ADV_MODE_FLD exists and has a non-empty value; otherwise attrValue is
        /// empty.
        /// </summary>
        private bool GetAdvFldAttribute(DalteRia.FieldDef fldDef, out string attrValue)
        {
            DalteRia.Attribute attr;
            bool bResult = false;
            attrValue = string.Empty;

            attr = fldDef.Attributes["ADV_MODE_FLD"];
            if (attr != null)
            {
                attrValue = attr.Value;
                bResult = !string.IsNullOrEmpty(attrValue);
            }

            return bResult;
        }

        /// <summary>
        /// Handles this rowset's fields, then recurses into its child rowsets. Controls are cached
        /// per field definition, so when several rowsets share a definition, the last one processed
        /// sets the visibility.
        /// </summary>
        private void ApplyActionsToRowset(DalteRia.Rowset rs, bool bAdvancedMode)
        {
            string strAttrValue;
            foreach (DalteRia.FieldDef fldDef in rs.RowsetDef.FieldDefs)
            {
                if (GetAdvFldAttribute(fldDef, out strAttrValue))
                {
                    ApplyActionToRowset(rs, fldDef, strAttrValue, bAdvancedMode);
                }
            }

            foreach (DalteRia.Rowset rsChild in rs.ChildRowsets)
            {
                ApplyActionsToRowset(rsChild, bAdvancedMode);
            }
        }

        /// <summary>
        /// Drops every pending state without applying it and detaches the handler from each queued
        /// parent.
        /// </summary>
        private void FlushDelayShowCtrls()
        {
            foreach (System.Windows.Forms.Control ctrl in m_dicDelayShowCtrls.Keys)
            {
                ctrl.VisibleChanged -= ctrlParentVisibleChanged;
                m_dicDelayShowCtrls[ctrl].Clear();
            }
            m_dicDelayShowCtrls.Clear();
        }

        /// <summary>
        /// Pending states from an earlier pass are dropped first so they cannot override this pass.
        /// With rows loaded, visibility depends on the data; with an empty root rowset, every
        /// flagged field and choice is hidden. The editor must be a frmSBChildEditor, or the cast
        /// throws.
        /// </summary>
        public void ApplySimpleMode()
        {
            DalteRia.RowsetTree rst = ((DalteRia.Framework.Window.frmSBChildEditor)m_frmChildEditor).RowsetTree;
            FlushDelayShowCtrls();

            if (rst != null && rst.RootRowset.LineCount != 0)
            {
                ApplyActionsToRowset(rst.RootRowset, false);
            }
            else if (rst != null)
            {
                ApplyActionsToNode(rst.RootRowset.Node, false);
            }
        }

        public void ApplyAdvancedMode()
        {
            DalteRia.RowsetTree rst = ((DalteRia.Framework.Window.frmSBChildEditor)m_frmChildEditor).RowsetTree;
            FlushDelayShowCtrls();
            // Restores choices removed from combo boxes in simple mode, so they are back in their
            // lists before everything flagged is shown.
            FlushParams();
            if (rst != null && rst.RootRowset.LineCount != 0)
            {
                ApplyActionsToRowset(rst.RootRowset, true);
            }
            else if (rst != null)
            {
                ApplyActionsToNode(rst.RootRowset.Node, true);
            }
        }

        /// <summary>
        /// Puts every removed choice back at its saved index, one per field, then forgets them so
        /// the same choices can be removed again on the next simple-mode pass.
        /// </summary>
        public void FlushParams()
        {
            foreach (DalteRia.FieldDef fldDef in m_dicRemovedChoice.Keys)
            {
                RestoreChoiceToField(fldDef);
            }
            m_dicRemovedChoice.Clear();
        }

        public bool IsEditorHidden()
        {
            DalteRia.RowsetTree rst;
            bool bIsEditorHidden = false;
            rst = ((DalteRia.Framework.Window.frmSBChildEditor)m_frmChildEditor).RowsetTree;

            // Without a current rowset tree the editor is reported as not hidden.
            if (rst != null)
            {
                bIsEditorHidden = IsEditorHidden(rst.RowsetTreeDef);
            }

            return bIsEditorHidden;
        }

        /// <summary>
        /// True only when ADV_MODE_RST equals HIDE ignoring case, so hide or Hide also count. A
        /// missing attribute, an empty value or any other value gives false.
        /// </summary>
        public static bool IsEditorHidden(DalteRia.RowsetTreeDef rstDef)
        {
            DalteRia.Attribute attr;
            string strAttrValue;
            bool bIsRstAvailable = false;

            if (rstDef != null)
            {
                attr = rstDef.Attributes["ADV_MODE_RST"];
                if (attr != null)
                {
                    strAttrValue = attr.Value;
                    if (!string.IsNullOrEmpty(strAttrValue))
                    {
                        if (string.Compare(strAttrValue, "HIDE", true) == 0)
                        {
                            bIsRstAvailable = true;
                        }
                    }
                }
            }

            return bIsRstAvailable;

        }

        /// <summary>
        /// Climbs through hidden ancestors and makes them visible from the top down, since a
        /// control shows only when its parent does. It stops at the first visible ancestor and
        /// expects every hidden container to have a parent.
        /// </summary>
        private void ShowContainer(System.Windows.Forms.Control container)
        {
            System.Windows.Forms.Control parent = container.Parent;
            if (!parent.Visible)
            {
                ShowContainer(parent);
            }
            container.Visible = true;
        }


        /// <summary>
        /// In advanced mode the container is always shown. In simple mode, if any states are queued
        /// at all, only this container's own queue is checked: it is shown if a queued child is to
        /// be shown, and hidden otherwise, including when it has no queue. With no queues anywhere,
        /// it is shown when any direct child reports Visible, and Visible reads false for children
        /// of a hidden container.
        /// </summary>
        public void HideShowFieldContainer(System.Windows.Forms.Control container, bool bAdvancedMode)
        {
            Dictionary<System.Windows.Forms.Control, bool> dicCtrls;
            bool bShowContainer = false;

            if (!bAdvancedMode)
            {
                if (m_dicDelayShowCtrls.Count != 0)
                {
                    if (m_dicDelayShowCtrls.ContainsKey(container))
                    {
                        dicCtrls = m_dicDelayShowCtrls[container];
                        foreach (bool bShow in dicCtrls.Values)
                        {
                            if (bShow)
                            {
                                bShowContainer = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    foreach (System.Windows.Forms.Control ctrl in container.Controls)
                    {
                        if (ctrl.Visible)
                        {
                            bShowContainer = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                bShowContainer = true;
            }

            if (bShowContainer)
            {
                ShowContainer(container);
            }
            else
            {
                container.Visible = false;
            }
        }
    }
}
