// Stand-in for the version-control client VCSUtil: check out, check in and undo check out of a
// module (a program's module too) of a system under version control (sdProtec's IsVCSControlled).
// Who holds what is the repository's VCSCHECKOUTLST, the check-ins its VCSHISTORY, the atom changes
// made while checked out its VCSCKTRANSLOG (COMPTYPE 4: module). The versions are plain export
// files in a folder beside the repository database, <database>.vcs/<system>/: <module>.out.SYS is the
// module as it was checked out (undo puts it back), <module>.<n>.SYS the module of the nth check-in.
// The changes are made in the repository rows themselves (the Vcs* atoms mark an atom written while
// checked out MODCODE 1 and keep a deleted one marked 2 until the check-in), so reading through the
// VCS needs no other table and TransformWhereAppStrToVCS keeps the where clause as it is.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DalteRia;
using sdProtec;

public class VCSUtil
{
    private const string ComponentModule = "4";

    private readonly Security m_security;
    private List<string[]> m_checkOuts;

    /// <summary>A rowset tree whose atoms the VCS reads and writes.</summary>
    public interface IVCSSupport
    {
        void AttachVCS(VCSUtil vcs);

        /// <summary>True when the current atom is marked deleted under version control.</summary>
        bool IsVCSDeleted { get; }
    }

    public enum VCSModuleStateE
    {
        NotVCSControled,
        NotCheckOut,
        AccessibleByUser,
        NotAccessibleByUser,
    }

    public VCSUtil(Security security)
    {
        m_security = security;
    }

    private Application App
    {
        get { return m_security.Application; }
    }

    private Connection Repository
    {
        get { return App.RepositoryConnection; }
    }

    public bool IsVCSControlled(string strSystem)
    {
        return m_security.IsVCSControlled(strSystem);
    }

    public string TransformWhereAppStrToVCS(string strWhere)
    {
        return strWhere;
    }

    /// <summary>Forgets the check-outs read last; the next question reads them again.</summary>
    public void Refresh()
    {
        m_checkOuts = null;
    }

    /// <summary>The state of a module for the current user, from the check-outs read last.</summary>
    public VCSModuleStateE GetVCSModuleStateFromStudio(string strSystem, string strSection, string strModule, out string strCheckOutBy)
    {
        strCheckOutBy = null;
        if (!IsVCSControlled(strSystem))
            return VCSModuleStateE.NotVCSControled;
        string[] checkOut = FindCheckOut(strSystem, strModule);
        if (checkOut == null)
            return VCSModuleStateE.NotCheckOut;
        strCheckOutBy = checkOut[2];
        return IsUser(strCheckOutBy) ? VCSModuleStateE.AccessibleByUser : VCSModuleStateE.NotAccessibleByUser;
    }

    /// <summary>0 when the module is checked out (by strLockedUsername), else ErrorCode.NotFound; read from the repository now.</summary>
    public int GetVCSModuleStateFromDB(string strSystem, string strSection, string strModule, out string strLockedUsername)
    {
        Refresh();
        string[] checkOut = FindCheckOut(strSystem, strModule);
        strLockedUsername = checkOut == null ? null : checkOut[2];
        return checkOut == null ? (int)ErrorCode.NotFound : 0;
    }

    public bool IsVCSCheckOutByUserFromDB(string strSystem, string strSection, string strModule)
    {
        string strUser;
        return GetVCSModuleStateFromDB(strSystem, strSection, strModule, out strUser) == 0 && IsUser(strUser);
    }

    public bool CanCheckOut(string strSystem, string strSection, string strModule)
    {
        return IsVCSControlled(strSystem) && FindCheckOut(strSystem, strModule) == null;
    }

    /// <summary>True when the current user holds the module: check in and undo are his.</summary>
    public bool CanCheckIn(string strSystem, string strSection, string strModule)
    {
        string strUser;
        return IsVCSControlled(strSystem) && GetVCSModuleStateFromStudio(strSystem, strSection, strModule, out strUser) == VCSModuleStateE.AccessibleByUser;
    }

    /// <summary>Keeps the module as it is now in the folder and records the current user as its holder.</summary>
    public bool CheckOut(string strSystem, string strSection, string strModule)
    {
        Refresh();
        if (!CanCheckOut(strSystem, strSection, strModule)
            || Repository.ExportModule(strSystem, strModule, VersionFile(strSystem, strModule, "out"), Rep.REP_NULL) != 0)
            return false;
        bool bDone = RightsStore.Execute(Repository, "INSERT INTO VCSCHECKOUTLST (APPSYSTNAME, SECTFULLPATH, COMPNAME, COMPTYPE, USERID, CHECKOUTDATE) "
            + "VALUES (:APPSYSTNAME, :SECTFULLPATH, :COMPNAME, :COMPTYPE, :USERID, :CHECKOUTDATE)",
            strSystem, strSection, strModule, ComponentModule, App.UserName, Now()) == 0;
        return End(bDone);
    }

    /// <summary>Keeps the module as a new version in the folder and in the history, and releases it.</summary>
    public bool CheckIn(string strSystem, string strSection, string strModule)
    {
        Refresh();
        if (!CanCheckIn(strSystem, strSection, strModule))
            return false;
        string strLast = RightsStore.Query(Repository, "SELECT MAX(HISTSEQ) FROM VCSHISTORY WHERE APPSYSTNAME = :APPSYSTNAME AND COMPNAME = :COMPNAME "
            + "AND COMPTYPE = :COMPTYPE", strSystem, strModule, ComponentModule)[0][0];
        string strSeq = ((strLast == null ? 0 : int.Parse(strLast)) + 1).ToString();
        // the atoms deleted while checked out (MODCODE 2) go; those written then (1) are plain again
        bool bDone = RightsStore.Execute(Repository, "DELETE FROM APPSTR WHERE APPSYSTNAME = :APPSYSTNAME AND MODNAME = :MODNAME AND MODCODE = 2", strSystem, strModule) == 0
            && RightsStore.Execute(Repository, "UPDATE APPSTR SET MODCODE = NULL WHERE APPSYSTNAME = :APPSYSTNAME AND MODNAME = :MODNAME AND MODCODE = 1", strSystem, strModule) == 0
            && Repository.ExportModule(strSystem, strModule, VersionFile(strSystem, strModule, strSeq), Rep.REP_NULL) == 0
            && RightsStore.Execute(Repository, "INSERT INTO VCSHISTORY (APPSYSTNAME, SECTFULLPATH, COMPNAME, COMPTYPE, HISTSEQ, USERID, HISTDATE, HISTDESC) "
                + "VALUES (:APPSYSTNAME, :SECTFULLPATH, :COMPNAME, :COMPTYPE, :HISTSEQ, :USERID, :HISTDATE, :HISTDESC)",
                strSystem, strSection, strModule, ComponentModule, strSeq, App.UserName, Now(), "Check in " + strSeq) == 0
            && Release(strSystem, strModule);
        return End(bDone);
    }

    /// <summary>Puts the module back as it was checked out and releases it.</summary>
    public bool UndoCheckOut(string strSystem, string strSection, string strModule)
    {
        Refresh();
        if (!CanCheckIn(strSystem, strSection, strModule))
            return false;
        bool bDone = Repository.ImportModule(VersionFile(strSystem, strModule, "out"), strSystem, strModule, strSection, Replace.REPLACE_SYSTEM, Rep.REP_NULL) == 0
            && Release(strSystem, strModule);
        return End(bDone);
    }

    /// <summary>Logs the atom lines of the rowset that the coming save inserts, changes or deletes.</summary>
    public void OrganizeTransLogEntry(Rowset rsAtom, AtomType eType)
    {
        LogLines(rsAtom, eType, null);
    }

    /// <summary>Logs the changed lines of an atom and of its texts in each language.</summary>
    public void OrganizeTransLogEntries(Rowset rsAtom, Rowset rsLanguages, AtomType eType)
    {
        LogLines(rsAtom, eType, null);
        LogLines(rsLanguages, eType, rsAtom.Fields["STRNAME"].Value);
    }

    private void LogLines(Rowset rs, AtomType eType, string strAtom)
    {
        for (int i = 0; i < rs.LineCount; i++)
        {
            LineState eState = rs.ThisLineState(i);
            if (eState == LineState.LineStateNormal)
                continue;
            string strSystem = Value(rs, "APPSYSTNAME", i), strSection = Value(rs, "SECTFULLPATH", i), strModule = Value(rs, "MODNAME", i);
            string strLast = RightsStore.Query(Repository, "SELECT MAX(LOGSEQ) FROM VCSCKTRANSLOG WHERE APPSYSTNAME = :APPSYSTNAME "
                + "AND COMPNAME = :COMPNAME AND COMPTYPE = :COMPTYPE", strSystem, strModule, ComponentModule)[0][0];
            string strData = string.Join(" ", new[] { eType.ToString(), strAtom ?? Value(rs, "STRNAME", i), Value(rs, "LANGUE", i), eState.ToString() }
                .Where(s => !string.IsNullOrEmpty(s)));
            RightsStore.Execute(Repository, "INSERT INTO VCSCKTRANSLOG (APPSYSTNAME, SECTFULLPATH, COMPNAME, COMPTYPE, LOGSEQ, USERID, LOGDATA) "
                + "VALUES (:APPSYSTNAME, :SECTFULLPATH, :COMPNAME, :COMPTYPE, :LOGSEQ, :USERID, :LOGDATA)",
                strSystem, strSection, strModule, ComponentModule, ((strLast == null ? 0 : int.Parse(strLast)) + 1).ToString(), App.UserName, strData);
        }
    }

    private static string Value(Rowset rs, string strField, int iLine)
    {
        Field fld = rs.Fields[strField];
        return fld == null ? null : fld.GetValue(iLine);
    }

    /// <summary>The check-out of a module (APPSYSTNAME, COMPNAME, USERID), or null.</summary>
    private string[] FindCheckOut(string strSystem, string strModule)
    {
        if (m_checkOuts == null)
            m_checkOuts = RightsStore.Query(Repository, "SELECT APPSYSTNAME, COMPNAME, USERID FROM VCSCHECKOUTLST WHERE COMPTYPE = :COMPTYPE", ComponentModule);
        return m_checkOuts.FirstOrDefault(r => Same(r[0], strSystem) && Same(r[1], strModule));
    }

    private bool Release(string strSystem, string strModule)
    {
        string[] values = { strSystem, strModule, ComponentModule };
        bool bDone = RightsStore.Execute(Repository, "DELETE FROM VCSCHECKOUTLST WHERE APPSYSTNAME = :APPSYSTNAME AND COMPNAME = :COMPNAME AND COMPTYPE = :COMPTYPE", values) == 0
            && RightsStore.Execute(Repository, "DELETE FROM VCSCKTRANSLOG WHERE APPSYSTNAME = :APPSYSTNAME AND COMPNAME = :COMPNAME AND COMPTYPE = :COMPTYPE", values) == 0;
        if (bDone)
            File.Delete(VersionFile(strSystem, strModule, "out"));
        return bDone;
    }

    /// <summary>Commits a done change or rolls back a failed one; the check-outs are read again.</summary>
    private bool End(bool bDone)
    {
        if (bDone)
            Repository.Commit();
        else
            Repository.Rollback();
        Refresh();
        return bDone;
    }

    private string VersionFile(string strSystem, string strModule, string strVersion)
    {
        string strDatabase = RightsStore.Query(Repository, "PRAGMA database_list").Where(r => r[1] == "main").Select(r => r[2]).FirstOrDefault();
        string strFolder = Path.Combine(string.IsNullOrEmpty(strDatabase) ? Path.GetTempPath() : strDatabase + ".vcs", strSystem);
        Directory.CreateDirectory(strFolder);
        return Path.Combine(strFolder, strModule + "." + strVersion + ".SYS");
    }

    private bool IsUser(string strUser)
    {
        return Same(strUser, App.UserName);
    }

    private static bool Same(string a, string b)
    {
        return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    }

    private static string Now()
    {
        return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
    }
}
