/*
 * Shows the Options dialog and saves what the user picks there. One setting is the data
 * connection: its name is kept in the current user's registry, under a value named after the
 * application's connection. Three other preferences live on the main form. The constructor
 * translates the controls and fills the save-mode list, then InitSettings loads every current
 * value into the controls. OK writes the choices back and saves the main form's configuration
 * file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using Microsoft.Win32;
using Rep = DalteRia;

namespace sollazo
{
  public partial class frmSettings : Form
  {
    /// <summary>
    /// Reads and writes the data connection name stored in the registry under the application's
    /// connection name.
    /// </summary>
    public class Settings
    {
      private const string REGKEY_DATACONNECTIONS = @"SOFTWARE\Elvirio SQL\Rep++studio\08.00.000\DataConnections";
      private Rep.Application m_app;
      public Settings(Rep.Application app)
      {
        m_app = app;
      }

      public string DataConnection
      {
        // When nothing is stored, this returns the application's own connection name.
        get { return GetDataConnection(m_app.ConnectionName); }
        set { SetDataConnection(m_app.ConnectionName, value); }
      }
      
      /// <summary>
      /// Opens the key for writing and creates it when missing; callers dispose it through their
      /// using blocks.
      /// </summary>
      static RegistryKey GetRegistryDataConnections()
      {
        // Retreive the Registry Key for the REGKEY_DATACONNECTIONS key
        // if the key does not exists, create it
        RegistryKey regKey1 = Registry.CurrentUser.OpenSubKey(REGKEY_DATACONNECTIONS, true); // true to be able to write

        // If not found, create it
        if (regKey1 == null)
        {
          regKey1 = Registry.CurrentUser.CreateSubKey(REGKEY_DATACONNECTIONS);
        }
        return regKey1;
      }

      /// <summary>
      /// A missing or empty stored value falls back to the name passed in: with no value for
      /// "REPO", the result is "REPO".
      /// </summary>
      public static string GetDataConnection(string strDalteRiaConnectionName)
      {
        string strDataConnection = null;
        using (RegistryKey regKey1 = GetRegistryDataConnections())
        {
          if (regKey1 != null)
          {
            object obj = regKey1.GetValue(strDalteRiaConnectionName);
            if (obj != null)
            {
              strDataConnection = obj.ToString();
            }
          }
        }
        if (string.IsNullOrEmpty(strDataConnection))
        {
          strDataConnection = strDalteRiaConnectionName;
        }
        return strDataConnection;
      }
      
      public static void SetDataConnection(string strDalteRiaConnectionName, string strValue)
      {
        using (RegistryKey regKey1 = GetRegistryDataConnections())
        {
          if (regKey1 != null)
          {
            // An empty string removes the value, so later reads fall back to the connection name.
            if (strValue != string.Empty)
            {
              regKey1.SetValue(strDalteRiaConnectionName, strValue);
            }
            else
            {
              regKey1.DeleteValue(strDalteRiaConnectionName, throwOnMissingValue: false);
            }
          }
        }
      }
    }

    private Rep.Application m_app;
    private Rep.Rowset      m_rs;
    private ControlTextTranslator m_translator;
    private frmMain         m_frmMain;
    private Settings        m_settings;
    private string          m_strPrevDataConnectionName;

    public frmSettings(Rep.Application app, frmMain frm)
    {
      m_app = app;
      m_frmMain = frm;

      m_translator = new ControlTextTranslator(m_app, "TxtFrmSetting");

      InitializeComponent();

      m_translator.TranslateControl(this);
      // The translated text is a comma-separated list, and its order must match the save-mode
      // enum, because the selected index is cast to and from that enum.
      cbxModes.Items.AddRange(m_translator.GetItemText("cbxModes", "Items").Split(','));

      InitSettings();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (m_rs != null)
          m_rs.Dispose();
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitSettings()
    {
      m_settings = new Settings(m_app);

      // The rowset backs the data connection field and is disposed with the form.
      m_rs = m_app.RowsetDefs["SETTINGS"].Rowsets.Create(RowsetType.Default);
      // the dialog's one line, which the data connection's field shows and takes the choice in
      m_rs.AddBlankLine();
      // The leading comma adds a blank first choice: connections A and B give ",A,B".
      fldDATACONNECTION.FieldDef.ChoiceList.List = "," + string.Join(",", m_app.Connections.List());

      string strDataConnection = m_settings.DataConnection;
      // A stored value equal to the repository connection name is the fallback and is not
      // preselected. The previous name then stays null, so OK closes nothing.
      if (strDataConnection != null && 
        strDataConnection != m_app.ConnectionName)
      {
        fldDATACONNECTION.FieldDef.Value = strDataConnection;
        m_strPrevDataConnectionName = strDataConnection;
      }
      else
      {
        m_strPrevDataConnectionName = null;
      }

      SCUtil.SetControlText(m_app, butOK, butCancel);

      cbxModes.SelectedIndex = (int)m_frmMain.ConfigurationSaveMode;
      if (m_frmMain.MemorizeSBPosition)
        rbSBYes.Checked = true;
      else
        rbSBNo.Checked = true;

      if (m_frmMain.AdvancedMode)
        rbAdvModeYes.Checked = true;
      else
        rbAdvModeNo.Checked = true;
    }

    private void butOK_Click(object sender, EventArgs e)
    {
      // Close the now unused Data Connection
      if (m_strPrevDataConnectionName != null &&
        m_strPrevDataConnectionName != fldDATACONNECTION.FieldDef.Value)
      {
        // This closes only a connection that was preselected and has now been replaced. Find may
        // return null, so the result is checked.
        Connection conn = m_app.Connections.Find(m_strPrevDataConnectionName);
        if (conn != null)
          conn.Close();
      }

      // Storing "" when the choice equals the repository connection deletes the registry value, so
      // the setting falls back to "same as repository" instead of pinning that name. The studio
      // upper-cases the name it was started with, so the names are compared in any case.
      if (!string.Equals(m_app.ConnectionName, fldDATACONNECTION.FieldDef.Value, StringComparison.OrdinalIgnoreCase))
      {
        m_settings.DataConnection = fldDATACONNECTION.FieldDef.Value;
      }
      else
      {
        m_settings.DataConnection = "";
      }

      // The selected index maps straight onto the enum, which relies on the item order set in the
      // constructor.
      m_frmMain.ConfigurationSaveMode = (frmBaseMain.ConfigSaveModeE)cbxModes.SelectedIndex;
      m_frmMain.MemorizeSBPosition = rbSBYes.Checked;
      m_frmMain.AdvancedMode = rbAdvModeYes.Checked;
      // Saving comes after all three properties are set, so the file holds the new values.
      m_frmMain.SaveConfigurationToFile();
      Close();
    }

    private void frmSettings_Load(object sender, EventArgs e)
    {
      // In SQL design mode the Advanced tab is removed before the dialog shows. The advanced radio
      // buttons stay unchanged, so OK still writes back the loaded value.
      if(frmMain.SQLDesignMode)
      {
        tabCtrlConfig.TabPages.Remove(tabPageAdvanced);
      }
    }  
  }
};
