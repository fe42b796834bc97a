/*
 * Holds the settings needed to reach a DalteRia application: system, program, connection names,
 * user and language. These settings can be stored with the wizard's context, filled from a live or
 * design-time Application, and cloned. After deserialization, OnDeserialized passes the restored
 * fields straight to Utility.GetApplication.
 */
using System;
using System.Xml.Serialization;

namespace DalteRia.Wizard.Generator.Info
{
    public class InfoDalteRiaInit : InfoBase
    {
        public string RepConnectionName;
        public string DataConnectionName;
        public string SystemName;
        public string ProgramName;
        public string UserName;
        public string Password;
        public LanguageCode Language;

        public bool PromptLogin;

        public bool UseResourceDispenser;
        public int TimeToLive;

        public InfoDalteRiaInit()
        {
            Language = LanguageCode.LangEnglishAmericanAnsi;
            RepConnectionName = null;
            DataConnectionName = null;
            SystemName = null;
            ProgramName = null;
            UserName = null;
            Password = null;
            PromptLogin = false;
            UseResourceDispenser = false;
            TimeToLive = 300; // 5 minutes
        }

        public InfoDalteRiaInit(InfoDalteRiaInit source)
            : base(source)
        {
            Language = source.Language;
            RepConnectionName = source.RepConnectionName;
            DataConnectionName = source.DataConnectionName;
            SystemName = source.SystemName;
            ProgramName = source.ProgramName;
            UserName = source.UserName;
            Password = source.Password;
            PromptLogin = source.PromptLogin;

            UseResourceDispenser = source.UseResourceDispenser;
            TimeToLive = source.TimeToLive;
        }

        public void InitFromApplication(Application app)
        {
            // DataConnectionName stays empty when there is no data connection or when it is the
            // same as the repository connection, so only a distinct data connection is recorded.
            RepConnectionName = app.RepositoryConnection != null ? app.RepositoryConnection.Name : string.Empty;
            DataConnectionName = app.DataConnection != null && app.RepositoryConnection != app.DataConnection ? app.DataConnection.Name : string.Empty;
            this.SystemName = app.SystemName;
            this.ProgramName = app.ProgramName;
            this.UserName = app.UserName;
            // The password is blanked rather than taken from the application. UseResourceDispenser
            // and TimeToLive keep their current values.
            this.Password = "";
            this.Language = app.LanguageCode;
            this.PromptLogin = app.PromptLogin;
        }

        /// <summary>
        /// Returns null and leaves every field untouched when no design-time application is found
        /// through the service provider.
        /// </summary>
        public Application InitFromResx(IServiceProvider sp)
        {
            Application app = null;

            app = Application.GetApplicationForDesign(sp);

            if (app != null)
            {
                InitFromApplication(app);
            }

            return app;
        }

        public Application InitFromResx()
        {
            return InitFromResx(null);
        }

        /// <summary>
        /// Passes the current fields, followed by false, to Utility.GetApplication. OnDeserialized
        /// ignores the returned application.
        /// </summary>
        public Application EnsureApplicationIsCreated()
        {
            return Utility.GetApplication(SystemName, ProgramName, RepConnectionName, DataConnectionName, UserName, Password, Language, false);
        }

        /// <summary>
        /// Base processing runs first, then the application is looked up from the fields just
        /// restored.
        /// </summary>
        public override void OnDeserialized()
        {
            base.OnDeserialized();
            EnsureApplicationIsCreated();
        }

        public override object Clone()
        {
            return new InfoDalteRiaInit(this);
        }
    }
}
