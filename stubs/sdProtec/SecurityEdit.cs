// Stand-in for the security library sdProtec: SecurityEdit, a grid of the repository's users
// (and * for every user) against some rights over one scope; a checked cell is a row of
// SDPROTRIGHT (see RightsStore.cs). TypeE names the kind of module whose rights frmSecurity edits.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using Application = DalteRia.Application;

namespace sdProtec
{
    public class SecurityEdit : UserControl
    {
        public enum TypeE
        {
            System,
            Global,
            Public,
            Private,
        }

        private readonly DataGridView m_grid = new DataGridView();
        private Application m_app;
        private string[] m_scope;
        private string[] m_rights;
        private HashSet<string> m_granted;

        public SecurityEdit()
        {
            m_grid.Dock = DockStyle.Fill;
            m_grid.AllowUserToAddRows = false;
            m_grid.AllowUserToDeleteRows = false;
            m_grid.RowHeadersVisible = false;
            m_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.Controls.Add(m_grid);
        }

        /// <summary>The rights a frmSecurity of that kind edits; for a system module, those of the section, or of the system without one.</summary>
        internal static string[] RightsOf(TypeE eType, bool bSection)
        {
            switch (eType)
            {
                case TypeE.Global:
                    return new[] { "CanAdminGlbMod", "CanUpdateGlbMod", "CanDeleteGlbMod", "CanExportGlbMod", "CanImportGlbMod" };
                case TypeE.Public:
                    return new[] { "CanAdminPubMod", "CanUpdatePubMod", "CanDeletePubMod", "CanExportPubMod", "CanImportPubMod" };
                case TypeE.Private:
                    return new[] { "CanAdminPrg", "CanUpdatePrg", "CanDeletePrg", "CanExportPrg", "CanImportPrg" };
                default:
                    return bSection
                        ? new[] { "CanAdminSect", "CanUpdateSect", "CanDeleteSect", "CanExportSect", "CanImportSect", "CanCreatePrg", "CanCreateGlbMod", "CanCreatePubMod" }
                        : new[] { "CanAdminSys", "CanUpdateSys", "CanDeleteSys", "CanExportSys", "CanImportSys", "CanCreateSect", "IsVCSAdmin", "IsVCSControlled" };
            }
        }

        /// <summary>True once Init showed a scope.</summary>
        internal bool IsLoaded
        {
            get { return m_app != null; }
        }

        /// <summary>Shows who holds the rights over the scope (empty or null parts mean any).</summary>
        internal void Init(Application app, string strSystem, string strSection, string strComponent, string[] rights)
        {
            m_app = app;
            m_scope = new[] { strSystem, strSection, strComponent }.Select(s => string.IsNullOrEmpty(s) ? RightsStore.Any : s).ToArray();
            m_rights = rights;
            Connection cnx = app.RepositoryConnection;
            RightsStore.EnsureTables(cnx);
            m_granted = new HashSet<string>(RightsStore.Query(cnx, "SELECT USERID, RIGHTID FROM SDPROTRIGHT WHERE SYSTEMNAME = :SYSTEMNAME "
                + "AND SECTFULLPATH = :SECTFULLPATH AND COMPNAME = :COMPNAME", m_scope).Select(r => r[0] + "\n" + r[1]));

            m_grid.Columns.Clear();
            m_grid.Columns.Add("USERID", "User");
            m_grid.Columns[0].ReadOnly = true;
            foreach (string strRight in rights)
                m_grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = strRight, HeaderText = strRight });
            List<string> users = new List<string> { RightsStore.Any };
            users.AddRange(RightsStore.Query(cnx, "SELECT USERID FROM PROTUSER ORDER BY USERID").Select(r => r[0]));
            foreach (string strUser in users)
            {
                object[] cells = new object[] { strUser }.Concat(rights.Select(r => (object)m_granted.Contains(strUser + "\n" + r))).ToArray();
                m_grid.Rows.Add(cells);
            }
        }

        /// <summary>Writes the checked cells as the rights over the scope and commits; true when a right changed.</summary>
        internal bool Save()
        {
            m_grid.EndEdit();
            Connection cnx = m_app.RepositoryConnection;
            bool bChanged = false;
            foreach (DataGridViewRow row in m_grid.Rows)
            {
                string strUser = (string)row.Cells[0].Value;
                foreach (string strRight in m_rights)
                {
                    bool bWanted = Convert.ToBoolean(row.Cells[strRight].Value);
                    if (bWanted == m_granted.Contains(strUser + "\n" + strRight))
                        continue;
                    bChanged = true;
                    string[] values = new[] { strUser, strRight }.Concat(m_scope).ToArray();
                    RightsStore.Execute(cnx, bWanted
                        ? "INSERT INTO SDPROTRIGHT (USERID, RIGHTID, SYSTEMNAME, SECTFULLPATH, COMPNAME) VALUES (:USERID, :RIGHTID, :SYSTEMNAME, :SECTFULLPATH, :COMPNAME)"
                        : "DELETE FROM SDPROTRIGHT WHERE USERID = :USERID AND RIGHTID = :RIGHTID AND SYSTEMNAME = :SYSTEMNAME AND SECTFULLPATH = :SECTFULLPATH AND COMPNAME = :COMPNAME",
                        values);
                }
            }
            cnx.Commit();
            if (bChanged)
                m_app.SecurityProfiles.Refresh();
            return bChanged;
        }
    }
}
