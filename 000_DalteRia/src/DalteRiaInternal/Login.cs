using System;
using System.Security.Cryptography;
using System.Text;
using DalteRia;

namespace DalteRiaInternal
{
    /// <summary>
    /// Checks a user against the repository's PROTUSER table (USERPWD holds the SHA-256 of the
    /// password, empty for none). With PromptLogin the login dialog asks for the user and
    /// password, three tries at most.
    /// </summary>
    internal static class Login
    {
        public static ErrorCode Check(Application app, Connection cnx, bool bPrompt, ref string strUser, string strPassword)
        {
            for (int iTry = 0; ; iTry++)
            {
                if (bPrompt && !Dialogs.AskLogin(app.GetAtomText("txtLoginTitle"), ref strUser, ref strPassword))
                    return ErrorCode.LoginCancelled;
                ErrorCode err = Verify(cnx, strUser, strPassword);
                if (err != ErrorCode.errNoError && bPrompt)
                    Dialogs.ShowError("Invalid user or password.");
                if (err == ErrorCode.errNoError || !bPrompt || iTry == 2)
                {
                    if (err != ErrorCode.errNoError)
                        app.Errors.Add((int)err, ErrorLevel.EL_VALIDATION_ERROR, "Invalid user or password: " + strUser);
                    return err;
                }
                strPassword = string.Empty;
            }
        }

        public static ErrorCode Verify(Connection cnx, string strUser, string strPassword)
        {
            if (string.IsNullOrEmpty(strUser))
                return ErrorCode.InvalidUserOrPwd;
            var rows = RepositoryLoader.Query(cnx.Native, "SELECT USERPWD FROM PROTUSER WHERE UPPER(USERID)=UPPER(@s)", strUser);
            if (rows.Count == 0)
                return ErrorCode.InvalidUserOrPwd;
            string strStored = RepositoryLoader.Get(rows[0], "USERPWD") ?? string.Empty;
            return string.Equals(strStored, Hash(strPassword), StringComparison.OrdinalIgnoreCase) ? ErrorCode.errNoError : ErrorCode.IncorrectPassword;
        }

        /// <summary>The stored form of a password: SHA-256 in hex, empty for an empty password.</summary>
        public static string Hash(string strPassword)
        {
            if (string.IsNullOrEmpty(strPassword))
                return string.Empty;
            using (SHA256 sha = SHA256.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(strPassword)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
