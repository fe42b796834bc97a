/*
 * Records where the program is installed, and whether it uses Unicode, under a versioned key in
 * HKLM. Register, RegisterCharGetWidth and RegisterCharSetWidth open or create that key through
 * SetRegistryKey on LocalMachine64, then write or read a value with the managed RegistryKey API.
 * UnRegister deletes the key directly. UseUnicode is kept as the string 1 or 0. GetStatus turns
 * registry exceptions into integer codes, and both delete paths accept ERROR_FILE_NOT_FOUND as
 * done.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace setup
{
    /// <summary>
    /// Writes the install location and the UseUnicode setting under HKLM in the 64-bit registry
    /// view, chosen explicitly through RegistryKey.OpenBaseKey (the Advapi32 calls declared below
    /// do not run under Mono).
    /// </summary>
    public class SetupRegister : SetupBase
    {
        /// <summary>
        /// Same value as the Win32 "file not found" code; GetStatus returns it for any
        /// ArgumentException, so an absent value or key can be treated as already removed.
        /// </summary>
        private const int ERROR_FILE_NOT_FOUND = 2;         

        public SetupRegister(ILog log, string strBasePath, int[] arrAssemblyVersion) : base(log, strBasePath, arrAssemblyVersion)
        {

        }

        /// <summary>
        /// Predefined Win32 root handles for HKLM and HKCU.
        /// </summary>
        public static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
        public static UIntPtr HKEY_CURRENT_USER = new UIntPtr(0x80000001u);
        /// <summary>
        /// Win32 registry access-mask bits; WOW64_64Key and WOW64_32Key select the 64-bit or 32-bit
        /// registry view, and Read and Execute share one value.
        /// </summary>
        [Flags]
        private enum RegSAM
        {
            QueryValue = 0x00000001,
            SetValue = 0x00000002,
            CreateSubKey = 0x00000004,
            EnumerateSubKeys = 0x00000008,
            Notify = 0x00000010,
            CreateLink = 0x00000020,
            WOW64_32Key = 0x00000200,
            WOW64_64Key = 0x00000100,
            WOW64_Res = 0x00000300,
            Read = 0x00020019,
            Write = 0x00020006,
            Execute = 0x00020019,
            AllAccess = 0x000f003f
        }
        [DllImport("Advapi32.dll")]
        static extern int RegOpenKeyEx(UIntPtr hKey, string lpSubKey, uint ulOptions, int samDesired, out UIntPtr phkResult);
        [DllImport("Advapi32.dll")]
        static extern int RegCreateKeyEx(UIntPtr hKey, string lpSubKey, uint uReserved, string strClass, uint ulOptions, int samDesired, IntPtr sec, out UIntPtr phkResult, out uint uDisp);
        [DllImport("Advapi32.Dll", CharSet = CharSet.Auto, BestFitMapping = false)]
        static extern uint RegQueryValueEx(UIntPtr hKey, string lpValueName, int lpReserved, ref Microsoft.Win32.RegistryValueKind lpType, StringBuilder lpData, ref int lpcbData);
        [DllImport("Advapi32.Dll", CharSet = CharSet.Auto, BestFitMapping = false)]
        public static extern int RegSetValueEx(
            UIntPtr hKey,
            string lpValueName,
            int Reserved,
            Microsoft.Win32.RegistryValueKind dwType,
            string lpData,
            int cbData
        );
        [DllImport("Advapi32.Dll", CharSet = CharSet.Auto, BestFitMapping = false)]
        internal static extern int RegDeleteKeyEx(UIntPtr hKey, string lpSubKey, /* RegistryView */ int samDesired, int Reserved);
        [DllImport("Advapi32.Dll", CharSet = CharSet.Auto, BestFitMapping = false)]
        internal static extern int RegDeleteKey(UIntPtr hKey, string lpSubKey);
        [DllImport("Advapi32.Dll", CharSet = CharSet.Auto, BestFitMapping = false)]
        internal static extern int RegDeleteValue(UIntPtr hKey, string lpSubKey);


        private string DalteRiaRegistryKey
        {
            get
            {
                // Only elements 0 and 2 of the version are used, padded to 2 and 3 digits around a
                // literal 00; e.g. {9, 1, 12} gives the segment 09.00.012, so builds differing
                // only in element 1 share one key. The array needs at least three elements.
                return String.Format(@"Software\Elvirio SQL\Rep++studio\{0}.00.{1}\installdir", m_arrAssemblyVersion[0].ToString().PadLeft(2, '0'), m_arrAssemblyVersion[2].ToString().PadLeft(3, '0'));
            }
        }

        /// <summary>
        /// HKLM in the 64-bit view, which keeps a 32-bit installer from being redirected into
        /// Wow6432Node.
        /// </summary>
        private static RegistryKey LocalMachine64
        {
            // Each read opens a new base-key object, so every caller gets its own handle.
            get { return RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64); }
        }

        /// <summary>
        /// Opens the key, creating it if missing, with write and query rights.
        /// key is valid only when 0 is returned.
        /// </summary>
        private int SetRegistryKey(RegistryKey parentKey, string strKey, out RegistryKey key)
        {
            int status = 0;

            key = null;
            try
            {
                // CreateSubKey opens the key if it exists and otherwise creates it with any
                // missing parents, so even the read in RegisterCharGetWidth can create the key.
                key = parentKey.CreateSubKey(strKey);
            }
            catch (Exception ex)
            {
                // The exception's HResult becomes the status, and key stays null whenever status
                // is non-zero.
                status = ex.HResult;
            }
            if (status != 0)
            {
                Log.LogError("Unable to set the value of the registry key '" + strKey + "'. Status = " + status.ToString());
            }
            return status;
        }
        //
        // Set the value of the registry key for Rep++ location
        // 
        public bool Register()
        {
            bool status = false;
            string strKey = DalteRiaRegistryKey;

            if (SetRegistryKey(LocalMachine64, strKey, out RegistryKey key) == 0)
            {
                // An empty name writes the key's default value.
                int i = SetValue(key, "", m_strBasePath);
                if (i == 0)
                {
                    // Logged at diagnostic level only; true requires both opening the key and
                    // writing its default value.
                    Log.LogDiag("Registry key '" + strKey + "' set to '" + m_strBasePath + "'.");
                    status = true;
                }
                else
                {
                    Log.LogError("Unable to create the registry key '" + strKey + "'. Status = " + i.ToString());
                }
            }

            return status;
        }

        public CharSetWidth RegisterCharGetWidth()
        {
            // None is returned when the key cannot be opened, UseUnicode is absent, or its value
            // is not 0 or 1.
            CharSetWidth eCharWidth = CharSetWidth.None;
            if (SetRegistryKey(LocalMachine64, DalteRiaRegistryKey, out RegistryKey key) == 0)
            {
                object objValue = key.GetValue("UseUnicode");
                if (objValue != null)
                {
                    string strValue;
                    int i;
                    // ToString lets both a string "1" and a numeric 1 parse, so the stored value
                    // kind does not matter.
                    strValue = objValue.ToString();
                    if (Int32.TryParse(strValue, out i) && (i >= 0) && (i <= 1))
                    {
                        // Example: "1" gives Unicode, "0" gives Ansi, "2" or "yes" leaves None.
                        eCharWidth = i == 1 ? CharSetWidth.Unicode : CharSetWidth.Ansi;
                    }
                }
            }

            return eCharWidth;
        }
        //
        // Set the registry UseUnicode
        //
        public bool RegisterCharSetWidth(CharSetWidth eCharSetWidth)
        {
            bool status = false;

            if (SetRegistryKey(LocalMachine64, DalteRiaRegistryKey, out RegistryKey key) == 0)
            {
                string strName = "UseUnicode";
                if (eCharSetWidth == CharSetWidth.None)
                {
                    // DeleteValue throws ArgumentException when UseUnicode is absent, which
                    // GetStatus maps to ERROR_FILE_NOT_FOUND, so clearing an unset value still
                    // succeeds; a real failure is logged only at diagnostic level.
                    int i = GetStatus(() => key.DeleteValue(strName));
                    if (i == 0 || i == ERROR_FILE_NOT_FOUND)
                    {
                        Log.LogDiag("Registry key value '" + strName + "' removed.");
                        status = true;
                    }
                    else
                        Log.LogDiag("Unable to remove the registry key value '" + strName + "'.");
                }
                else
                {
                    // Every width other than None and Unicode is written as "0"; the string form
                    // is what RegisterCharGetWidth parses back.
                    string strValue = eCharSetWidth == CharSetWidth.Unicode ? "1" : "0";

                    int i = SetValue(key, strName, strValue);
                    if (i == 0)
                    {
                        Log.LogDiag("Registry key '" + strName + "' set to '" + strValue + "'.");
                        status = true;
                    }
                    else
                    {
                        Log.LogError("Unable to create the registry key '" + strName + "'. Status = " + i.ToString());
                    }
                }
            }

            return status;
        }
        /// <summary>
        /// Writes a string value; returns 0 or the error code.
        /// </summary>
        private static int SetValue(RegistryKey key, string strName, string strValue)
        {
            return GetStatus(() => key.SetValue(strName, strValue, RegistryValueKind.String));
        }
        /// <summary>
        /// Runs a registry call; returns 0, ERROR_FILE_NOT_FOUND when the key or value does not
        /// exist, or the error code.
        /// </summary>
        private static int GetStatus(Action registryCall)
        {
            try
            {
                registryCall();
                return 0;
            }
            catch (ArgumentException)
            {
                // Every ArgumentException maps here, not only one raised for a missing key or
                // value.
                return ERROR_FILE_NOT_FOUND;
            }
            catch (Exception ex)
            {
                // Other failures report the exception's HResult, e.g. for denied access.
                return ex.HResult;
            }
        }
        //
        // Remove the registry key with all its values
        //
        public bool UnRegister()
        {
            bool status = false;
            int i = ERROR_FILE_NOT_FOUND;
            string strKey = DalteRiaRegistryKey;
            // DeleteSubKey removes only the installdir leaf, leaving its parent keys, and throws
            // if it has subkeys; a missing key raises ArgumentException, which becomes
            // ERROR_FILE_NOT_FOUND.
            i = GetStatus(() => LocalMachine64.DeleteSubKey(strKey));
            if (i == 0)
            {
                status = true;
                Log.LogDiag("Registry key '" + strKey + "' has been deleted.");
            }
            else if (i == ERROR_FILE_NOT_FOUND)
            {
                // An absent key is reported as a warning but still returns true, so unregistering
                // twice is not an error.
                Log.LogWarning("Rep++ was not registered.");
                status = true;
            }
            else
            {
                Log.LogError("Unable to delete the registry key '" + strKey + "'. Status = " + i.ToString());
            }
            
            return status;
        }
    }
}
