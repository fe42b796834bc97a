// Load-only stand-in for the WPF types (PresentationFramework) that the wizard's non-WPF classes
// and the setup GUI's launcher log (the Progress page's fields) name: a WPF application, window or
// control cannot be created here.
using System;

namespace System.Windows
{
    public class Application
    {
        /// <summary>
        /// No WPF application runs in a Mono process.
        /// </summary>
        public static Application Current
        {
            get { return null; }
        }

        public Window MainWindow
        {
            get { return null; }
        }
    }

    public class FrameworkElement
    {
        public FrameworkElement()
        {
            throw new NotSupportedException("WPF does not run under Mono");
        }
    }

    public class Window : FrameworkElement
    {
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
    }

    public class Button : FrameworkElement
    {
    }

    public class TextBlock : FrameworkElement
    {
    }

    public class StackPanel : FrameworkElement
    {
    }

    public class DockPanel : FrameworkElement
    {
    }

    public class ProgressBar : FrameworkElement
    {
    }

    public class ScrollViewer : FrameworkElement
    {
    }
}
