/*
 * Writes timestamped wizard messages to one log file in the directory given by
 * HelperDTE.GetNetDir, and shows them in message boxes when no log is open. CreateLogFile must run
 * before LogMessage for messages to reach the file; CloseLogFile releases the writer, after which
 * messages go back to message boxes and another CreateLogFile call starts the file again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DalteRia.Wizard.Generator.Helper;

namespace DalteRia.Wizard
{
    static class Logger
    {
        static StreamWriter m_streamWriterLog = null;
        internal static string FilePath = Path.Combine(HelperDTE.GetNetDir(), "DalteRia.Wizard.log");

        static internal void CreateLogFile()
        {
            // Calling it again while the log is open does nothing.
            if (m_streamWriterLog == null)
            {
                try
                {
                    // File.CreateText overwrites any existing log, so each opening starts an empty
                    // file.
                    m_streamWriterLog = File.CreateText(FilePath);
                    m_streamWriterLog.WriteLine("Wizards Tester run on " + DateTime.Now.ToString());
                    m_streamWriterLog.WriteLine("------------------\r\n");
                }
                catch
                {
                    // On failure the writer stays null, so later messages appear as message boxes.
                    m_streamWriterLog = null;
                    MessageBox.Show("Unable to creates the DalteRia.Wizard.log file. Execution will continue without log file.");
                }
            }
        }

        static internal void CloseLogFile()
        {
            if (m_streamWriterLog != null)
            {
                m_streamWriterLog.Close();
                // Reset to null so LogMessage falls back to message boxes and CreateLogFile can
                // open the file again.
                m_streamWriterLog = null;
            }
        }

        static internal void LogMessage(string strMessage)
        {
            if (m_streamWriterLog == null)
            {
                MessageBox.Show(strMessage, "Rep++ Wizard");
                return;
            }
            m_streamWriterLog.WriteLine(DateTime.Now.ToString() + " - " + strMessage);
            
            // Flush all buffers immediately in case of a crash.
            m_streamWriterLog.Flush();
        }
    }
}
