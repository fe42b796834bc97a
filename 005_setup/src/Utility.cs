/*
 * Provides WPF value converters that bind an enum property to radio buttons or to checkboxes for
 * single flags. It also provides a COM message filter that retries calls rejected with retry-later
 * after 200 ms and cancels other rejected calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Microsoft.VisualStudio.Setup.Configuration;
using setup.Properties;

namespace setup
{
    /// <summary>
    /// The EnumToBooleanValueConverter class is used to convert enum strings to booleans for the radio button binding
    /// </summary>
    public class EnumToBooleanValueConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns true when the bound enum equals the button's parameter. For example, value
            // Install with parameter Install checks that radio button.
            return value.Equals(parameter);
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a checked button writes back its parameter. Binding.DoNothing on uncheck leaves
            // the source unchanged, because the newly checked button supplies the value.
            if (value.Equals(true))
            {
                return parameter;
            }
            return System.Windows.Data.Binding.DoNothing;
        }
    }

    /// <summary>
    /// Converts enum value to boolean value for checkbox binding with flags enum properties
    /// </summary>
    public class FlagsEnumValueConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Holds the last flags value seen by Convert. ConvertBack edits it, so Convert must have
        /// run with the current value first.
        /// </summary>
        private int m_targetValue;

        public FlagsEnumValueConverter()
        {
            m_targetValue = 0;
        }

        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The parameter must be a boxed int bit mask. For example, value 5 with parameter 4
            // returns true.
            int convertingBit = (int)parameter;
            m_targetValue = (int)value;
            return (convertingBit & m_targetValue) != 0;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // XOR toggles this checkbox's bit: from 5 with parameter 4 the result is 1, and
            // toggling again gives 5. The integer string is then parsed back to the enum type.
            m_targetValue ^= (int)parameter;
            return Enum.Parse(targetType, m_targetValue.ToString());
        }
    }

    // From https://stackoverflow.com/questions/547924/ole-clipboard-exception-on-application-exit

    [ComImport(), Guid("00000016-0000-0000-C000-000000000046"),
        InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleMessageFilter
    {
        [PreserveSig]
        int HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo);

        [PreserveSig]
        int RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType);

        [PreserveSig]
        int MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType);
    }

    public class MessageFilter : IOleMessageFilter
    {
        /// <summary>
        /// CoRegisterMessageFilter sets the filter for the calling thread only. The previous filter
        /// it returns is discarded by Register and Revoke.
        /// </summary>
        [DllImport("Ole32.dll")]
        private static extern int CoRegisterMessageFilter(IOleMessageFilter newFilter, out IOleMessageFilter oldFilter);

        public void Register()
        {
            IOleMessageFilter oldFilter;
            CoRegisterMessageFilter(this, out oldFilter);
        }

        public void Revoke()
        {
            IOleMessageFilter oldFilter;
            // Passing null removes the filter from the calling thread.
            CoRegisterMessageFilter(null, out oldFilter);
        }

        int IOleMessageFilter.HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo)
        {
            return 0; // Help! Say, "I'm not busy."
        }

        int IOleMessageFilter.RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType)
        {
            // Thread call was refused, try again.
            if (dwRejectType == 2) // SERVERCALL_RETRYLATER
                return 200; // Retry thread call after 200 ms.
            return -1; // Too busy! Cancel call.
        }

        int IOleMessageFilter.MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType)
        {
            return 2; //PENDINGMSG_WAITDEFPROCESS
        }
    }
}
