using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Tools.Tests
{
    /// <summary>
    /// Runs a tool's window on a window thread; onIdle sees the open windows whenever the window
    /// loop is idle (in modal dialogs too, so a tool's state is noted before it acts) and answers
    /// them. A loop that a step of onIdle starts itself (a dialog the step's click shows) calls
    /// onIdle again only once a new modal dialog is shown: never while a dialog is being shown or
    /// closed, nor in the middle of the step's work.
    /// </summary>
    internal static class ToolUi
    {
        public static void Run(Action open, Action<Form[]> onIdle)
        {
            Exception error = null;
            string strSeen = null, strHung = null;
            bool bStop = false;
            // The modal dialogs shown when each onIdle call on the stack began.
            Stack<Form[]> stkDialogs = new Stack<Form[]>();
            Thread thread = new Thread(() =>
            {
                Control waker = new Control();
                waker.CreateControl();
                EventHandler idle = (s, e) =>
                {
                    Form[] all = Application.OpenForms.Cast<Form>().ToArray();
                    if (error != null || bStop)
                    {
                        EndWindows(all, waker);
                        return;
                    }
                    if (all.Any(f => f.Modal && !f.Visible))
                        return;
                    Form[] forms = all.Where(f => f.Visible).ToArray();
                    Form[] dialogs = forms.Where(f => f.Modal).ToArray();
                    if (stkDialogs.Count > 0 && !dialogs.Except(stkDialogs.Peek()).Any())
                        return;
                    strSeen = string.Join(", ", forms.Select(f => f.GetType().Name + " '" + f.Text + "'" + (f.Modal ? " (modal)" : "")));
                    stkDialogs.Push(dialogs);
                    try
                    {
                        onIdle(forms);
                    }
                    catch (Exception ex)
                    {
                        error = error ?? ex;
                    }
                    finally
                    {
                        stkDialogs.Pop();
                    }
                };
                Application.Idle += idle;
                // An error a window's event raises (a paint...) is the test's error, not an exit.
                Application.ThreadException += (s, e) => error = error ?? e.Exception;
                try
                {
                    open();
                    // Windows the tool left open (shown modeless) are served until they close.
                    while (Application.OpenForms.Cast<Form>().Any(f => f.Visible))
                    {
                        Application.DoEvents();
                        idle(null, EventArgs.Empty);
                        Thread.Sleep(20);
                    }
                }
                catch (ThreadAbortException ex)
                {
                    // Stopped after an error, or hung: then where it was is the test's error.
                    strHung = ex.StackTrace;
                    Thread.ResetAbort();
                }
                catch (Exception ex)
                {
                    error = error ?? ex;
                }
                finally
                {
                    Application.Idle -= idle;
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        f.Dispose();
                    waker.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(120)))
            {
                // The windows are closed and the loops ended, else the thread is stopped, so that
                // no window or loop of this test is left to the tests that follow.
                bStop = true;
                if (!thread.Join(TimeSpan.FromSeconds(10)))
                {
                    thread.Abort();
                    thread.Join(TimeSpan.FromSeconds(10));
                }
                throw new TimeoutException("the tool's window did not close: " + strSeen + (strHung == null ? "" : "\nhung at:\n" + strHung), error);
            }
            // the windows' fonts are freed by the finalizer now, while no window thread lays out text (README)
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (error != null)
                throw new Exception("window automation", error);
        }

        /// <summary>
        /// Ends the open dialogs' loops, the top one first (a loop sees its end once it handles a
        /// message: waker posts one, as none may come), then the thread's other loops: the thread
        /// is stopped where it is, its windows are closed where it started.
        /// </summary>
        private static void EndWindows(Form[] all, Control waker)
        {
            Form dialog = all.LastOrDefault(f => f.Modal);
            if (dialog == null)
                Thread.CurrentThread.Abort();
            dialog.DialogResult = DialogResult.Cancel;
            waker.BeginInvoke(new MethodInvoker(() => { }));
        }

        /// <summary>The studio from its Main, with the switches given; onIdle answers its windows (the login first, as the user given).</summary>
        public static void RunStudio(string[] args, Action<Form[]> onIdle, string strUser = "$SUPERUSER")
        {
            // The studio's current application (its own, or a tool's it made later) ends with it, as with
            // its process: it does not stay the current application of the tests that follow.
            Run(() =>
            {
                try
                {
                    typeof(sollazo.frmMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
                }
                finally
                {
                    DalteRia.Application app = DalteRia.Application.GetApplication();
                    if (app != null)
                        app.Dispose();
                }
            }, forms =>
            {
                Form login = forms.FirstOrDefault(f => f.Text == "Login");
                if (login != null)
                {
                    TextBox[] boxes = login.Controls.OfType<TextBox>().ToArray();
                    boxes.First(t => !t.UseSystemPasswordChar).Text = strUser;
                    login.AcceptButton.PerformClick();
                }
                else
                    onIdle(forms);
            });
        }

        /// <summary>Answers a message box with one of its buttons ("Yes", "No", "OK"...).</summary>
        public static void Answer(Form box, string strButton)
        {
            box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == strButton).PerformClick();
        }

        /// <summary>The text a message box shows (Mono keeps it in the box's own field).</summary>
        public static string MessageOf(Form box)
        {
            FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? box.Text : (string)field.GetValue(box);
        }

        /// <summary>A menu or tool bar item of a window, by name.</summary>
        public static ToolStripItem FindItem(Control parent, string strName)
        {
            foreach (Control ctl in parent.Controls)
            {
                ToolStrip strip = ctl as ToolStrip;
                ToolStripItem item = strip == null ? FindItem(ctl, strName) : FindItem(strip.Items, strName);
                if (item != null)
                    return item;
            }
            return null;
        }

        private static ToolStripItem FindItem(ToolStripItemCollection items, string strName)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                ToolStripItem found = item.Name == strName ? item : dropDown == null ? null : FindItem(dropDown.DropDownItems, strName);
                if (found != null)
                    return found;
            }
            return null;
        }

        public static T Find<T>(Control parent, string strName) where T : Control
        {
            return (T)parent.Controls.Find(strName, true).Single();
        }

        /// <summary>Registers this checkout's install folder as the one the framework reads (as the setup does).</summary>
        public static string RegisterInstallDir()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "install", "rep")))
                dir = dir.Parent;
            string strInstall = Path.Combine(dir.FullName, "install");
            // The key the framework reads the install folder from (DalteRia.Toolkit.Util.GetRepInstallDir).
            const string strKey = @"SOFTWARE\Elvirio SQL\Rep++studio\08.00.006\installdir";
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            using (RegistryKey key = baseKey.CreateSubKey(strKey))
                key.SetValue(null, strInstall);
            return strInstall;
        }

        /// <summary>The window's menu bar: its first menu strip.</summary>
        public static MenuStrip MenuBar(Control ctl)
        {
            foreach (Control child in ctl.Controls)
            {
                MenuStrip strip = child as MenuStrip ?? MenuBar(child);
                if (strip != null)
                    return strip;
            }
            return null;
        }

        /// <summary>A menu entry by the texts of its path ("Tools", "Wizards", "Delta"...).</summary>
        public static ToolStripMenuItem Menu(Form form, params string[] arrPath)
        {
            ToolStripItemCollection items = MenuBar(form).Items;
            ToolStripMenuItem item = null;
            foreach (string strText in arrPath)
            {
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == strText);
                items = item.DropDownItems;
            }
            return item;
        }
    }
}
