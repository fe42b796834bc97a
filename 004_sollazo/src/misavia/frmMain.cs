/*
 * Starts a desktop studio tool and hosts its small main window, which opens the repository,
 * security and UDA editors. Main calls Loader, which parses the command line, runs add-on hooks,
 * shows the splash screen, creates and logs into the application, and checks that the assembly
 * version matches the repository. On success, Main sets up localized message box buttons and runs
 * frmMain. The constructor registers object factories, builds the security object, narrows the
 * requested editors to what the user may use, and opens them when the form is first shown. Static
 * fields filled by Loader, such as the sqld.ini path, are read later by the form. The main window
 * hides whenever an editor opens and closes once no managed child form and no security console
 * remain.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalteRia;
using System.Resources;
using System.Globalization;
using DalteRia.Framework.Window;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;


namespace misavia
{
	/// <summary>
	/// Form for misavia
	/// </summary>
	public class frmMain : DalteRia.Toolkit.Window.Ext.frmBaseMain
	{
    // class private members
    private static bool                     m_bSQLDesignMode = false;
    /// <summary>
    /// Null while no security console is open; ShowSecurityConsole creates it and
    /// OnSecurityConsoleProtecTerminate disposes it and resets it to null.
    /// </summary>
    private sdProtec.SCProtec               m_securityConsole;
    private sdProtec.Security               m_security;
    /// <summary>
    /// Static so Loader can call its before-connect and after-connect hooks before any form exists.
    /// </summary>
    private static AddOnManager             m_addOnManager = new AddOnManager();
    /// <summary>
    /// Filled by Loader from the /S: or -S: option, upper-cased like every option; stays empty when
    /// the option is absent.
    /// </summary>
    private static String                   m_strSqldIniPath = String.Empty;
    private static bool                     m_bUseOldHierarchy = false;
    /// <summary>
    /// Created only in SQL design mode; null otherwise.
    /// </summary>
    private SQLDPrgLauncher                 m_sqldPrgLauncher;
    private HierarchyTranslator             m_hierarchyTranslator = null;
    /// <summary>
    /// Editors to open automatically on first show, already narrowed by the user's permissions in
    /// the constructor.
    /// </summary>
    private bool                            m_bRepositoryEditor = false;
    private bool                            m_bProtecEditor     = false;
    private bool                            m_bUDAEditor        = false;
    /// <summary>
    /// Lets LoadState apply the saved layout only once per form instance.
    /// </summary>
    private bool                            m_bStateLoaded;
    private DevComponents.DotNetBar.DotNetBarManager dotNetBarManagerMain;
    private DevComponents.DotNetBar.DockSite barLeftDockSite;
    private DevComponents.DotNetBar.DockSite barRightDockSite;
    private DevComponents.DotNetBar.DockSite barTopDockSite;
    private DevComponents.DotNetBar.DockSite barBottomDockSite;
    private System.Windows.Forms.ImageList imageList16x16;
    private System.Windows.Forms.ImageList imageList32X32;
    private System.ComponentModel.IContainer components;

		/// <summary>
    /// get the SQL Design mode
    /// </summary>
    public static bool SQLDesignMode 
    {
      // Static, and set only by the constructor, so it reads false until the main form has been
      // built.
      get { return m_bSQLDesignMode; }
    }

    /// <summary>
    /// get if use old hierarchy mode
    /// </summary>
    public static bool UseOldHierarchy
    {
      // Static; Loader already forces this true in SQL design mode before the constructor stores
      // it.
      get { return m_bUseOldHierarchy; }
    }

    /// <summary>
		/// Constructor
		/// </summary>
    public frmMain(DalteRia.Application app, bool bSqlDesignMode, ref bool bRepositoryEditor, ref bool bProtecEditor, ref bool bUDAEditor, bool bUseOldHierarchy)
		{
      
      // Factories are registered before the designer code and the rest of setup run, and before
      // anything else in the constructor touches the types they handle.
      InitFactory(app, bUseOldHierarchy);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
      
      // Null here tells ShowSecurityConsole and ChildFormClosing that no console is open yet.
      m_securityConsole = null;

      // intialiaze the Security.
      m_security = new sdProtec.Security(app);
      // The Security property returns m_security, so these checks must follow its creation. Each
      // requested editor stays true only if the user also has the matching right, and the narrowed
      // value is written back to the caller through ref.
      bRepositoryEditor &= Security.IsRepUser();
      bProtecEditor     &= Security.IsProtecUser();
      bUDAEditor        &= Security.IsUDAUser();

      // intialize SQLDPrgLauncher with the corresponding parameters
      m_sqldPrgLauncher = bSqlDesignMode ? new SQLDPrgLauncher(app, SqlDIniPath) : null ;

      // set sqlDesignMode. RoadMap shall then use it. It will also be used by
      // the security library
      m_bSQLDesignMode = bSqlDesignMode;
      // Passes the inverse of the SQL design flag, so a normal launch sets the mode to true and a
      // -sqld launch sets it to false.
      SCStudioHelper.PrgSetDalteRiaModeV(!m_bSQLDesignMode);

      // set use old hierarchy
      m_bUseOldHierarchy = bUseOldHierarchy;

      // The TITLE_MAIN message is formatted with the connection name and the user name.
      Text = app.Tool.FormatMessage(app.GetAtomText("TITLE_MAIN", AtomType.MESSAGE), app.DataConnection.Name, app.UserName);

      // There is one layout file per user name in the INI files directory. For example, user BOB
      // gets "DalteRiaStudio_BOB.cfg".
      String strConfigFile = Path.Combine(app.Tool.GetDir(DirType.INI_FILES), "DalteRiaStudio_" + app.UserName + ".cfg");
      // Hands the per-user layout file path to the base class, along with an empty list and the
      // txtfrmMain text section.
      InitV(app, new ArrayList(), null, strConfigFile, "txtfrmMain");

      // Reads studio.ico as an embedded resource scoped to this form type's namespace, replacing
      // the icon set by the designer code.
      Icon = new Icon(this.GetType(), "studio.ico");

      // Must be false before the first LoadState call, or the saved layout would never be applied.
      m_bStateLoaded = false;

      // Stored for OnShown, because the editors can only be opened after the window exists.
      m_bRepositoryEditor = bRepositoryEditor;
      m_bProtecEditor     = bProtecEditor;
      m_bUDAEditor        = bUDAEditor;

      // A static setting on frmSBDirectSearch, made once here before any editor form can be
      // created.
      frmSBDirectSearch.IgnoreFldHavingAttribute("ISNOTDIRSRCHFLD", "0");
    }

    /// <summary>
    /// disposing
    /// </summary>
    /// <param name="bDisposing">disposing flag</param>
    protected override void Dispose(bool bDisposing)
    {
      // Managed members are released only on an explicit dispose, not when called from a
      // finalizer.
      if (bDisposing)
      {
        if (components != null)
        {
            components.Dispose();
        }

        if (m_security != null)
        {
          m_security.Dispose();
          // Cleared so that a second Dispose call skips the security object.
          m_security = null;
        }
      }

      base.Dispose(bDisposing);
    }

    /// <summary>
    /// On shown. Launch sotware that should be automatically opened.
    /// </summary>
    /// <param name="e">event args</param>
    protected override void OnShown(EventArgs e)
    {
      // The base runs first, so the window is shown before any editor is opened.
      base.OnShown(e);

      // Several flags can be set at once. The editors then open in this order, each hiding the
      // main window first.
      if (m_bRepositoryEditor)
      {
        OnToolsRepEditorClick();
      }

      if (m_bProtecEditor)
      {
        OnToolsSecEditorClick();
      }

      if (m_bUDAEditor)
      {
        OnToolsUDAEditorClick();
      }
    }

    /// <summary>
    /// InitFactory
    /// </summary>
    private void InitFactory(DalteRia.Application app, bool bUseOldHierarchy)
    {
      // Created first because the factory built just below receives it, and the
      // HierarchyTranslator property returns it later.
      m_hierarchyTranslator = new HierarchyTranslator(bUseOldHierarchy);

      HierarchyTranslator.StudioFactory factory = new HierarchyTranslator.StudioFactory(app,
                                                                                        m_hierarchyTranslator,
                                                                                        bUseOldHierarchy);

      // register the factory for manipulated types
      app.SetObjFactory(typeof(RowsetTreeDef),       factory);
      // One shared factory instance is registered for each of the five types.
      app.SetObjFactory(typeof(DalteRia.Macro),         factory);
      app.SetObjFactory(typeof(FieldDef),            factory);
      app.SetObjFactory(typeof(Field),               factory);
      app.SetObjFactory(typeof(ChoiceList),          factory);
    }

    /// <summary>
    /// Called to load custom user interface state
    /// </summary>
    /// <param name="configHelper">the configuration helper</param>
    /// <param name="node">the node holding the user interface state</param>
    public override void LoadState(UIConfigurationHelper configHelper, System.Xml.XmlNode node)
    {
      // The current size is captured before the base restores the saved state, then put back. The
      // saved layout can therefore change everything except the window size.
      Size sz = Size;

      if (!m_bStateLoaded)
      {
        // Later calls with a newer node are ignored once a layout has been applied.
        base.LoadState(configHelper, node);
        Size = sz;
        m_bStateLoaded = true;
      }
    }

    /// <summary>
    /// Get Security 
    /// </summary>
    public sdProtec.Security Security
    {
      // Never null between construction and Dispose, which sets it to null.
      get { return m_security; }
    }

		/// <summary>
    /// Get Sqld Program Launcher
    /// </summary>
    public SQLDPrgLauncher SqlDPrgLauncher
    {
      // Null unless the application was started in SQL design mode.
      get { return m_sqldPrgLauncher; }
    }

		/// <summary>
    /// Get Hierarchy Translator
    /// </summary>
    public HierarchyTranslator HierarchyTranslator
    {
      get { return m_hierarchyTranslator; }
    }

    /// <summary>
    /// Get Sqld Ini file path
    /// </summary>
    public String SqlDIniPath
    {
      // Empty unless the command line gave an -S: file.
      get { return m_strSqldIniPath;  }      
    }

    /// <summary>
    /// InitCmd. Init the Command Holder, UI Commands and state.
    /// </summary>
    public override void InitToolsCmd(DevComponents.DotNetBar.ButtonItem miTools, DevComponents.DotNetBar.Bar barTools, DalteRia.Toolkit.Window.CmdHolder cmdHolder)
    {
      // Tool Menu
      DevComponents.DotNetBar.ButtonItem miToolsRepEditor = null;
      // Items missing from the menu or bar stay null and get no trigger below. The method serves
      // both the main menu and the security console's menu and bar.
      DevComponents.DotNetBar.ButtonItem barToolsRepEditor = null;
      DevComponents.DotNetBar.ButtonItem miToolsSecEditor = null;
      DevComponents.DotNetBar.ButtonItem barToolsSecEditor = null;
      DevComponents.DotNetBar.ButtonItem miToolsUDAEditor = null;
      DevComponents.DotNetBar.ButtonItem barToolsUDAEditor = null;

      if (miTools != null)
      {
          // Items are found by their name key, so any item built elsewhere must use the same names
          // (miToolsRepEditor, miToolsSecEditor, miToolsUDAEditor).
          if (miTools.SubItems.Contains("miToolsRepEditor"))
          {
              miToolsRepEditor = (DevComponents.DotNetBar.ButtonItem)miTools.SubItems["miToolsRepEditor"];
          }
          if (miTools.SubItems.Contains("miToolsSecEditor"))
          {
              miToolsSecEditor = (DevComponents.DotNetBar.ButtonItem)miTools.SubItems["miToolsSecEditor"];
          }
          if (miTools.SubItems.Contains("miToolsUDAEditor"))
          {
              miToolsUDAEditor = (DevComponents.DotNetBar.ButtonItem)miTools.SubItems["miToolsUDAEditor"];
          }
      }
      if (barTools != null)
      {
          // Bar lookups check the menu for the same key, so a bar button is only wired when the
          // menu also holds a matching item.
          if (miTools.SubItems.Contains("miToolsRepEditor"))
          {
              barToolsRepEditor = (DevComponents.DotNetBar.ButtonItem)barTools.Items["miToolsRepEditor"];
          }
          if (miTools.SubItems.Contains("miToolsSecEditor"))
          {
              barToolsSecEditor = (DevComponents.DotNetBar.ButtonItem)barTools.Items["miToolsSecEditor"];
          }
          if (miTools.SubItems.Contains("miToolsUDAEditor"))
          {
              barToolsUDAEditor = (DevComponents.DotNetBar.ButtonItem)barTools.Items["miToolsUDAEditor"];
          }
      }

      // Add Cmd
      cmdHolder.AddCmd("ToolsRepEditor", new DalteRia.Toolkit.Window.CmdHolder.OnCommand(OnToolsRepEditorClick), Security.IsRepUser() ? DalteRia.Toolkit.Window.CmdHolder.CmdStateE.CMD_STATE_ENABLED : DalteRia.Toolkit.Window.CmdHolder.CmdStateE.CMD_STATE_DISABLED);
      // Each command starts enabled or disabled from the same permission checks the constructor
      // uses. The triggers below tie the menu item and the bar button to the same command, so both
      // share that state.
      cmdHolder.AddCmd("ToolsSecEditor", new DalteRia.Toolkit.Window.CmdHolder.OnCommand(OnToolsSecEditorClick), Security.IsProtecUser() ? DalteRia.Toolkit.Window.CmdHolder.CmdStateE.CMD_STATE_ENABLED : DalteRia.Toolkit.Window.CmdHolder.CmdStateE.CMD_STATE_DISABLED);
      cmdHolder.AddCmd("ToolsUDAEditor", new DalteRia.Toolkit.Window.CmdHolder.OnCommand(OnToolsUDAEditorClick), Security.IsUDAUser()    ? DalteRia.Toolkit.Window.CmdHolder.CmdStateE.CMD_STATE_ENABLED : DalteRia.Toolkit.Window.CmdHolder.CmdStateE.CMD_STATE_DISABLED);

      // Add Cmd Trigger
      if (miToolsRepEditor != null)
        cmdHolder.AddTrigger(null, "ToolsRepEditor",  miToolsRepEditor);
      // A command can get up to two triggers, one from the menu and one from the bar.
      if (barToolsRepEditor != null)
        cmdHolder.AddTrigger(null, "ToolsRepEditor",  barToolsRepEditor);

      if (miToolsSecEditor != null)
        cmdHolder.AddTrigger(null, "ToolsSecEditor",  miToolsSecEditor);
      if (barToolsSecEditor != null)
        cmdHolder.AddTrigger(null, "ToolsSecEditor",  barToolsSecEditor);

      if (miToolsUDAEditor != null)
        cmdHolder.AddTrigger(null, "ToolsUDAEditor",  miToolsUDAEditor);
      if (barToolsUDAEditor != null)
        cmdHolder.AddTrigger(null, "ToolsUDAEditor",  barToolsUDAEditor);
    }

    /// <summary>
    /// Initialize menus
    /// </summary>
    protected override void InitMenu()
    {
      // Menu
      DevComponents.DotNetBar.Bar barMenu = dotNetBarManagerMain.Bars["mnuMain"];
      // Hides the windows menu because this main window only launches separate editors.
      barMenu.Items["miWindows"].Visible = false;
       
      //Navigation Bar
      DevComponents.DotNetBar.Bar barNavigate = dotNetBarManagerMain.Bars["barNavigate"];

      // File Menu
      DevComponents.DotNetBar.ButtonItem miFile = (DevComponents.DotNetBar.ButtonItem)barMenu.Items["miFile"];
      // Hides the save-configuration item, though its OnFileSaveConfigClick override stays in
      // place.
      miFile.SubItems["miFileSaveConfig"].Visible = false;
      // miFileExit is fetched now so it can be bound to the FileExit command below.
      DevComponents.DotNetBar.ButtonItem miFileExit  = (DevComponents.DotNetBar.ButtonItem)miFile.SubItems["miFileExit"];

      // Tool Menu
      DevComponents.DotNetBar.ButtonItem miTools = (DevComponents.DotNetBar.ButtonItem)barMenu.Items["miTools"];
      // The navigation bar serves as the tools bar, and m_cmdHolder is the base class's command
      // holder.
      InitToolsCmd(miTools, barNavigate, m_cmdHolder);

      // Help Menu
      DevComponents.DotNetBar.ButtonItem miHelp = (DevComponents.DotNetBar.ButtonItem)barMenu.Items["miHelp"];
      // The help items are looked up here and bound to commands below.
      DevComponents.DotNetBar.ButtonItem miHelpContent = (DevComponents.DotNetBar.ButtonItem)miHelp.SubItems["miHelpContent"];
      DevComponents.DotNetBar.ButtonItem miHelpAbout   = (DevComponents.DotNetBar.ButtonItem)miHelp.SubItems["miHelpAbout"];



      // These three commands are always enabled, unlike the permission-driven tool commands.
      m_cmdHolder.AddCmd("FileExit",    new CmdHolder.OnCommand(OnFileExitClick), CmdHolder.CmdStateE.CMD_STATE_ENABLED);
      m_cmdHolder.AddCmd("HelpContent", new CmdHolder.OnCommand(OnHelpContentClick),  CmdHolder.CmdStateE.CMD_STATE_ENABLED);
      m_cmdHolder.AddCmd("HelpAbout",   new CmdHolder.OnCommand(OnHelpAboutClick),    CmdHolder.CmdStateE.CMD_STATE_ENABLED);

      // Each command is bound to its one menu item, with null as the first argument, matching the
      // tool triggers.
      m_cmdHolder.AddTrigger(null, "FileExit",    miFileExit);
      m_cmdHolder.AddTrigger(null, "HelpContent", miHelpContent);
      m_cmdHolder.AddTrigger(null, "HelpAbout",   miHelpAbout);

      // have to do our custom tasks once the base class called it
      base.InitMenu();

      // translate
      BaseControlTextTranslator.TranslateControl(this);

      // Hidden after translation, yet its command and trigger stay registered.
      miHelpContent.Visible = false;
  }

    /// <summary>
    /// Called when file save configuration is clicked.
    /// </summary>
    protected override void OnFileSaveConfigClick()
    {
      // Both success and failure are reported with message boxes; a failure shows the exception
      // message followed by its stack trace.
      try
      {
        // Saves the current layout through the base class.
        SaveConfigurationToFile();
        // Both the message and the caption come from message atoms.
        MessageBox.Show(m_app.GetAtomText("CONFIGURATION_SAVED", AtomType.MESSAGE), m_app.GetAtomText("TITLE_CONFIGURATION_SAVED", AtomType.MESSAGE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      catch (Exception ex)
      {
        // The failure caption is read from the error atoms, not the message atoms.
        MessageBox.Show(ex.Message + ex.StackTrace, m_app.GetAtomText("TITLE_CONFIGURATION_NOT_SAVED", AtomType.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Called on File Exit click
    /// </summary>
    private void OnFileExitClick()
    {
      // Closing ends Application.Run in Main, which then runs Main's finally block.
      this.Close();
    }

    /// <summary>
    /// Enum EditorTypeE
    /// </summary>
    public enum EditorTypeE
    {
      /// <summary>
      /// RepEdit and UDAEdit map to frmEditor forms; SecEdit is handled by ShowSecurityConsole
      /// instead.
      /// </summary>
      RepEdit,
      SecEdit,
      UDAEdit
    };

    /// <summary>
    /// CreateEditor
    /// </summary>
    public void CreateEditor(EditorTypeE eType)
    {     
      // Stays null for SecEdit, so the creation switch below does nothing for it.
      frmEditor editor = null;

      // An existing editor of the same type is looked up first. A second RepEdit request therefore
      // activates the open frmMultiRepEditor instead of creating another one.
      switch (eType)
      {
        // FindManagedForm looks among the managed child forms for one of the exact type.
        case EditorTypeE.RepEdit: editor = (frmEditor) FindManagedForm(typeof(frmMultiRepEditor));
                                  break;
                  
        // The security console is not a frmEditor and keeps its own single-instance check.
        case EditorTypeE.SecEdit: ShowSecurityConsole();
                                  break;

        // The UDA editor follows the same find-then-create pattern as the repository editor.
        case EditorTypeE.UDAEdit: editor = (frmEditor) FindManagedForm(typeof(frmUDAEditor));
                                  break;
      }

      // An existing editor is only activated, never created a second time.
      if (editor != null)
        editor.Activate();
      else
      {
        // This second switch has no SecEdit case, since the console was already shown above.
        switch (eType)
        {
          // The editor is built with this form as its argument.
          case EditorTypeE.RepEdit: editor = new frmMultiRepEditor(this);
                                    break;

          // The UDA editor is built the same way as the repository editor.
          case EditorTypeE.UDAEdit: editor = new frmUDAEditor(this);
                                    break;
        }

        // Shown modeless and owned by the main window.
        if (editor != null)
          editor.Show(this);
      }
    }

    /// <summary>
    /// Called on ToolsRepEditor click
    /// </summary>
    private void OnToolsRepEditorClick()
    {
      // The main window is hidden before the editor opens. It is not shown again here; it closes
      // through ChildFormClosing or the console terminate handler when the last editor goes.
      Visible = false;
      // CreateEditor reuses an existing repository editor if one is open.
      CreateEditor(EditorTypeE.RepEdit);
    }

    /// <summary>
    /// Called on ToolsSecEditor click
    /// </summary>
    private void OnToolsSecEditorClick()
    {
      // The main window is hidden before the security console opens.
      Visible = false;
      // SecEdit leads to ShowSecurityConsole, which reuses a live console.
      CreateEditor(EditorTypeE.SecEdit);
    }

    /// <summary>
    /// Called on ToolsUDAEditor click
    /// </summary>
    private void OnToolsUDAEditorClick()
    {
      // The main window is hidden before the UDA editor opens.
      Visible = false;
      // CreateEditor reuses an existing UDA editor if one is open.
      CreateEditor(EditorTypeE.UDAEdit);
    }

    /// <summary>
    /// Called on Help content click
    /// </summary>
    private void OnHelpContentClick()
    {
      // The help path is built from the executable's folder, not from a setting.
      String strFilePath    = System.Windows.Forms.Application.StartupPath;

      // Keeps everything before the last occurrence of sdwin32 in the startup path as the base
      // folder.
      int nIndex = strFilePath.LastIndexOf("sdwin32");
      String strPath = strFilePath.Substring(0, nIndex);

      // The help file is expected in the sdwin32 folder under that base.
      strFilePath = strPath + @"\sdwin32\repppnet.chm";
      // Help.ShowHelp opens the compiled help file as a child of this form.
      Help.ShowHelp(this, strFilePath);
    }

    /// <summary>
    /// Called on Help aboutclick
    /// </summary>
    private void OnHelpAboutClick()
    {
      // The using block disposes the About dialog as soon as the modal call returns.
      using (DalteRia.About.frmAbout about = new DalteRia.About.frmAbout(m_app))
      {
        // Shown modally, so it blocks this form until closed.
        about.ShowDialog(this);
      }
    }

    /// <summary>
    /// ShowSecurityConsole
    /// </summary>
    private void ShowSecurityConsole()
    {
      // Only one console exists at a time; a later request brings the open one to the front.
      if (m_securityConsole != null)
      {
        m_securityConsole.BringToFront();
        // Returning here skips building another console and wiring its items again.
        return;
      }

      // create the security console
      sdProtec.SCProtec.EditorParamsStruct parms = new sdProtec.SCProtec.EditorParamsStruct();
      {
          // These flags fill the console's editor parameters before it is constructed.
          parms.bAllowGroupRecursion    = true;
          parms.bConstraintCategory     = false;
          parms.bForUser                = false;
          parms.bShowCategory           = false;
          parms.bShowProtecEntry        = true;
          parms.bUsersFromLDAP          = false;
      }

      // Built with this form passed as its second argument.
      m_securityConsole = new sdProtec.SCProtec(parms, this);

      // add the repository editor
      String strText = BaseControlTextTranslator.GetItemText("miToolsUDAEditor", "Text");
      // Buttons are named with the menu keys that InitToolsCmd looks up. That lets the call below
      // find them in the console's UserBar and ToolMenu and bind them to the tool commands.
      DevComponents.DotNetBar.ButtonItem miToolsRepEditor = new DevComponents.DotNetBar.ButtonItem("miToolsRepEditor", BaseControlTextTranslator.GetItemText("miToolsRepEditor", "Text"));
      {
          // Each item pairs a normal image index with a disabled one. The disabled image shows
          // when the command is disabled for lack of the right.
          miToolsRepEditor.ImageIndex = 3;
          miToolsRepEditor.Tooltip = BaseControlTextTranslator.GetItemText("miToolsRepEditor", "Tooltip");
          miToolsRepEditor.DisabledImageIndex = 11;
      }

      // Uses the same translated UDA text as the menu item built below.
      DevComponents.DotNetBar.ButtonItem miToolsUDAEditor = new DevComponents.DotNetBar.ButtonItem("miToolsUDAEditor", strText);
      {
          // The UDA items use image indexes 1 and 9, the repository items 3 and 11.
          miToolsUDAEditor.ImageIndex = 1;
          miToolsUDAEditor.DisabledImageIndex = 9;
          miToolsUDAEditor.Tooltip = BaseControlTextTranslator.GetItemText("miToolsUDAEditor", "Tooltip");
      }

    // This item goes into the console's ToolMenu, even though its variable is named for a bar. It
    // shares its name key with the UserBar button.
    DevComponents.DotNetBar.ButtonItem barToolsRepEditor = new DevComponents.DotNetBar.ButtonItem("miToolsRepEditor", BaseControlTextTranslator.GetItemText("miToolsRepEditor", "Text"));
    {
        // The menu items get images but no tooltips.
        barToolsRepEditor.ImageIndex = 3;
        barToolsRepEditor.DisabledImageIndex = 11;
    }
    // The UDA menu item shares its name key with the UDA bar button.
    DevComponents.DotNetBar.ButtonItem barToolsUDAEditor = new DevComponents.DotNetBar.ButtonItem("miToolsUDAEditor", strText);
    {
        // Same images as the matching UDA bar button.
        barToolsUDAEditor.ImageIndex = 1;
        barToolsUDAEditor.DisabledImageIndex = 9;
    }

      // add action button
      m_securityConsole.UserBar.Items.AddRange(new DevComponents.DotNetBar.ButtonItem[]{ miToolsRepEditor, miToolsUDAEditor});

      // add menu item
      m_securityConsole.ToolMenu.SubItems.Insert(0, barToolsRepEditor);
      // Inserted at positions 0 and 1, so these two items lead the console's tool menu.
      m_securityConsole.ToolMenu.SubItems.Insert(1, barToolsUDAEditor);

      // The bar's layout is recalculated to make room for the newly added buttons.
      m_securityConsole.UserBar.RecalcLayout();

      // remove and add cmd to take care of the enabled/disabled left bar buttons
      m_securityConsole.CommandHolder.RemoveCmd("ToolsRepEditor");
      // The three commands are removed before InitToolsCmd adds commands under the same names. The
      // re-added commands then carry this form's handlers and permission states and get triggers
      // on the new items. No security item was added, so ToolsSecEditor gets no trigger in the
      // console.
      m_securityConsole.CommandHolder.RemoveCmd("ToolsSecEditor");
      m_securityConsole.CommandHolder.RemoveCmd("ToolsUDAEditor");
      // The console's ToolMenu stands in for the tools menu and its UserBar for the tools bar.
      InitToolsCmd(m_securityConsole.ToolMenu, m_securityConsole.UserBar, m_securityConsole.CommandHolder);

      // On protec terminate event 
      m_securityConsole.OnProtecTerminate += new sdProtec.SCProtec.ProtecTerminateEventHandler(OnSecurityConsoleProtecTerminate);
    }

    /// <summary>
    /// Helper to register the message box manager
    /// </summary>
    /// <param name="app">the application</param>
    private static void RegisterMessageBox(DalteRia.Application app)
    {
      // The UI culture of the current thread is compared with the application's language.
      CultureInfo ciUI = Thread.CurrentThread.CurrentUICulture;

      // we register the message box text manager if we detect a difference
      if ((app.LanguageCode == LanguageCode.LANGUAGE_FRENCH && ciUI.TwoLetterISOLanguageName != "fr") ||
          (app.LanguageCode != LanguageCode.LANGUAGE_FRENCH && ciUI.TwoLetterISOLanguageName != "en"))
      {
        // Registration happens when a French application runs under a non-French UI culture, or
        // any other language runs under a non-English one. For example, an English application on
        // a German UI culture registers, while a French application on a French UI culture does
        // not.
        ControlTextTranslator ctt = new ControlTextTranslator(app, new String[]{"txtMessageBoxButtons"});
        // Each button label is read from the txtMessageBoxButtons section.
        MessageBoxManager.OK      = ctt.GetItemText("OK");
        MessageBoxManager.Cancel  = ctt.GetItemText("Cancel");
        MessageBoxManager.Ignore  = ctt.GetItemText("Ignore");
        MessageBoxManager.Retry   = ctt.GetItemText("Retry");
        MessageBoxManager.Abort   = ctt.GetItemText("Abort");
        MessageBoxManager.Yes     = ctt.GetItemText("Yes");
        MessageBoxManager.No      = ctt.GetItemText("No");
        MessageBoxManager.Apply   = ctt.GetItemText("Apply");

        // Registering takes effect only after every label has been set. Main unregisters in its
        // finally block whether or not this ran.
        MessageBoxManager.Register();
      }
    }

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
    {
      // Kept null until Loader assigns it, so the catch block can tell whether the application was
      // ever obtained.
      DalteRia.Application   app = null;
      frmMain             frmMain;

      bool     bSQLDesignMode    = false;
    
      bool     bRepositoryEditor = false;
      bool     bProtecEditor     = false;
      bool     bUDAEditor        = false;

      bool     bUseOldHierarchy  = false;

      // Stays 0 unless a /U: option parses, and 0 skips the shutdown message in finally.
      int      iPrgId            = 0;

      try
      {
        // Visual styles are enabled before any window, including the splash screen, is created.
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.DoEvents();

        // Loader fills every out value even when it returns false.
        bool bRetCode = Loader(args, out app,
                                     out bSQLDesignMode,
                                     out bRepositoryEditor,
                                     out bProtecEditor,
                                     out bUDAEditor,
                                     out bUseOldHierarchy,
                                     out iPrgId);

        // False means help was shown, an add-on hook vetoed, or the version check failed. In each
        // case the program ends without showing the main window.
        if (bRetCode)
        {
          // register the message box before running the form
          RegisterMessageBox(app);

          // Main discards the narrowed editor flags written back through ref.
          frmMain = new frmMain(app, bSQLDesignMode, ref bRepositoryEditor, ref bProtecEditor, ref bUDAEditor, bUseOldHierarchy);
          // Blocks until the main form closes.
          System.Windows.Forms.Application.Run(frmMain);
        }          
      }
      catch (SCIgnoreException)
      {}
      catch (System.Exception ex)
      {
        // Loader may have thrown before assigning app, so the global application is fetched
        // instead.
        if (app == null)
        {
          app = DalteRia.Application.GetApplication();
        }

        // With a data connection present, pending work is rolled back before the error is shown.
        if (app != null && app.DataConnection != null)
        {
          // Rolls back through the global application, then shows the full exception text.
          DalteRia.Application.GetApplication().DataConnection.Rollback();
          MessageBox.Show(ex.ToString(), "...", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          // Without a connection, only the exception text is shown, under a fixed caption.
          MessageBox.Show(ex.ToString(), "Rep++ Studio System Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      finally
      {
        // we have to to this after the UIDone for the commands to get OnCommand in consequence
        // because of the getNextNotRun in the BatchRunner
        if (iPrgId != 0)
        {
          // Runs only when /U: supplied a nonzero program id, and also after an exception or a
          // cancelled login. The window handle is cleared after the quit message is sent.
          SCStudioHelper.SendQuitToGodWndV(iPrgId, 0); // theTrunkProgram, bIsEmergency not used
          // Resets the registered window handle to zero.
          SCStudioHelper.SetGodWndV(IntPtr.Zero);
        }

        // Runs even when RegisterMessageBox never registered anything.
        MessageBoxManager.Unregister();
      }
    }

    /// <summary>
    /// ChildFormClosing implementation of the managed form child closing handler member
    /// </summary>
    /// <param name="frmChild">the child form closing</param>
    public override void ChildFormClosing(frmManagedForm frmChild)
    {
      // When there's no more child, we can close
      if ((ManagedFormListArray.Count == 0) && (m_securityConsole == null))
      {
        // The main window closes only when both the managed editors and the security console are
        // gone. Together with OnSecurityConsoleProtecTerminate, this makes it close with whichever
        // editor goes last.
        this.Close();
      }
    }

    /// <summary>
    /// OnSecurityConsoleProtecTerminate. Close the security editor
    /// </summary>
    /// <param name="sender">the object that raised the message</param>
    /// <param name="e">the event arg</param>
    private void OnSecurityConsoleProtecTerminate(object sender, EventArgs e)
    {
      // Dispose Security Console
      if (m_securityConsole != null)
      {
        // The handler is detached before Dispose, so it cannot be reached again through the
        // disposed console.
        m_securityConsole.OnProtecTerminate -= new sdProtec.SCProtec.ProtecTerminateEventHandler(OnSecurityConsoleProtecTerminate);
        m_securityConsole.Dispose();
        // Reset to null so the next security request builds a new console, and so ChildFormClosing
        // can close the form.
        m_securityConsole = null;
      }

      // When there's no more child, we can close
      if (ManagedFormListArray.Count == 0)
      {
        // Closes only when no managed editor is still open.
        this.Close();
      }
    }


    /// <summary>
    /// CheckStudioVersion
    /// </summary>
    /// <param name="app">the application</param>
    /// <returns>true if ok to continue</returns>
    private static bool CheckStudioVersion(DalteRia.Application app)
    {
      // Stays true only when the versions match and no exception is thrown.
      bool bRetCode = true;

      try
      {
        // The executing assembly's four-part version is compared with the repository's version.
        Version    studioVersion = Assembly.GetExecutingAssembly().GetName().Version;
        String     strDataVersion = app.IsAtomExist("Version", AtomType.MACRO) ? app.GetAtomText("Version", AtomType.MACRO) + ".0.0" : "0.0.0.0";
        // A malformed string makes the Version constructor throw, which the catch below reports as
        // a setup problem.
        Version    dataVersion   = new Version(strDataVersion);

        // Every component must match exactly.
        if (studioVersion != dataVersion)
        {
          // The mismatch message is shown and the caller is told to stop.
          MessageBox.Show("The misavia system is not up to date. Please reimport the latest version of misavia in your repository.", "Rep++Studio");
          bRetCode = false;
        }
      }
      catch
      {
        // Any exception in the check, including a malformed version string, is reported here.
        MessageBox.Show("The misavia system is not set correctly with your application. Please contacts technical support !", "Rep++Studio");
        // A failed check also stops the launch.
        bRetCode = false;
      }

      // True only when the repository version equals the assembly version.
      return (bRetCode);
    }

    /// <summary>
    /// Loader. Analyse command line, Displays the splashscreen, Create the repp application
    /// </summary>
    /// <param name="args">the arguments</param>
    /// <param name="app">the application</param>
    /// <returns>false for an ignore</returns>
    private static bool Loader(string[] args, out DalteRia.Application app, out bool bSQLDesignMode,
                                                                          out bool bRepositoryEditor,
                                                                          out bool bProtecEditor,
                                                                          out bool bUDAEditor,
                                                                          out bool bUseOldHierarchy,
                                                                          out int iPrgId)
    {
      // The splash screen is created only when it is requested and no add-on vetoed.
      frmSplash               splash;
      // Stays undefined unless an -L: value parses inside the allowed range.
      LanguageCode            iLanguageCode = LanguageCode.LANGUAGE_UNDEFINED;

      String                  strCmdOption = "";

      string                  strConnection = "";
      String                  strSqldFile = "";
      string                  strCmdLanguage = "";
      String                  strMessage;

      // Receives the parsed -L: number before it is range-checked.
      int                     iCmdLang = 0;

      // Receives the /U: value as a long before it is narrowed to int.
      long                    lPrgId;
      // Stays zero unless an /M: value parses.
      IntPtr                  ptrGodWindow = IntPtr.Zero;

      // Cleared by -nosplash; the splash also depends on the add-on hook.
      bool                    bShowSplash = true;
      bool                    bCmdHelp = false;
      // Becomes true only at the version check, so every early exit returns false.
      bool                    bRetCode = false;
      bool                    bAddOnCodeRetCode;
      

      // All out parameters get defaults first, so the help path and vetoed paths still return
      // defined values.
      app = null;
      iPrgId = 0;
      bSQLDesignMode = false;
      bRepositoryEditor = false;
      bProtecEditor = false;
      bUDAEditor = false;
      bUseOldHierarchy = false;

      // Later options overwrite earlier ones of the same kind, and unknown options are ignored.
      for (int i=0; i < args.Length; i++)
      {
        // Upper-casing makes the options case-insensitive, and it also upper-cases the connection
        // name, file path and other values they carry.
        strCmdOption = args[i].ToUpper();

        // Help can be combined with other options, but it then suppresses everything else.
        if (strCmdOption == "/H" || strCmdOption == "/?" || strCmdOption == "-H" || strCmdOption == "-?")
        {
          // We want help !
          bCmdHelp = true;
        }
        else if (strCmdOption == "/NOSPLASH" || strCmdOption == "-NOSPLASH")
        {
          // Don't show splashscreen
          bShowSplash = false;
        }
        else if (strCmdOption.StartsWith("/C:") || strCmdOption.StartsWith("-C:"))
        {
          // Removes the three-character prefix, so "-C:DEV" gives "DEV".
          strConnection = strCmdOption.Substring(3, strCmdOption.Length-3);
        }
        else if (strCmdOption.StartsWith("/S:") || strCmdOption.StartsWith("-S:"))
        {
          // Stored both locally and in the static field that the SqlDIniPath property reads later.
          strSqldFile             = strCmdOption.Substring(3);

          // save the sqld.ini file path
          m_strSqldIniPath        = strSqldFile;
        }
        else if (strCmdOption.StartsWith("/L:") || strCmdOption.StartsWith("-L:"))
        {

          // Removes the three-character language prefix.
          strCmdLanguage = strCmdOption.Substring(3, strCmdOption.Length-3); 
          // A non-numeric value leaves the language undefined.
          if (int.TryParse(strCmdLanguage, out iCmdLang))
          {
            // The parsed number is cast to the language enum.
            iLanguageCode = (LanguageCode) iCmdLang;
            // Negative values and values beyond LANGUAGE_ENGLISH reset the language to undefined.
            // For example, -L:1 keeps 1, while -L:-1 becomes undefined.
            if ((iLanguageCode < 0) || (iLanguageCode > LanguageCode.LANGUAGE_ENGLISH))
            {
              // Out-of-range values fall back to the same default as an absent option.
              iLanguageCode = LanguageCode.LANGUAGE_UNDEFINED;
            }
          }
        }
        else if (strCmdOption == "/SQLD" || strCmdOption == "-SQLD")
        {
          // Later forces the old hierarchy and makes the constructor create SQLDPrgLauncher.
          bSQLDesignMode = true;
        }
        else if (strCmdOption == "/REPOSITORYEDITOR" || strCmdOption == "-REPOSITORYEDITOR")
        {
          // Each editor flag is later narrowed by the user's rights in the constructor.
          bRepositoryEditor = true;
        }
        else if (strCmdOption == "/SECURITYEDITOR" || strCmdOption == "-SECURITYEDITOR")
        {
          // The security editor flag is narrowed by IsProtecUser.
          bProtecEditor = true;
        }
        else if (strCmdOption == "/UDAEDITOR" || strCmdOption == "-UDAEDITOR")
        {
          // The UDA editor flag is narrowed by IsUDAUser.
          bUDAEditor = true;
        }
        else if (strCmdOption == "/OLDHIERARCHY" || strCmdOption == "-OLDHIERARCHY")
        {
          // Also forced true later whenever SQL design mode is on.
          bUseOldHierarchy = true;
        }
        else if (strCmdOption.StartsWith("/M:"))
        {
          // Only the slash form is accepted for /M: and /U:, and a value that fails to parse is
          // ignored.
          long lTemp; 
		      // The parsed number is used directly as a window handle and registered only after
		      // the application is created.
		      if (long.TryParse(strCmdOption.Substring(3), out lTemp)) ptrGodWindow = (IntPtr) lTemp;            
        }
        else if (strCmdOption.StartsWith("/U:"))
        {
          // The long is narrowed to int for the program id that Main's finally block checks.
          if (long.TryParse(strCmdOption.Substring(3), out lPrgId)) iPrgId = (int) lPrgId;
        }
      }

      // With help requested, nothing is created and bRetCode stays false.
      if (bCmdHelp)
      {
        // Display command line help
        strMessage = "Rep++ Studio command line:\r\n\r\n\tsollazo [-C:Connection] [-S:File] [-L:Language] [-sqld] [-nosplah] [-repositoryeditor] [-securityeditor] [-udaeditor] [-oldhierarchy]\r\n\r\n";
        strMessage += "\t\t-C:Connection\t\tLaunch Rep++ Studio using the specified connection.\r\n";
        strMessage += "\t\t-S:File\t\t\tLaunch Rep++ Studio using the specified ini file. The argument can specify the \"path\".\r\n";
        strMessage += "\t\t-L:Language\t\tSelect the default language in the login screen,\r\n\t\t\t\t\tusing the following values: 0 (default) or 1 (French) or 2 (English).\r\n";
        strMessage += "\t\t-sqld\t\t\tLaunch Rep++ Studio for SQL Design.\r\n";
        strMessage += "\t\t-nosplash\t\t\tLaunch Rep++ Studio without splash screen.\r\n";
        strMessage += "\t\t-repositoryeditor\t\tLaunch directly the repository editor.\r\n";
        strMessage += "\t\t-securityeditor\t\tLaunch directly the security editor.\r\n";
        strMessage += "\t\t-udaeditor\t\tLaunch directly the UDA editor.\r\n";
        strMessage += "\t\t-oldhierarchy\t\tDisplay the old hierarchy names instead of the new.\r\n";
        strMessage += "\r\nExample:\r\n\tsollazo -nosplash -repositoryeditor -sqld\r\n\tsollazo -S:\"C:\\MARVIN8\\bin\\sdwin32\\test_sqld.ini\"\r\n\tsollazo -C:MISAVIADEV8 -L:1";

        // The help text is shown in a message box, not on a console.
        MessageBox.Show(strMessage, "Rep++ Studio");                
      }
      else
      {
        // SQL design mode always implies the old hierarchy.
        bUseOldHierarchy = bUseOldHierarchy | bSQLDesignMode;
        // A false result from the add-on skips the splash and login, but the application object is
        // still created.
        bAddOnCodeRetCode = m_addOnManager.CallBeforeConnect(args);

        //---------------------------------------------
        // Display the splash screen
        if (bAddOnCodeRetCode && bShowSplash)
        {
          // The using block disposes the splash screen once its dialog closes.
          splash = new frmSplash(); 
          using (splash)
          {
            // Shown modally, so startup waits until the splash closes.
            splash.ShowDialog();
          }
        }

        //-----------------------------------------------
        // Initialize the Application class ...
        Cursor.Current = Cursors.WaitCursor;
        // The result of GetApplication is replaced two lines down. In between, the sqld.ini path
        // is set before Create runs.
        app = DalteRia.Application.GetApplication();
        // Skipped when no -S: option was given.
        if (!String.IsNullOrEmpty(strSqldFile)) SCStudioHelper.SetSqldIniPath(strSqldFile);
        // Create supplies the application object used from here on.
        app = DalteRia.Application.Create();
        // The cursor is restored once the application object exists.
        Cursor.Current = Cursors.Default;

        // A null application leaves bRetCode false.
        if (app != null)
        {
          // GodWindow
          if (ptrGodWindow != IntPtr.Zero) SCStudioHelper.SetGodWndV(ptrGodWindow);

          //-----------------------------------------------
          // Initialize the Application connection ...if not vetoed
          if (bAddOnCodeRetCode)
          {
            // Login prompting is turned on just before Init.
            app.PromptLogin = true;

            // Any nonzero result from Init throws SCIgnoreException, which Main catches without
            // showing a message.
            if (app.Init("SOLLAZO", "MISAVIA", strConnection, "", "", iLanguageCode, 0) != 0)
            {
              // This exits Loader and reaches Main's silent catch.
              throw new SCIgnoreException();
            }

            // The after-connect hook can still veto, which leaves bRetCode false.
            bAddOnCodeRetCode = m_addOnManager.CallAfterConnect(app);
            if (bAddOnCodeRetCode)
            {
              // Set Tran mode of sql server...
              app.DataConnection.SetOption("SS_TransMode", "All");

              // Register typed classes ...
              app.TypedInstance.RegisterAll(true);

              // Check Versions...
              bRetCode = CheckStudioVersion(app);
            }
          }
        }
      }

      // True only when help was not requested, no hook vetoed, Init succeeded and the versions
      // match.
      return bRetCode;
    }

    /// <summary>
    /// Designer layout: docking sites on the four edges, the bar manager and two image lists loaded
    /// from resources. InitMenu expects bars named mnuMain and barNavigate in this manager, and the
    /// console items use indexes from these lists.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
      this.dotNetBarManagerMain = new DevComponents.DotNetBar.DotNetBarManager(this.components);
      this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
      this.imageList32X32 = new System.Windows.Forms.ImageList(this.components);
      this.imageList16x16 = new System.Windows.Forms.ImageList(this.components);
      this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
      this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
      this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
      this.SuspendLayout();
      // 
      // dotNetBarManagerMain
      // 
      this.dotNetBarManagerMain.BottomDockSite = this.barBottomDockSite;
      this.dotNetBarManagerMain.DefinitionName = "frmMain.dotNetBarManagerMain.xml";
      this.dotNetBarManagerMain.Images = this.imageList32X32;
      this.dotNetBarManagerMain.ImagesLarge = this.imageList32X32;
      this.dotNetBarManagerMain.ImagesMedium = this.imageList16x16;
      this.dotNetBarManagerMain.LeftDockSite = this.barLeftDockSite;
      this.dotNetBarManagerMain.ParentForm = this;
      this.dotNetBarManagerMain.RightDockSite = this.barRightDockSite;
      this.dotNetBarManagerMain.TopDockSite = this.barTopDockSite;
      // 
      // barBottomDockSite
      // 
      this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.barBottomDockSite.BackgroundImageAlpha = ((byte)(255));
      this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barBottomDockSite.Location = new System.Drawing.Point(0, 83);
      this.barBottomDockSite.Name = "barBottomDockSite";
      this.barBottomDockSite.Size = new System.Drawing.Size(498, 0);
      this.barBottomDockSite.TabIndex = 3;
      this.barBottomDockSite.TabStop = false;
      // 
      // imageList32X32
      // 
      this.imageList32X32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32X32.ImageStream")));
      this.imageList32X32.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList32X32.Images.SetKeyName(0, "");
      this.imageList32X32.Images.SetKeyName(1, "component_edit.png");
      this.imageList32X32.Images.SetKeyName(2, "");
      this.imageList32X32.Images.SetKeyName(3, "");
      this.imageList32X32.Images.SetKeyName(4, "");
      this.imageList32X32.Images.SetKeyName(5, "");
      this.imageList32X32.Images.SetKeyName(6, "");
      this.imageList32X32.Images.SetKeyName(7, "");
      this.imageList32X32.Images.SetKeyName(8, "");
      this.imageList32X32.Images.SetKeyName(9, "");
      this.imageList32X32.Images.SetKeyName(10, "");
      this.imageList32X32.Images.SetKeyName(11, "");
      this.imageList32X32.Images.SetKeyName(12, "");
      this.imageList32X32.Images.SetKeyName(13, "");
      this.imageList32X32.Images.SetKeyName(14, "");
      this.imageList32X32.Images.SetKeyName(15, "");
      this.imageList32X32.Images.SetKeyName(16, "");
      this.imageList32X32.Images.SetKeyName(17, "");
      this.imageList32X32.Images.SetKeyName(18, "lock.png");
      this.imageList32X32.Images.SetKeyName(19, "Protec32x32Disabled.bmp");
      // 
      // imageList16x16
      // 
      this.imageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16x16.ImageStream")));
      this.imageList16x16.TransparentColor = System.Drawing.Color.Magenta;
      this.imageList16x16.Images.SetKeyName(0, "");
      this.imageList16x16.Images.SetKeyName(1, "");
      this.imageList16x16.Images.SetKeyName(2, "");
      this.imageList16x16.Images.SetKeyName(3, "");
      this.imageList16x16.Images.SetKeyName(4, "");
      this.imageList16x16.Images.SetKeyName(5, "");
      this.imageList16x16.Images.SetKeyName(6, "");
      this.imageList16x16.Images.SetKeyName(7, "");
      this.imageList16x16.Images.SetKeyName(8, "");
      this.imageList16x16.Images.SetKeyName(9, "");
      this.imageList16x16.Images.SetKeyName(10, "");
      this.imageList16x16.Images.SetKeyName(11, "");
      this.imageList16x16.Images.SetKeyName(12, "");
      this.imageList16x16.Images.SetKeyName(13, "");
      this.imageList16x16.Images.SetKeyName(14, "");
      this.imageList16x16.Images.SetKeyName(15, "");
      this.imageList16x16.Images.SetKeyName(16, "");
      this.imageList16x16.Images.SetKeyName(17, "");
      this.imageList16x16.Images.SetKeyName(18, "Protec16x16.bmp");
      this.imageList16x16.Images.SetKeyName(19, "Protec16x16Disabled.bmp");
      // 
      // barLeftDockSite
      // 
      this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.barLeftDockSite.BackgroundImageAlpha = ((byte)(255));
      this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
      this.barLeftDockSite.Location = new System.Drawing.Point(0, 83);
      this.barLeftDockSite.Name = "barLeftDockSite";
      this.barLeftDockSite.Size = new System.Drawing.Size(0, 0);
      this.barLeftDockSite.TabIndex = 0;
      this.barLeftDockSite.TabStop = false;
      // 
      // barRightDockSite
      // 
      this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.barRightDockSite.BackgroundImageAlpha = ((byte)(255));
      this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
      this.barRightDockSite.Location = new System.Drawing.Point(498, 83);
      this.barRightDockSite.Name = "barRightDockSite";
      this.barRightDockSite.Size = new System.Drawing.Size(0, 0);
      this.barRightDockSite.TabIndex = 1;
      this.barRightDockSite.TabStop = false;
      // 
      // barTopDockSite
      // 
      this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.barTopDockSite.BackColor = System.Drawing.SystemColors.Control;
      this.barTopDockSite.BackgroundImageAlpha = ((byte)(255));
      this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
      this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
      this.barTopDockSite.Name = "barTopDockSite";
      this.barTopDockSite.Size = new System.Drawing.Size(498, 83);
      this.barTopDockSite.TabIndex = 2;
      this.barTopDockSite.TabStop = false;
      // 
      // frmMain
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.AutoSize = true;
      this.ClientSize = new System.Drawing.Size(498, 83);
      this.Controls.Add(this.barLeftDockSite);
      this.Controls.Add(this.barRightDockSite);
      this.Controls.Add(this.barTopDockSite);
      this.Controls.Add(this.barBottomDockSite);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmMain";
      this.Text = "frmMain";
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Ignore 
    /// </summary>
    public class SCIgnoreException : System.ApplicationException
    {
      /// <summary>
      /// Thrown by Loader when application Init fails; Main catches it and ends quietly without an
      /// error message.
      /// </summary>
      public SCIgnoreException() : base() { }
    }

  }
}
