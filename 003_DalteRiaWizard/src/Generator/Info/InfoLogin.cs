/*
 * Login settings part: a new instance defaults to a popup login with no new prompt on expiry, and
 * Clone copies both values through the protected copy constructor.
 */
using System.Xml.Serialization;

namespace DalteRia.Wizard.Generator.Info
{
    /// <summary>
    /// Summary description for InfoLogin.
    /// </summary>
    public class InfoLogin : InfoBase
    {
        #region Members
        public LoginType LoginType { get; set; }
        /// <summary>
        /// A public field, so XmlSerializer writes it alongside the LoginType property.
        /// </summary>
        public bool AskForLoginOnExpiry;
        #endregion

        #region Constructors 
        public InfoLogin()
            : base()
        {
            LoginType = LoginType.Popup;
            AskForLoginOnExpiry = false;
        }

        protected InfoLogin(InfoLogin source)
            : base(source)
        {
            LoginType = source.LoginType;
            AskForLoginOnExpiry = source.AskForLoginOnExpiry;
        }
        #endregion

        #region Public methods

        public override object Clone()
        {
            return new InfoLogin(this);
        }

        #endregion
    }
}
