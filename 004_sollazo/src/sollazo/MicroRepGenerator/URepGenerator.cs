/*
 * Drives resource generation for programs through a DalteRia.Application and also supplies the
 * lists a caller picks from: programs from the database or from a text file, and systems with
 * their language. GeneratesURep first clears the previous log. Then, for each program and each
 * language selected in a LangE mask, it calls the Begin hook, runs GenPrgURepE and calls the End
 * hook. GenPrgURepE turns the options into load flags for Application.Init. The connection name
 * and user are captured once in the constructor and reused for every generation, and GetLogFileTxt
 * reads, and can delete, the log path the constructor derived.
 */
using System;
using System.Collections.Generic;
using DalteRia;
using System.IO;

namespace sollazo.MicroRepGenerator
{
    #region Nested Types

    /// <summary>
    /// Generates program resources through the DalteRia.Application given to the constructor, one
    /// program and language at a time, and reads back the generation log.
    /// </summary>
    public class URepGenerator
    {
        #region Member

        /// <summary>
        /// One bit per language so values can be OR-ed into a mask; GeneratesURep tests each bit,
        /// so eFrench | eSpanish (5) generates both languages.
        /// </summary>
        public enum LangE
        {
            eFrench  = 1,
            eEnglish =  2,
            eSpanish  = 4,
            eGerman =  8,
            eItalian = 16
        }

        /// <summary>
        /// Bit options that GenPrgURepE combines and hands to Application.Init as a single int.
        /// </summary>
        [Flags]
        private enum LoadOptE
        { 
            PRG_LOADSECURITY = 0x0001, 
            PRG_INITSCRIPT = 0x0002,
            PRG_CREATEUI = 0x0004,
            PRG_REGISTERINROT = 0x0008,
            PRG_EMERGENCYEXIT = 0x0010,
            PRG_PRGREP = 0x0020,
            PRG_MENUREALIZE = 0x0040,
            PRG_PERS = 0x0080,
            PRG_PRTCONFIG = 0x0100,
            PRG_MACRO    = 0x0200,
            PRG_ONLYTOOLLANG = 0x0400,
            PRG_NODBCONNECT = 0x0800    ,
            PRG_REPPPDESIGNMODE = 0x1000,
            PRG_MREPGENONLY = 0x2000    ,
            PRG_NO_OUT = 0x4000    ,
            PRG_OUT_TO_LOG_FILE = 0x8000,

            }
        /// <summary>
        /// Normal adds no output flag; LogFile and None add PRG_OUT_TO_LOG_FILE and PRG_NO_OUT
        /// respectively.
        /// </summary>
        public enum OutputE { Normal, LogFile, None };
        private  DalteRia.Application m_app;
        private string m_strConnName;
        private string m_strUserCode;
        private LanguageCode m_eLang;
        /// <summary>
        /// Path read and deleted by GetLogFileTxt; it is set once in the constructor.
        /// </summary>
        private string m_strLogFile;
        #endregion Member


        #region Construction

        //==================================================================================================
        // Constructor
        //==================================================================================================
        public URepGenerator(DalteRia.Application app)
        {
            m_app = app;
            m_strLogFile = m_app.Tool.GetDir(DirType.DIR_PRG);
            // If ./ is the first two letters replace with the full dir
            if (m_strLogFile.Substring(0, 2) == "./")
            {
                // With a site directory of C:/site/ and a program directory of ./prg/, the result
                // is C:/site/prg/; the two parts are concatenated with no separator added.
                m_strLogFile = m_app.Tool.GetDir(DirType.DIR_SITE) + m_strLogFile.Substring(2); 
            }
            // Connection and user are read once here, so later changes on the application are not
            // seen by GeneratesURep.
            m_strConnName = m_app.ConnectionName;
            m_strUserCode = m_app.UserName;
            m_eLang = m_app.LanguageCode;
        }

        #endregion Construction


        #region Property

        public DalteRia.Application Application
        {
            get { return m_app; }
        }
        
        #endregion Property


        #region Methods

        //==================================================================================================
        // GenPrgURepE 
        //==================================================================================================
        private ErrorCode GenPrgURepE(string strSysName, string strPrgName, string strConnName, string strUser, string strPwd, LanguageCode eLang, bool bDalteRia, OutputE eOutput)
        {
            ErrorCode       eError;
            LoadOptE        eOption;

            // Both branches include PRG_MREPGENONLY. bDalteRia drops the security, script, printer,
            // macro, personalisation, repository and menu loading.
            if (bDalteRia)
                eOption = LoadOptE.PRG_MREPGENONLY;
            else
                eOption = LoadOptE.PRG_LOADSECURITY | LoadOptE.PRG_INITSCRIPT | LoadOptE.PRG_PRTCONFIG | LoadOptE.PRG_MACRO | LoadOptE.PRG_PERS | 
                          LoadOptE.PRG_PRGREP | LoadOptE.PRG_MENUREALIZE | LoadOptE.PRG_MREPGENONLY;

            // OutputE.Normal matches no case and leaves eOption unchanged.
            switch (eOutput)
            {
            case OutputE.LogFile:
                eOption |= LoadOptE.PRG_OUT_TO_LOG_FILE;
                break;
            case OutputE.None:
                eOption |= LoadOptE.PRG_NO_OUT;
                break;
                }
            // Init returns an int that is cast to ErrorCode, so the caller gets whatever code Init
            // reports.
            eError = (ErrorCode)m_app.Init(strSysName, strPrgName, strConnName, strUser, strPwd, eLang, (int)eOption);

            return eError;
        }

        
        /// <summary>
        /// Lists the programs of one system, optionally limited to sections whose path starts with
        /// strSectionName, sorted by name; the outer join keeps programs that have no text row in
        /// the :K_LANGUE language.
        /// </summary>
        public String[] GetProgramList(string strSysName, string strSectionName)
        {
            List<String> listProg;
            SqlCommand command;
            SqlCursor cursor;
            string strPartQuery = "WHERE SYSTAPP.APPSYSTNAME=:1";
            string strQuery = @"SELECT SYSTAPP.APPSYSTNAME, SYSTAPP.APPNAME, SYSTAPPTXT.APPFULLNAME 
                                             FROM SYSTAPP LEFT OUTER JOIN SYSTAPPTXT ON 
                                             SYSTAPP.APPSYSTNAME=SYSTAPPTXT.APPSYSTNAME AND 
                                             SYSTAPP.SECTFULLPATH=SYSTAPPTXT.SECTFULLPATH AND 
                                             SYSTAPP.APPNAME=SYSTAPPTXT.APPNAME AND SYSTAPPTXT.LANGUE=:K_LANGUE
                                             {0} 
                                             ORDER BY SYSTAPP.APPSYSTNAME, SYSTAPP.APPNAME";
            
            listProg = new List<String>(512);
            if (!string.IsNullOrEmpty(strSectionName))
                strPartQuery += " AND SYSTAPP.SECTFULLPATH LIKE :2";
            strQuery =  string.Format(strQuery,strPartQuery);

            command = m_app.DataConnection.SqlCommands.Open(strQuery, SqlOptimization.SelectOnly);
            using (command)
            {
                // The system name is bound in upper case.
                command.SetParameterValue("1", strSysName.ToUpper());
                if (!string.IsNullOrEmpty(strSectionName))
                    command.SetParameterValue("2", strSectionName + "%");
                command.Execute(out cursor);
                using (cursor)
                {
                    // Fetch returns 0 while a row was read; any other value ends the loop.
                    while (cursor.Fetch() == 0)
                    {
                        // The program name is padded to 16 characters: "PRG1" and "Payroll" give
                        // "PRG1", 12 padding spaces, one separator space, then "Payroll".
                        listProg.Add( String.Format("{0,-16} {1}",cursor.GetColumnValue(1),cursor.GetColumnValue(2)));
                    }
                }
            }
            return listProg.ToArray();
        }


        /// <summary>
        /// Reads one program name per line and uses the names as keys whose values are all 0; a
        /// missing file yields an empty dictionary rather than an error.
        /// </summary>
        public Dictionary<string, int> GetProgramListFromFile(string strFileName)
        {
            Dictionary<string, int> dictProgram;

            dictProgram = new Dictionary<string, int>(512);
            if (File.Exists(strFileName))
            {
                string strProgName;
                string[] prgList= File.ReadAllLines(strFileName);
                foreach (string str in prgList)
                {
                    strProgName = str.Trim();
                    // Blank lines are skipped, and duplicates are checked after trimming, so "
                    // PRG1" and "PRG1" count as one entry.
                    if (strProgName != String.Empty && dictProgram.ContainsKey(strProgName) == false)
                        dictProgram.Add(strProgName, 0);
                }
            }

            return dictProgram;
        }



        /// <summary>
        /// Returns every SYSTSYST row as a two-element array holding the system name, then its
        /// language as text, ordered by system name.
        /// </summary>
        public List<String[]> GetSystemList()
        {
            List<String[]> listSys;
            SqlCursor cursor;
            string strQuery;

            strQuery = "SELECT APPSYSTNAME, SYSTLANGUE FROM SYSTSYST ORDER BY APPSYSTNAME";

            listSys = new List<String[]>(512);
            m_app.DataConnection.Execute(strQuery, SqlOptimization.SelectOnly, out cursor);
            using (cursor)
            {
                while (cursor.Fetch() == 0)
                {
                    listSys.Add(new String[]{cursor.GetColumnValue(0), cursor.GetColumnValue(1).ToString()});
                }
            }

            return listSys;
        }


        //==================================================================================================
        // OnURepGenerationBegin 
        //==================================================================================================
        protected virtual bool OnURepGenerationBegin(string strSysName, string strPrgName, LanguageCode eLang)
        {
            
            // Returning true skips generation for this program and language only; the loops go on.
            // The base returns false, so every selected pair is generated.
            return false;
        }

        //==================================================================================================
        // OnURepGenerationEnd 
        //==================================================================================================
        protected virtual bool OnURepGenerationEnd(string strSysName, string strPrgName, LanguageCode eLang, ErrorCode eError)
        {
            // Returning true makes GeneratesURep return at once, skipping the remaining languages
            // and programs.
            return false;
        }


        /// <summary>
        /// Returns the log contents, optionally deleting the file; a missing or unreadable file
        /// yields an empty string. The delete is tried even when reading failed, and a failed
        /// delete is ignored.
        /// </summary>
        public string GetLogFileTxt(bool bDelLogFile)
        { 
            string strLogFile;

            strLogFile = string.Empty;

            if (File.Exists(m_strLogFile) == true)
            {
                try
                {
                    strLogFile = File.ReadAllText(m_strLogFile, System.Text.Encoding.Default);
                }
                catch (Exception)
                {
                    strLogFile = "";
                }

                if (bDelLogFile)
                {
                    try
                    {
                        File.Delete(m_strLogFile);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return strLogFile;
        }

        
        //==================================================================================================
        // GeneratesURep 
        //==================================================================================================
        public bool GeneratesURep(string strSysName, string[] arrProg, LangE eLang, bool bDalteRia, OutputE eOutput)
        {
            ErrorCode       eError;
            // Each entry is tested against the bit 1 << (code − 1), so a language whose numeric
            // code is 3 is matched against 4, which is eSpanish.
            LanguageCode[]  arrLang = { LanguageCode.LANGUAGE_FRENCH, 
                                        LanguageCode.LangEnglishAmericanAnsi, 
                                        LanguageCode.APPLANGUE_SPANISH, 
                                        LanguageCode.APPLANGUE_GERMAN, 
                                        LanguageCode.APPLANGUE_ITALIAN};
            int     iFlag;
            bool    bStop = false;

            // Clearing first keeps text from an earlier run out of what GetLogFileTxt returns
            // after this call.
            GetLogFileTxt(true);

            foreach(string strPrgName in arrProg)
            {
                foreach (LanguageCode eL in arrLang)
                {
                    iFlag = 1 << ((int)eL - 1);
                    if (((int)eLang & iFlag) != 0)
                    {
                        bStop = OnURepGenerationBegin(strSysName, strPrgName, eL);
                        if (bStop == false)
                        {
                            // The password is always empty, and the connection and user are the
                            // ones captured by the constructor.
                            eError = GenPrgURepE(strSysName, strPrgName, m_strConnName, m_strUserCode, "", eL, bDalteRia, eOutput);
                            bStop = OnURepGenerationEnd(strSysName, strPrgName, eL, eError);
                            if (bStop)
                                return bStop;
                        }
                    }
                }
            }
            // Reached without an End stop, this is true only if the Begin hook of the last
            // selected pair returned true; it is false when arrProg is empty or no language bit
            // matched.
            return bStop;
        }

        #endregion Methods


        }
        #endregion Nested Types 
    }
