using System;
using System.Collections.Generic;
using System.Text;
using DalteRia;
using System.IO;


namespace misavia.MicroRepGenerator
{
  public class URepGenerator
  {
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="app">Instance de l'OAA.</param>
    public URepGenerator(DalteRia.Application app) 
    {
      m_app = app;
      m_strLogFile = m_app.Tool.GetDir(DirType.DIR_PRG);

      // Traitement des chemins relatifs
      if (m_strLogFile.Substring(0, 2) == @"./")
      {
        m_strLogFile = m_app.Tool.GetDir(DirType.binWin32Dir) + m_strLogFile.Substring(2);
      }

      m_strConnName = m_app.ConnectionName;
      m_strUserCode = m_app.UserName;
      m_eLang = m_app.LanguageCode;
    }

    /// <summary>
    /// Oject d'accès aux méthodes et propriétés liée à la plateforme.
    /// </summary>
    public DalteRia.Application Application { get { return m_app; } }

    /// <summary>
    /// Génération des microrep de programmes
    /// </summary>
    /// <param name="strSysName">Nom du système contenant le gestionnaire</param>
    /// <param name="strPrgName">Nom du programme à lancer</param>
    /// <param name="strConnName">Connexion à la base de donnée</param>
    /// <param name="strUser">Nom utilisateur</param>
    /// <param name="strPwd">Mot de passe</param>
    /// <param name="eLang">Code langue</param>
    /// <param name="bDalteRia">Génération des Reshal</param>
    private DalteRia.ErrorCode GenPrgURepE(string strSysName, string strPrgName, string strConnName, string strUser, string strPwd, DalteRia.LanguageCode eLang,
                                      bool bDalteRia, OutputE eOutput)
    {
      DalteRia.ErrorCode eError;

      LoadOptE eFrame;

      // With bDalteRia only the generation bit is set. Otherwise the security, script, report, menu,
      // personalisation, printer-config and macro loads are added as well, and generation still
      // follows them.
      if (bDalteRia)
        eFrame = LoadOptE.PRG_MREPGENONLY;
      else
        eFrame = LoadOptE.PRG_LOADSECURITY | LoadOptE.PRG_INITSCRIPT | LoadOptE.PRG_PRGREP | LoadOptE.PRG_MENUREALIZE |
                 LoadOptE.PRG_PERS | LoadOptE.PRG_PRTCONFIG | LoadOptE.PRG_MACRO | LoadOptE.PRG_MREPGENONLY;

      // OutputE.Normal adds no bit and keeps the default output. LogFile and None each add exactly
      // one of the two output bits, never both.
      switch (eOutput)
      {
        case OutputE.LogFile:
          eFrame |= LoadOptE.PRG_OUT_TO_LOG_FILE;
          break;

        case OutputE.None:
          eFrame |= LoadOptE.PRG_NO_OUT;
          break;

      }

      // m_app.Init takes the load options as a plain int, so the flag combination must match the
      // bit values of LoadOptE.
      eError = (DalteRia.ErrorCode)m_app.Init(strSysName, strPrgName, strConnName, strUser, strPwd, eLang, (int)eFrame);
        
      return eError;
    }

    /// <summary>
    /// Obtenir le nom de tout les programme pour un système.
    /// </summary>
    /// <param name="strSysName">Nom du système</param>
    /// <returns>Liste de string au format (Prg name + Libelle)</returns>
    public string[] GetProgramList(string strSysName)
    {
      List<string> olstRet;
      DalteRia.SqlCommand oSqlCommand;
      DalteRia.SqlCursor oSqlCursor;
      string strSql = @"SELECT SYSTAPP.APPSYSTNAME, SYSTAPP.APPNAME, SYSTAPPTXT.APPFULLNAME 
                                        FROM SYSTAPP LEFT OUTER JOIN SYSTAPPTXT ON 
                                        SYSTAPP.APPSYSTNAME=SYSTAPPTXT.APPSYSTNAME AND 
                                        SYSTAPP.SECTFULLPATH=SYSTAPPTXT.SECTFULLPATH AND 
									    SYSTAPP.APPNAME=SYSTAPPTXT.APPNAME AND SYSTAPPTXT.LANGUE=:K_LANGUE
                                        WHERE SYSTAPP.APPSYSTNAME=:1
                                        ORDER BY SYSTAPP.APPSYSTNAME, SYSTAPP.APPNAME";

      olstRet = new List<string>(512);

      using(oSqlCommand = m_app.DataConnection.SqlCommands.Open(strSql, SqlOptimization.eNoOpt))
      {
        // The system name is upper-cased before the query, so a lower-case argument still matches.
        // A null strSysName throws here.
        oSqlCommand.SetParameterValue("1", strSysName.ToUpper());
        oSqlCommand.Execute(out oSqlCursor);
        using (oSqlCursor)
        {
          while (oSqlCursor.Fetch() == 0)
          {
            // The program name is left-aligned in 16 characters, then a space, then the label. For
            // example, "ABC" gives "ABC" followed by 13 spaces, a space and the label. The label
            // column comes from a left join and may be empty.
            olstRet.Add(string.Format("{0,-16} {1}", oSqlCursor.GetColumnValue(1), oSqlCursor.GetColumnValue(2)));
          }
        }
      }
         
      return olstRet.ToArray();
    }

    public Dictionary<string, int> GetProgramListFromFile(string strFileName)
    {
      Dictionary<string, int> olstRet;

      olstRet = new Dictionary<string, int>(512);

      if (File.Exists(strFileName))
      {
        var arrstrLines = File.ReadAllLines(strFileName);
        string strLine;

        foreach (var strLineFile in arrstrLines)
        {
          strLine = strLineFile.Trim();
          // Blank lines and repeated names are skipped. The value 0 is only a placeholder, and a
          // missing file gives an empty dictionary.
          if (strLine != string.Empty && !olstRet.ContainsKey(strLine))
          {
            olstRet.Add(strLine, 0);
          }
        }
      }
      return olstRet;
    }

    /// <summary>
    /// Obtenir la liste des systèmes installés
    /// </summary>
    /// <returns>Liste des systeme Array strSysName, eLangue</returns>
    public List<string[]> GetSystemList()
    {
      List<string[]> olstRet;
      DalteRia.SqlCursor oCurs;

      string strSql = @"SELECT APPSYSTNAME, SYSTLANGUE FROM SYSTSYST ORDER BY APPSYSTNAME";

      olstRet = new List<string[]>(512);

      m_app.DataConnection.Execute(strSql, SqlOptimization.eNoOpt, out oCurs);

      using (oCurs)
      {
        while (oCurs.Fetch() == 0)
        {
          // Column 1 is converted with ToString while column 0 is stored as returned, so each
          // entry holds the system name and its language code as text.
          olstRet.Add(new string[] {oCurs.GetColumnValue(0), oCurs.GetColumnValue(1).ToString() });
        }
      }

      return olstRet;
    }

    /// <summary>
    ///   Initialisation de la génération d'un URep. Evénnement généré avant SdpInit().
    /// </summary>
    /// <param name="strSysName">Nom du système</param>
    /// <param name="strPrgName">Nom du programme</param>
    /// <param name="eLang">code langue</param>
    /// <returns>Retourner true pour annuler la génération</returns>
    virtual protected bool OnURepGenerationBegin(string strSysName, string strPrgName, LanguageCode eLang)
    {
      return false;
    }

    /// <summary>
    ///   Fin de la générationd'un URep. Evénnement généré avant SdpExit().
    /// </summary>
    /// <param name="strSysName">Nom du système</param>
    /// <param name="strPrgName">Nom du programme</param>
    /// <param name="eLang">code langue</param>
    /// <param name="eError">Eventuelle erreur</param>
    /// <returns>Retourner true pour interrompre la génération</returns>
    virtual protected bool OnURepGenerationEnd(string strSysName, string strPrgName, LanguageCode eLang, DalteRia.ErrorCode eError)
    {
      return false;
    }

    public string GetLogFileTxt(bool bDelLogFile)
    {
      string strRet = string.Empty;
      
      if (File.Exists(m_strLogFile))
      {
        try
        {
          // Read failures produce an empty string rather than an exception. Deletion is still
          // attempted when bDelLogFile is set, and a failure to delete is ignored.
          strRet = File.ReadAllText(m_strLogFile, Encoding.Default);
        }
        catch (Exception)
        {
          strRet = "";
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
      return strRet;
    }

    /// <summary>
    /// Lancer la génération d'un URep pour une liste de programme, pour une liste de langue
    /// </summary>
    /// <param name="strSysName">Nom du système</param>
    /// <param name="arrProg">Programme (Sans le système)</param>
    /// <param name="eLang">Liste de Langue à générer</param>
    /// <param name="bDalteRia">Générer les reshal</param>
    public bool GeneratesURep(string strSysName, string[] arrProg, misavia.MicroRepGenerator.URepGenerator.LangE eLang, bool bDalteRia, OutputE eOutput)
    {
      DalteRia.ErrorCode eError;
      LanguageCode[] arrLangCodePossible = new LanguageCode[5] { LanguageCode.LANGUE_FRANCAIS, LanguageCode.LANGUE_ANGLAIS, 
                                                                 LanguageCode.LANGUE_SPANISH, LanguageCode.LANGUE_ALLEMAND, 
                                                                 LanguageCode.LANGUE_ITALIEN};
      int nLangBit;
      bool bStop = false;

      // The log file is read and deleted before the run starts, so GetLogFileTxt afterwards
      // returns only the output of this run.
      GetLogFileTxt(true);

      foreach (string strProg in arrProg)
      {
        foreach (var eCodeLan in arrLangCodePossible )
        {
          // Each LanguageCode maps to one LangE bit by its value minus one: a code of 1 tests
          // eFrench (1), a code of 3 tests eSpanish (1 << 2 = 4). This holds only while
          // LanguageCode values start at 1 and follow LangE's bit order.
          nLangBit = 1 << ((int)eCodeLan - 1);
          if ((eLang & (LangE)(nLangBit)) != 0)
          {
            bStop = OnURepGenerationBegin(strSysName, strProg, eCodeLan);
            if (!bStop)
            {
              // Préparer les arguments de la commande  
              eError = GenPrgURepE(strSysName, strProg, m_strConnName, m_strUserCode, "", eCodeLan, bDalteRia, eOutput);

              bStop = OnURepGenerationEnd(strSysName, strProg, eCodeLan, eError);
              if (bStop)
                return bStop;
            }
          }
        }
      }
    
      // Only the result of the last attempted generation is returned. A true from
      // OnURepGenerationEnd leaves the loops at once and is returned.
      return bStop;
    }

    #region Variables local

    /// <summary>
    /// Objet associé à la connexion en cours
    /// </summary>
    DalteRia.Application m_app;

    string m_strConnName;
    string m_strUserCode;
    DalteRia.LanguageCode m_eLang;
    string m_strLogFile;

    #endregion

    #region Enuméré


    /// <summary>
    ///   Permet de fixer des langues à générer
    /// </summary>
    public enum LangE
    {
      eFrench  = 1,
      eEnglish = 2, 
      eSpanish = 4, 
      eGerman  = 8,
      eItalian = 16,
    }

    /// <summary>
    /// Argument spécifique, Voir LancerProgramme Load_opt.
    /// </summary>
    [Flags]
    enum LoadOptE
    {
      PRG_LOADSECURITY = 1,  // Chargement format imprimante
      PRG_INITSCRIPT = 2,  // Chargement Script
      PRG_CREATEUI = 4,  // Chargement Interface
      PRG_REGISTERINROT = 8,  // Enregistrer en rota
      PRG_EMERGENCYEXIT = 0x10,  // Sortie d'emergence
      PRG_PRGREP = 0x20,  // Chargement Etat
      PRG_MENUREALIZE = 0x40,  // Chargement Menu
      PRG_PERS = 0x80,  // Chargement Perso
      PRG_PRTCONFIG = 0x100,  // Chargement format imprimante
      PRG_MACRO = 0x200,  // Chargement Macro
      PRG_ONLYTOOLLANG = 0x400, // Chargement de la langue outil seule
      PRG_NODBCONNECT = 0x800, // Pas de connection à la base
      PRG_REPPPDESIGNMODE = 0x1000,  // On est en mode designeur de DalteRia
      // <!>Bits positionnés lorsque l'on teste les fonctions d'appel valideprint, preprint et postprint
      PRG_MREPGENONLY = 0x2000,
      PRG_NO_OUT = 0x4000,
      PRG_OUT_TO_LOG_FILE = 0x8000,
    }

    public enum OutputE
    {
      /// <summary>
      /// Aucune restriction de sortie
      /// </summary>
      Normal = 0,

      /// <summary>
      /// Sortie de log redirigé dans un fichier
      /// </summary>
      LogFile = 1,

      /// <summary>
      /// Ne pas avoir de sortie
      /// </summary>
      None = 2,
    }

    #endregion
  }
}
