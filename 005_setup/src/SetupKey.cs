/*
 * Reads and stores a product key through two ANSI entry points of the native sdsetupdll.dll.
 * GetKey copies the returned characters into an upper-case string and passes the native return
 * code through. ShowKey prints the key, client id and supported-bitness flags to the console, and
 * SetKey turns the native result of storing a key into log messages and a bool.
 */
using System;
using System.Runtime.InteropServices;

namespace setup
{
    public class SetupKey : SetupBase
    {
        /// <summary>
        /// Entry points are decorated stdcall export names whose @ suffix is the argument size in
        /// bytes: 4 for the one string pointer here, 20 for the five pointer arguments below.
        /// </summary>
        [DllImport("sdsetupdll.dll", CharSet = CharSet.Ansi, EntryPoint="SetupSetKeyF@4")]
        static extern int SetupSetKeyF(string strKey);

        [DllImport("sdsetupdll.dll", CharSet = CharSet.Ansi, EntryPoint ="SetupGetKeyF@20")]
        static extern int SetupGetKeyF([Out] char[] lpData,
                                        ref int iBufSize, out short nClientId, out short nDaysCount, out int iSupportedVersion);

        public SetupKey(ILog log, string strBasePath, int[] arrAssemblyVersion) : base(log, strBasePath, arrAssemblyVersion)
        {

        }

        public static int GetKey(out string strKey, out short nClientId, out int iSupportedVersion)
        {
            int rc;
            int i;
            char[] arrKey = new char[128];
            // One slot of the 128-char buffer is held back, so at most 127 characters are
            // requested; on return size holds whatever the native call wrote back.
            int size = arrKey.Length - 1;
            short nDaysCount;
            nClientId = 0;
            iSupportedVersion = 0;

            strKey = String.Empty;
            rc = SetupGetKeyF(arrKey, ref size, out nClientId, out nDaysCount, out iSupportedVersion);
            if (rc == 0)
            {
                strKey = "";

                // Copying stops at the returned size or the first NUL, whichever comes first.
                for (i = 0; i < size && arrKey[i] != 0; i++)
                {
                    strKey += ((char)arrKey[i]).ToString();
                }
                // On a non-zero rc strKey stays empty and the code is returned for the caller to
                // interpret; nDaysCount is read but not passed on.
                strKey = strKey.ToUpper();
            }

            return rc;

        }

        public bool ShowKey()
        {
            bool status;
            int i;
            string strKey;
            short nClientId;
            int iSupportedVersion;

            i = GetKey(out strKey, out nClientId, out iSupportedVersion);

            if (i == 0)
            {
                status = true;
                System.Console.WriteLine("Key:            " + strKey);
                System.Console.WriteLine("Client ID:      " + nClientId.ToString());
                // Bit 1 of iSupportedVersion marks 32-bit support and bit 2 marks 64-bit; e.g. 3
                // prints both as Supported, 2 only the 64-bit line.
                System.Console.WriteLine("32-bit version: " + ((iSupportedVersion & 1)!=0 ? "Supported" : "Not Supported"));
                System.Console.WriteLine("64-bit version: " + ((iSupportedVersion & 2) != 0 ? "Supported" : "Not Supported"));
            }
            else if (i == 1)
            {
                // Codes 1 and 2 are the only native failures given their own message; every
                // failure returns false.
                Log.LogError("No key registered.");
                status = false;
            }
            else if (i == 2)
            {
                Log.LogError("Key corrupted.");
                status = false;
            }
            else
            {
                Log.LogError("Unknown error code - " + i.ToString());
                status = false;
            }

            return status;

        }

        //
        // Sets the supplied product key
        //
        public bool SetKey(string strKey)
        {
            bool status;
            int i = SetupSetKeyF(strKey);
            // 0 is the only success; every outcome, failures included, is logged at info level.
            switch (i)
            {
                case 0:
                    status = true;
                    Log.LogInfo("Key registered.");
                    break;
                case 1:
                    status = false;
                    Log.LogInfo("Bad key format.");
                    break;
                case 2:
                    status = false;
                    Log.LogInfo("Invalid key.");
                    break;
                case 3:
                    status = false;
                    Log.LogInfo("Cannot register the key in the registry.");
                    break;
                default:
                    status = false;
                    Log.LogInfo("Unknown error - " + i.ToString());
                    break;
            }

            return status;
        }
    }
}
