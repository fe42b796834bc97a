using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// The framework's root object. Init opens the repository connection, checks the user and
    /// loads the system's definitions (rowsets, rowset trees, fields, choice lists, macros and
    /// atoms) from the repository tables. Every engine object is built through the factory
    /// registered for its type.
    /// </summary>
    public class Application : IDisposable
    {
        private static Application s_current;
        // The current application when Create made this one: current again once this one is disposed.
        private Application m_previous;
        private static readonly List<Application> s_pool = new List<Application>();

        private readonly RowsetDefs m_rowsetDefs = new RowsetDefs();
        private readonly RowsetTreeDefs m_rowsetTreeDefs = new RowsetTreeDefs();
        private readonly Macros m_macros = new Macros();
        private readonly Errors m_errors = new Errors();
        private readonly Connections m_connections;
        private readonly Tool m_tool;
        private readonly TypedInstance m_typedInstance;
        private readonly Blobs m_blobs;
        private readonly SecurityProfiles m_securityProfiles = new SecurityProfiles();
        private readonly Dictionary<Type, object> m_factories = new Dictionary<Type, object>();
        private readonly AtomTable m_atoms = new AtomTable();
        private readonly Dictionary<string, string> m_boundValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> m_valueNames = new Dictionary<string, string>();
        private Connection m_repository, m_data;
        private int m_iSystemLanguage;
        private bool m_bInitialized;

        public Application()
        {
            m_connections = new Connections(this);
            m_rowsetDefs.Application = this;
            m_rowsetTreeDefs.Application = this;
            m_tool = new Tool(this);
            m_typedInstance = new TypedInstance(this);
            m_blobs = new Blobs(this);
            TypedInstanceFactory typed = new TypedInstanceFactory(this);
            m_factories[typeof(Rowset)] = typed;
            m_factories[typeof(RowsetTree)] = typed;
        }

        #region Creation
        /// <summary>The application made last by Create and not disposed (or taken from the pool).</summary>
        public static Application GetApplication()
        {
            return s_current;
        }

        /// <summary>Makes the application the current one (the program's, for its windows a tool opens while its own is current); the one current before.</summary>
        public static Application SetApplication(Application app)
        {
            Application previous = s_current;
            s_current = app;
            return previous;
        }

        /// <summary>A new application, the current one until it is disposed (a tool's own, made while the program's is current).</summary>
        public static Application Create()
        {
            Application app = new Application();
            app.m_previous = s_current;
            s_current = app;
            return app;
        }

        /// <summary>
        /// An initialized application for these parameters: a free one of the pool when there is
        /// one (bReuse true), else a new one initialized now (the progInit handler runs then).
        /// </summary>
        public static Application OpenFromPool(string strSystem, string strProgram, string strConnection, string strUser, string strPassword,
            LanguageCode eLang, int iMin, int iOptions, int iMax, int iTimeout, out bool bReuse, ProgInitEventHandler progInit, string strDataConnection)
        {
            lock (s_pool)
            {
                Application app = s_pool.Find(a => a.IsThisInstance(strSystem, strProgram, strConnection, strUser, strPassword, eLang));
                bReuse = app != null;
                if (app == null)
                {
                    app = new Application();
                    if (app.Init(strSystem, strProgram, strConnection, strDataConnection, strUser, strPassword, eLang) != 0)
                        return null;
                    s_pool.Add(app);
                    if (progInit != null)
                        progInit(app, new ApplicationEventArgs(app));
                }
                s_current = app;
                return app;
            }
        }

        /// <summary>True when the application was initialized with these parameters.</summary>
        public bool IsThisInstance(string strSystem, string strProgram, string strConnection, string strUser, string strPassword, LanguageCode eLang, params object[] args)
        {
            return m_bInitialized && Same(SystemName, strSystem) && Same(ProgramName, strProgram)
                && Same(ConnectionName, strConnection) && Same(UserName, strUser) && (eLang == LanguageCode || eLang == LanguageCode.LANGUAGE_DEFAULT);
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Sends the crash dumps the program left; this engine writes none, so there is nothing to send (0).</summary>
        public int ProcessMiniDumpFiles(int iOption, string strCopyPath, string strHost, string strPage, int iPort, bool bSsl)
        {
            return 0;
        }

        public int ProcessMiniDumpFiles(int iOption, string strCopyPath, string strHost, string strPage, int iPort, bool bSsl, string strHashKey)
        {
            return 0;
        }

        /// <summary>
        /// The application the design tools work with. When the provider hands out the project item
        /// worked on (EnvDTE.ProjectItem), it is the one of the settings the wizard wrote into the
        /// item's project (InfoDalteRiaInit.xml beside the project file: connections, system, program,
        /// user, password, language), taken as OpenFromPool does, or null when it cannot be opened.
        /// Else it is the initialized current one, else null.
        /// </summary>
        public static Application GetApplicationForDesign(IServiceProvider sp)
        {
            EnvDTE.ProjectItem item = sp == null ? null : sp.GetService(typeof(EnvDTE.ProjectItem)) as EnvDTE.ProjectItem;
            string strSettings = item == null ? null : System.IO.Path.Combine(System.IO.Path.GetDirectoryName(item.ContainingProject.FullName), "InfoDalteRiaInit.xml");
            if (strSettings == null || !System.IO.File.Exists(strSettings))
                return s_current != null && s_current.m_bInitialized ? s_current : null;
            XElement init = XElement.Parse(System.IO.File.ReadAllText(strSettings));
            bool bReuse;
            return OpenFromPool((string)init.Element("SystemName"), (string)init.Element("ProgramName"), (string)init.Element("RepConnectionName"), (string)init.Element("UserName"),
                (string)init.Element("Password"), (LanguageCode)Enum.Parse(typeof(LanguageCode), (string)init.Element("Language")), 0, 0, 0, 0, out bReuse, null,
                (string)init.Element("DataConnectionName"));
        }

        public bool IsProgramStarted()
        {
            return m_bInitialized;
        }
        #endregion

        #region Properties
        public bool PromptLogin { get; set; }
        public IntPtr FatherWnd { get; set; }
        public string SystemName { get; private set; }
        public string ProgramName { get; private set; }
        public string UserName { get; private set; }
        public string CompanyCode { get; private set; }
        public string ConnectionName { get; private set; }
        public LanguageCode LanguageCode { get; private set; }
        public int MiniDumpMode { get; set; }
        public static CharSetOption NativeDllCharSetOption { get { return CharSetOption.Unicode; } }
        public bool IsDetached { get { return !m_bInitialized; } }

        public RowsetDefs RowsetDefs { get { return m_rowsetDefs; } }
        public RowsetTreeDefs RowsetTreeDefs { get { return m_rowsetTreeDefs; } }
        public Macros Macros { get { return m_macros; } }
        public Errors Errors { get { return m_errors; } }
        public Connections Connections { get { return m_connections; } }
        public Tool Tool { get { return m_tool; } }
        public TypedInstance TypedInstance { get { return m_typedInstance; } }
        public Blobs Blobs { get { return m_blobs; } }
        public Connection RepositoryConnection { get { return m_repository; } }
        public SecurityProfiles SecurityProfiles { get { return m_securityProfiles; } }

        /// <summary>The connection rowsets read and write (the repository's unless another is given).</summary>
        public Connection DataConnection
        {
            get { return m_data ?? m_repository; }
            set { m_data = value; }
        }

        /// <summary>The field definition of the active field (the last field changed).</summary>
        public FieldDef ActiveFieldDef { get; private set; }
        #endregion

        #region Init
        public int Init(string strSystem, string strProgram, string strConnection, string strUser, string strPassword, LanguageCode eLang)
        {
            return Init(strSystem, strProgram, strConnection, null, strUser, strPassword, eLang, 0);
        }

        public int Init(string strSystem, string strProgram, string strConnection, string strUser, string strPassword, LanguageCode eLang, int iOptions)
        {
            return Init(strSystem, strProgram, strConnection, null, strUser, strPassword, eLang, iOptions);
        }

        public int Init(string strSystem, string strProgram, string strConnection, string strDataConnection, string strUser, string strPassword, LanguageCode eLang)
        {
            return Init(strSystem, strProgram, strConnection, strDataConnection, strUser, strPassword, eLang, 0);
        }

        /// <summary>
        /// Opens the repository connection, checks the user (through the login dialog when
        /// PromptLogin is set) and loads the system's definitions. 0 when done, else an ErrorCode.
        /// </summary>
        public int Init(string strSystem, string strProgram, string strConnection, string strDataConnection, string strUser, string strPassword,
            LanguageCode eLang, int iOptions)
        {
            if ((iOptions & MicroRepositoryOnly) != 0)
                return GenerateMicroRepository(strSystem, strProgram, strConnection, strUser, strPassword, eLang, iOptions);
            Release();
            m_repository = m_connections.Open(strConnection);
            if (m_repository == null)
            {
                if (PromptLogin)
                    DalteRiaInternal.Dialogs.ShowError(Errors.LastMessage);
                return (int)ErrorCode.ConnectionFailed;
            }
            if (!string.IsNullOrEmpty(strDataConnection) && !Same(strDataConnection, strConnection))
            {
                m_data = m_connections.Open(strDataConnection);
                if (m_data == null)
                    return (int)ErrorCode.ConnectionFailed;
            }
            ErrorCode err = Login.Check(this, m_repository, PromptLogin, ref strUser, strPassword);
            if (err != ErrorCode.errNoError)
                return (int)err;
            SystemName = strSystem;
            ProgramName = strProgram;
            ConnectionName = strConnection;
            UserName = strUser;
            err = RepositoryLoader.Load(this, m_repository, strSystem, strProgram, eLang, out m_iSystemLanguage);
            if (err != ErrorCode.errNoError)
                return (int)err;
            LanguageCode = eLang == LanguageCode.LANGUAGE_DEFAULT ? (LanguageCode)m_iSystemLanguage : eLang;
            m_bInitialized = true;
            if (s_current == null)
                s_current = this;
            return 0;
        }

        // Init options: only write the program's micro repository, with no output or its log in a file.
        private const int MicroRepositoryOnly = 0x2000, NoOutput = 0x4000, OutputToLogFile = 0x8000;

        /// <summary>
        /// Writes the micro repository of a program in one language, the definitions it loads
        /// (rowsets with their fields, rowset trees with their nodes), as "SYSTEM.PROGRAM.LANGUAGE.xml"
        /// in the "urep" folder beside the log file, through an application of its own, so this
        /// one stays as it is. The outcome goes to the log file (Tool.GetDir(DIR_PRG)), to a
        /// message, or nowhere, as the options ask.
        /// </summary>
        private int GenerateMicroRepository(string strSystem, string strProgram, string strConnection, string strUser, string strPassword,
            LanguageCode eLang, int iOptions)
        {
            string strLog;
            int err;
            using (Application app = new Application())
            {
                err = app.Init(strSystem, strProgram, strConnection, null, strUser, strPassword, eLang, 0);
                if (err != 0)
                    strLog = string.Format(CultureInfo.InvariantCulture, "{0}.{1} ({2}): {3} {4}", strSystem, strProgram, (int)eLang, (ErrorCode)err, app.Errors.LastMessage);
                else
                {
                    string strFile = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(m_tool.GetDir(DirType.DIR_PRG)), "urep"),
                        string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.xml", strSystem, strProgram, (int)eLang));
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(strFile));
                    using (System.Xml.XmlWriter w = System.Xml.XmlWriter.Create(strFile, new System.Xml.XmlWriterSettings { Indent = true }))
                    {
                        w.WriteStartElement("MicroRepository");
                        w.WriteAttributeString("system", strSystem);
                        w.WriteAttributeString("program", strProgram);
                        w.WriteAttributeString("language", ((int)app.LanguageCode).ToString(CultureInfo.InvariantCulture));
                        foreach (RowsetDef rsd in app.RowsetDefs)
                        {
                            w.WriteStartElement("Rowset");
                            w.WriteAttributeString("name", rsd.Name);
                            w.WriteAttributeString("table", rsd.TableName ?? string.Empty);
                            foreach (FieldDef fd in rsd.FieldDefs)
                            {
                                w.WriteStartElement("Field");
                                w.WriteAttributeString("name", fd.Name);
                                w.WriteAttributeString("column", fd.ColPhysName ?? string.Empty);
                                w.WriteAttributeString("type", ((int)fd.Type).ToString(CultureInfo.InvariantCulture));
                                w.WriteAttributeString("state", ((int)fd.Options).ToString(CultureInfo.InvariantCulture));
                                w.WriteAttributeString("prompt", fd.Prompt ?? string.Empty);
                                w.WriteEndElement();
                            }
                            w.WriteEndElement();
                        }
                        foreach (RowsetTreeDef rstd in app.RowsetTreeDefs)
                        {
                            w.WriteStartElement("RowsetTree");
                            w.WriteAttributeString("name", rstd.Name);
                            WriteNodes(w, rstd.Nodes);
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                    strLog = string.Format(CultureInfo.InvariantCulture, "{0}.{1} ({2}): {3} rowsets, {4} rowset trees written to {5}",
                        strSystem, strProgram, (int)eLang, app.RowsetDefs.Count, app.RowsetTreeDefs.Count, strFile);
                }
            }
            if ((iOptions & OutputToLogFile) != 0)
                System.IO.File.AppendAllText(m_tool.GetDir(DirType.DIR_PRG), strLog + Environment.NewLine);
            else if ((iOptions & NoOutput) == 0 && err != 0)
                Dialogs.ShowError(strLog);
            else if ((iOptions & NoOutput) == 0)
                Dialogs.ShowInformation(strLog);
            return err;
        }

        private static void WriteNodes(System.Xml.XmlWriter w, RowsetTreeDefNodes nodes)
        {
            foreach (RowsetTreeDefNode node in nodes)
            {
                w.WriteStartElement("Node");
                w.WriteAttributeString("rowset", node.Name);
                WriteNodes(w, node.Nodes);
                w.WriteEndElement();
            }
        }

        /// <summary>Closes the connections and forgets the definitions; the object can be initialized again.</summary>
        public void Release()
        {
            foreach (Connection c in new List<Connection>(m_connections))
                c.Close();
            m_repository = m_data = null;
            m_rowsetDefs.Clear();
            m_rowsetTreeDefs.Clear();
            m_macros.Clear();
            m_atoms.Clear();
            m_bInitialized = false;
        }

        /// <summary>Releases the current application, which can then be initialized again.</summary>
        public static void Reset()
        {
            if (s_current != null)
                s_current.Release();
        }

        public void Dispose()
        {
            Release();
            lock (s_pool)
                s_pool.Remove(this);
            if (ReferenceEquals(s_current, this))
                s_current = m_previous != null && m_previous.m_bInitialized ? m_previous : null;
        }

        internal void AddDefinitions(IEnumerable<RowsetDefData> rowsets, IEnumerable<RowsetTreeDefData> trees, IEnumerable<MacroData> macros)
        {
            foreach (RowsetDefData d in rowsets)
                m_rowsetDefs.Add(CreateObj<RowsetDef>(d, null));
            foreach (RowsetTreeDefData d in trees)
                m_rowsetTreeDefs.Add(CreateObj<RowsetTreeDef>(d, null));
            foreach (MacroData d in macros)
                m_macros.Add(CreateObj<Macro>(d, null));
        }

        internal AtomTable Atoms { get { return m_atoms; } }
        #endregion

        #region Factories
        public object GetObjFactory(Type type)
        {
            object f;
            return m_factories.TryGetValue(type, out f) ? f : DefaultFactory.Instance;
        }

        public void SetObjFactory(Type type, object factory)
        {
            m_factories[type] = factory;
        }

        /// <summary>Builds an engine object through the factory registered for its type.</summary>
        internal T CreateObj<T>(object data, object owner, object extra = null) where T : DalteRiaObject
        {
            IntPtr handle = ObjTable.Add(new ObjInit { App = this, Data = data, Owner = owner, Extra = extra });
            IObjFactory factory = GetObjFactory(typeof(T)) as IObjFactory ?? DefaultFactory.Instance;
            try
            {
                return (T)factory.CreateObject(typeof(T), handle);
            }
            catch
            {
                ObjTable.Remove(handle);
                throw;
            }
        }
        #endregion

        #region Atoms, choice lists, fields
        public string GetAtomText(string strName)
        {
            return GetAtomText(strName, AtomType.UNDEFINED);
        }

        /// <summary>The atom's text in the application's language (else the system's, else any); its name when missing.</summary>
        public string GetAtomText(string strName, AtomType eType)
        {
            string s = m_atoms.Find(strName, eType, (int)LanguageCode, m_iSystemLanguage);
            return s ?? strName;
        }

        public bool IsAtomExist(string strName)
        {
            return m_atoms.Find(strName, AtomType.UNDEFINED, (int)LanguageCode, m_iSystemLanguage) != null;
        }

        public bool IsAtomExist(string strName, AtomType eType)
        {
            return m_atoms.Find(strName, eType, (int)LanguageCode, m_iSystemLanguage) != null;
        }

        public ChoiceList CreateChoiceList(ChoiceType eType)
        {
            return CreateChoiceList(eType, null);
        }

        public ChoiceList CreateChoiceList(ChoiceType eType, string strList)
        {
            ChoiceList cl = CreateObj<ChoiceList>(eType, null);
            if (!string.IsNullOrEmpty(strList))
                cl.List = strList;
            return cl;
        }

        /// <summary>A field's choice list: its choice text (an atom name, "@" before it or not, or the list itself), or the rows of its SQL atom.</summary>
        internal ChoiceList BuildFieldChoiceList(FieldDef fd)
        {
            ChoiceList cl = CreateObj<ChoiceList>(ChoiceType.CHOICE_TYPE_STRING, fd);
            string strText = fd.m_data.ChoiceText;
            if (!string.IsNullOrEmpty(strText))
                cl.List = IsAtomExist(strText.TrimStart('@')) ? GetAtomText(strText.TrimStart('@')) : strText;
            else if (!string.IsNullOrEmpty(fd.m_data.ChoiceSqlName) && DataConnection != null)
            {
                FieldEventArgs e = new FieldEventArgs(null);
                if (FldBeforeReadChoiceList != null)
                    FldBeforeReadChoiceList(fd, e);
                if (e.EventState == EventState.sdStateOk)
                    cl.BuildFromDb(DataConnection, GetAtomText(fd.m_data.ChoiceSqlName, AtomType.SQLCOMMAND));
            }
            return cl;
        }

        /// <summary>A field definition by rowset and field name, null when unknown.</summary>
        public FieldDef FieldDef(string strRowset, string strField)
        {
            RowsetDef def = m_rowsetDefs[strRowset];
            return def == null ? null : def.FieldDefs[strField];
        }

        /// <summary>A default value: "TODAY"/"NOW", the user name for "USER", else the text itself.</summary>
        internal string ExpandDefault(string strDefault)
        {
            if (string.IsNullOrEmpty(strDefault))
                return null;
            switch (strDefault.ToUpperInvariant())
            {
                case "TODAY":
                case "NOW":
                    return DateTime.Now.ToString(FieldDateTime.Format, CultureInfo.InvariantCulture);
                case "USER":
                    return UserName;
                default:
                    return strDefault;
            }
        }

        /// <summary>
        /// The host variable (":SDVALUEn", one a value) that stands for a value in a where clause
        /// the framework writes and keeps as text: the engine binds it to that value wherever the
        /// text runs, later reads of the kept clause included.
        /// </summary>
        internal string BindValue(string strValue)
        {
            string strName;
            strValue = strValue ?? string.Empty;
            if (!m_valueNames.TryGetValue(strValue, out strName))
            {
                strName = "SDVALUE" + m_boundValues.Count;
                m_valueNames[strValue] = strName;
                m_boundValues[strName] = strValue;
            }
            return ":" + strName;
        }

        /// <summary>The value a host variable of BindValue stands for, null for another name.</summary>
        internal string BoundValue(string strName)
        {
            string strValue;
            return m_boundValues.TryGetValue(strName, out strValue) ? strValue : null;
        }
        #endregion

        #region Events
        public event FldChangeEventHandler FldChange;
        public event FldValidChrEventHandler FldValidChr;
        public event FldOnErrorEventHandler FldOnError;
        public event FldGetDefAnsEventHandler FldGetDefAns;
        public event FldBeforeValidAnsEventHandler FldBeforeValidAns;
        public event FldAfterValidAnsEventHandler FldAfterValidAns;
        public event FldBeforeJoinEventHandler FldBeforeJoin;
        public event FldAfterJoinEventHandler FldAfterJoin;
        public event FldBeforeReadChoiceListEventHandler FldBeforeReadChoiceList;
        public event DbBeforeReadLineEventHandler DbBeforeReadLine;
        public event DbAfterReadLineEventHandler DbAfterReadLine;
        public event DbBeforeDelLineEventHandler DbBeforeDelLine;
        public event DbBeforeInsLineEventHandler DbBeforeInsLine;
        public event DbBeforeUpdLineEventHandler DbBeforeUpdLine;
        public event DbBeforeReadRowsetTreeEventHandler DbBeforeReadRowsetTree;
        public event DbAfterReadRowsetTreeEventHandler DbAfterReadRowsetTree;
        public event DbEngineBeforeDispErrEventHandler DbEngineBeforeDispErr;
        /// <summary>Called when a rowset's line is made current to be shown (SelectLine's bDisplayLine): the field controls show it.</summary>
        internal Action<Rowset> LineDisplayed;

        private readonly HashSet<Event> m_offEvents = new HashSet<Event>();

        /// <summary>Turns the listed events off (bOn false) or on again.</summary>
        public void SetEventState(EventMode eMode, bool bOn, params Event[] arrEvents)
        {
            foreach (Event ev in arrEvents)
                if (bOn)
                    m_offEvents.Remove(ev);
                else
                    m_offEvents.Add(ev);
        }

        internal void OnFldChange(FieldGenEventArgs e)
        {
            if (e.FldEvent == FldEvent.FLDEV_AFTERUPDATE)
                ActiveFieldDef = e.FieldDef;
            if (FldChange != null && !m_offEvents.Contains(Event.SetFieldB))
                FldChange(e.Field, e);
        }

        /// <summary>
        /// The native join of a field set: when its column is a source column of a join of its rowset's
        /// spicing, the join's fields take the joined row's values (none when no row joins), as a read
        /// gives them. FldBeforeJoin may skip it (SkipNativeAndCCBefore, Cancel); FldAfterJoin follows.
        /// </summary>
        internal void OnFldJoin(Field f, int iLine)
        {
            Rowset rs = f.Rowset;
            foreach (JoinDefinition j in rs.RowsetDef.Spicing.JoinDefinitions)
            {
                if (!j.JoinColumns.Exists(c => string.Equals(c.SourceTableColumn, f.FieldDef.ColPhysName, StringComparison.OrdinalIgnoreCase)))
                    continue;
                FieldEventArgs e = new FieldEventArgs(f);
                if (FldBeforeJoin != null)
                    FldBeforeJoin(f, e);
                if ((e.EventState & (EventState.SkipNativeAndCCBefore | EventState.Cancel)) == 0)
                {
                    // the line's values of the source columns, the field set giving its own
                    List<string> conds = new List<string>(), cols = new List<string>();
                    foreach (JoinColumns c in j.JoinColumns)
                    {
                        Field src = string.Equals(c.SourceTableColumn, f.FieldDef.ColPhysName, StringComparison.OrdinalIgnoreCase) ? f
                            : new List<Field>(rs.Fields).Find(x => string.Equals(x.FieldDef.ColPhysName, c.SourceTableColumn, StringComparison.OrdinalIgnoreCase));
                        conds.Add(j.Reference + "." + c.JoinTableColumn + "=" + BindValue(src == null ? null : src.GetValue(iLine, false)));
                    }
                    List<Field> dest = j.DestinationFields.ConvertAll(n => rs.Fields[n]).FindAll(x => x != null);
                    dest.ForEach(x => cols.Add(j.Reference + "." + x.FieldDef.ColPhysName));
                    SqlCursor cur;
                    if (dest.Count > 0 && DataConnection.Execute("SELECT " + string.Join(", ", cols.ToArray()) + " FROM " + j.JoinTableName + " " + j.Reference
                        + " WHERE " + string.Join(" AND ", conds.ToArray()), out cur) == 0)
                        using (cur)
                        {
                            bool bFound = cur.Fetch() == 0;
                            for (int i = 0; i < dest.Count; i++)
                                dest[i].SetValue(iLine, false, SetFieldOpt.Normal, bFound ? cur.GetColumnValue(i) : null);
                        }
                }
                if ((e.EventState & (EventState.SkipCCAfterMask | EventState.Cancel)) == 0 && FldAfterJoin != null)
                    FldAfterJoin(f, new FieldEventArgs(f));
            }
        }

        /// <summary>Raised by the field controls when a typed answer is validated: before it is set, then after.</summary>
        internal void OnFldValidAns(bool bAfter, FieldEventArgs e)
        {
            if (!bAfter && FldBeforeValidAns != null)
                FldBeforeValidAns(e.Field, e);
            else if (bAfter && FldAfterValidAns != null)
                FldAfterValidAns(e.Field, e);
        }

        /// <summary>Raised by the field controls for each typed character (e.Character).</summary>
        internal void OnFldValidChr(FieldGenEventArgs e)
        {
            if (FldValidChr != null)
                FldValidChr(e.Field, e);
        }

        /// <summary>Raised by the field controls when an answer is refused (e.ErrorText).</summary>
        internal void OnFldOnError(FieldGenEventArgs e)
        {
            if (FldOnError != null)
                FldOnError(e.Field, e);
        }

        /// <summary>
        /// Raised before a repository error is shown; false when a handler made it fatal (the
        /// operation stops), else the error is shown and the operation goes on.
        /// </summary>
        internal bool OnDbEngineBeforeDispErr(DbErrorEventArgs e)
        {
            if (DbEngineBeforeDispErr != null)
                DbEngineBeforeDispErr(this, e);
            if (e.RetCode == EventState.EventStateFatal)
                return false;
            DalteRiaInternal.Dialogs.ShowError(e.Message);
            return true;
        }

        internal void OnDbBeforeReadLine(RowsetEventArgs e)
        {
            if (DbBeforeReadLine != null)
                DbBeforeReadLine(e.Rowset, e);
        }

        internal void OnDbAfterReadLine(RowsetEventArgs e)
        {
            if (DbAfterReadLine != null)
                DbAfterReadLine(e.Rowset, e);
        }

        internal void OnDbBeforeLine(LineOperationType eOp, RowsetEventArgs e)
        {
            if (eOp == LineOperationType.Delete && DbBeforeDelLine != null)
                DbBeforeDelLine(e.Rowset, e);
            else if (eOp == LineOperationType.Insert && DbBeforeInsLine != null)
                DbBeforeInsLine(e.Rowset, e);
            else if (eOp == LineOperationType.Update && DbBeforeUpdLine != null)
                DbBeforeUpdLine(e.Rowset, e);
        }

        internal void OnDbBeforeReadRowsetTree(RowsetTreeEventArgs e)
        {
            if (DbBeforeReadRowsetTree != null)
                DbBeforeReadRowsetTree(e.RowsetTree, e);
        }

        internal void OnDbAfterReadRowsetTree(RowsetTreeEventArgs e)
        {
            if (DbAfterReadRowsetTree != null)
                DbAfterReadRowsetTree(e.RowsetTree, e);
        }
        #endregion
    }
}
