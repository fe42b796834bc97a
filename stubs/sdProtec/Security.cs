// Stand-in for the security library sdProtec: Security, the rights checks of the current user.
// A check is granted by a row of its own name (see RightsStore.cs) for the user or for every
// user whose scope covers the one asked, or by a CanAdminAll row; the repository administrator
// ($SUPERUSER) holds every right. IsVCSControlled is a flag of a system, not a right.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DalteRia;

namespace sdProtec
{
    /// <summary>
    /// Each check asks Granted, whose CallerMemberName argument makes the calling method's name the
    /// right sought, so IsRepUser looks for IsRepUser rows. Rows reads the rows once for the
    /// current user, compared case-insensitively, plus the rows of '*'. It keeps them until
    /// SecurityProfiles.LastRefresh is at or after the time they were read. The system and
    /// component must match, ignoring case, or be RightsStore.Any. A granted section matches any
    /// section path it begins, so a row for "$ROOT." covers "$ROOT.A." too. GetSectionCompatbility
    /// reads its table on every call.
    /// </summary>
    public class Security : IDisposable
    {
        private readonly Application m_app;
        private List<string[]> m_rows;
        private DateTime m_loaded;

        public Security(Application app)
        {
            m_app = app;
        }

        /// <summary>The application whose user and repository the checks are about.</summary>
        internal Application Application
        {
            get { return m_app; }
        }

        public bool IsRepUser() { return Granted(); }
        public bool IsProtecUser() { return Granted(); }
        public bool IsUDAUser() { return Granted(); }
        public bool CanAdminAll() { return Granted(); }
        public bool CanCreateSys() { return Granted(); }
        public bool CanRenameComponent(string strComponentType) { return Granted(strComponent: strComponentType); }

        public bool CanAdminSys(string strSystem) { return Granted(strSystem); }
        public bool CanUpdateSys(string strSystem) { return Granted(strSystem); }
        public bool CanDeleteSys(string strSystem) { return Granted(strSystem); }
        public bool CanExportSys(string strSystem) { return Granted(strSystem); }
        public bool CanImportSys(string strSystem) { return Granted(strSystem); }
        public bool CanCreateSect(string strSystem) { return Granted(strSystem); }
        public bool IsVCSAdmin(string strSystem) { return Granted(strSystem); }

        public bool CanAdminSect(string strSystem, string strSection) { return Granted(strSystem, strSection); }
        public bool CanUpdateSect(string strSystem, string strSection) { return Granted(strSystem, strSection); }
        public bool CanDeleteSect(string strSystem, string strSection) { return Granted(strSystem, strSection); }
        public bool CanExportSect(string strSystem, string strSection) { return Granted(strSystem, strSection); }
        public bool CanImportSect(string strSystem, string strSection) { return Granted(strSystem, strSection); }
        public bool CanCreatePrg(string strSystem, string strSection) { return Granted(strSystem, strSection); }
        public bool CanCreateGlbMod(string strSystem, string strSection) { return Granted(strSystem, strSection); }
        public bool CanCreatePubMod(string strSystem, string strSection) { return Granted(strSystem, strSection); }

        public bool CanAdminPrg(string strSystem, string strSection, string strProgram) { return Granted(strSystem, strSection, strProgram); }
        public bool CanUpdatePrg(string strSystem, string strSection, string strProgram) { return Granted(strSystem, strSection, strProgram); }
        public bool CanDeletePrg(string strSystem, string strSection, string strProgram) { return Granted(strSystem, strSection, strProgram); }
        public bool CanExportPrg(string strSystem, string strSection, string strProgram) { return Granted(strSystem, strSection, strProgram); }
        public bool CanImportPrg(string strSystem, string strSection, string strProgram) { return Granted(strSystem, strSection, strProgram); }
        public bool CanAdminGlbMod(string strSystem, string strSection, string strModule) { return Granted(strSystem, strSection, strModule); }
        public bool CanUpdateGlbMod(string strSystem, string strSection, string strModule) { return Granted(strSystem, strSection, strModule); }
        public bool CanDeleteGlbMod(string strSystem, string strSection, string strModule) { return Granted(strSystem, strSection, strModule); }
        public bool CanExportGlbMod(string strSystem, string strSection, string strModule) { return Granted(strSystem, strSection, strModule); }
        public bool CanImportGlbMod(string strSystem, string strSection, string strModule) { return Granted(strSystem, strSection, strModule); }
        public bool CanAdminPubMod(string strSystem, string strSection, string strModule) { return Granted(strSystem, strSection, strModule); }
        public bool CanUpdatePubMod(string strSystem, string strSection, string strModule) { return Granted(strSystem, strSection, strModule); }
        public bool CanDeletePubMod(string strSystem, string strSection, string strModule) { return Granted(strSystem, strSection, strModule); }
        public bool CanExportPubMod(string strSystem, string strSection, string strModule) { return Granted(strSystem, strSection, strModule); }
        public bool CanImportPubMod(string strSystem, string strSection, string strModule) { return Granted(strSystem, strSection, strModule); }

        /// <summary>True when the system is under version control.</summary>
        public bool IsVCSControlled(string strSystem)
        {
            return Rows.Any(r => r[0] == "IsVCSControlled" && Covers(r[1], strSystem));
        }

        /// <summary>The section's compatibility level; full compatibility when none was set.</summary>
        public CompatibilityLevelE GetSectionCompatbility(string strSystem, string strSection)
        {
            Connection cnx = m_app.RepositoryConnection;
            RightsStore.EnsureTables(cnx);
            List<string[]> rows = RightsStore.Query(cnx,
                "SELECT COMPATLEVEL FROM SDPROTSECTVERS WHERE APPSYSTNAME = :APPSYSTNAME AND SECTFULLPATH = :SECTFULLPATH", strSystem, strSection);
            return rows.Count == 0 || rows[0][0] == null ? CompatibilityLevelE.COMPATIBILITY_LEVEL_FULL : (CompatibilityLevelE)int.Parse(rows[0][0]);
        }

        public void Dispose()
        {
            m_rows = null;
        }

        /// <summary>The user's and everyone's rights: RIGHTID, SYSTEMNAME, SECTFULLPATH, COMPNAME; read again after a SecurityProfiles.Refresh.</summary>
        private List<string[]> Rows
        {
            get
            {
                if (m_rows == null || m_app.SecurityProfiles.LastRefresh >= m_loaded)
                {
                    Connection cnx = m_app.RepositoryConnection;
                    RightsStore.EnsureTables(cnx);
                    m_rows = RightsStore.Query(cnx, "SELECT RIGHTID, SYSTEMNAME, SECTFULLPATH, COMPNAME FROM SDPROTRIGHT "
                        + "WHERE UPPER(USERID) = UPPER(:USERID) OR USERID = '*'", m_app.UserName ?? "");
                    m_loaded = DateTime.Now;
                }
                return m_rows;
            }
        }

        private bool Granted(string strSystem = RightsStore.Any, string strSection = RightsStore.Any, string strComponent = RightsStore.Any,
            [CallerMemberName] string strRight = null)
        {
            if (string.Equals(m_app.UserName, RightsStore.SuperUser, StringComparison.OrdinalIgnoreCase))
                return true;
            return Rows.Any(r => (r[0] == strRight || r[0] == "CanAdminAll") && Covers(r[1], strSystem)
                && (r[2] == RightsStore.Any || (strSection ?? "").StartsWith(r[2], StringComparison.OrdinalIgnoreCase)) && Covers(r[3], strComponent));
        }

        private static bool Covers(string strGranted, string strAsked)
        {
            return strGranted == RightsStore.Any || string.Equals(strGranted, strAsked, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>How far a section keeps to what an older version of the repository accepts.</summary>
    public enum CompatibilityLevelE
    {
        /// <summary>No constraint.</summary>
        COMPATIBILITY_LEVEL_FULL = 0,
        /// <summary>What the older version would refuse is accepted with a warning.</summary>
        CL_Warning = 1,
        /// <summary>What the older version would refuse is refused.</summary>
        COMPATIBILITY_LEVEL_HARD = 2,
    }
}
