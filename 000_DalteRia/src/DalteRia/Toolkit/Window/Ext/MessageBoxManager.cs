namespace DalteRia.Toolkit.Window.Ext
{
    /// <summary>
    /// The texts of the message boxes' buttons in the program's language. Register asks for them
    /// to be used; the WinForms message box of this runtime draws its own buttons, so the texts
    /// are kept for the windows that read them (Registered tells whether they were asked for).
    /// </summary>
    public static class MessageBoxManager
    {
        public static string OK = "OK";
        public static string Cancel = "Cancel";
        public static string Abort = "Abort";
        public static string Retry = "Retry";
        public static string Ignore = "Ignore";
        public static string Yes = "Yes";
        public static string No = "No";
        public static string Apply = "Apply";

        public static bool Registered { get; private set; }

        public static void Register()
        {
            Registered = true;
        }

        public static void Unregister()
        {
            Registered = false;
        }
    }
}
