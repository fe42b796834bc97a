/*
 * Represents a COLUMN rowset tree and handles its delete, save and move rules. A delete is refused
 * while the column is still referenced, through a check run by an integrity dialog. A save is
 * accepted without checks. A move inside the same system goes through ProMoveComponent; any other
 * move falls back to the base class.
 */
using System;
using System.Windows.Forms;
using DalteRia;
using misavia.BusinessObjets;
using misavia.Internal;

namespace misavia
{
    [TypedInstanceClass("COLUMN", 200)]
    public class RepColumn : BaseRepColumn
    {
        /// <summary>
        /// Typage de la colonne
        /// </summary>
        public enum ColTypeE
        {
            /// <summary>
            /// Members count up by one from CT_NONE = 0, so CT_BOOL is 11; RepField casts stored
            /// COLTYPE integers to this enum, so reordering members changes how stored columns are
            /// read.
            /// </summary>
            CT_NONE = 0,
            CT_VAR_STRING,
            CT_DATE_TIME,
            CT_DECIMAL,
            CT_OBJECT,
            CT_INTEGER_16,
            CT_INTEGER_32,
            CT_FLOAT,
            CT_FIX_STRING,
            CT_DATE,
            CT_TIME,
            CT_BOOL
        }

        /// <summary>
        /// Constructeur appelé par le TypedInstanceFactory (requis)
        /// </summary>
        public RepColumn(IntPtr pobj)            
        : base (pobj)
        {
        }

        public RCColumn rsColumn
        {
            get
            {
                // The as cast yields null rather than throwing when the root rowset is not an
                // RCColumn.
                return RootRowset as RCColumn;
            }
        }

        /// <summary>
        /// Vérification de l'intégrité d'une colonne avant de la supprimer.
        /// </summary>
        /// <returns>False si colonne utilisée, True sinon</returns>
        private bool ManageColumnIntegrity()
        {
            // The using block disposes the dialog as soon as the reference check returns.
            using (frmIntegrityColumn dlgColumnIntegrity = new frmIntegrityColumn(this.Application))
            {
                // The arrays pair by index: index 0 holds SYSTQUEST with its key and section
                // columns and the field title, and index 1 holds SYSTTABLECOL with the table
                // title.
                return dlgColumnIntegrity.IsRefencedBy(this.rsColumn,
                    new string[] { "SYSTQUEST", "SYSTTABLECOL" },
                    new string[][]
                                                {
                                                    new string[]{"APPSYSTNAME", "COLNAME"},
                                                    new string[]{"APPSYSTNAME", "COLNAME"}
                                                },
                    new string[][]
                                                {
                                                    new string[]{"SECTFULLPATH", "QUNAME"},
                                                    new string[]{"SECTFULLPATH", "TABLENAME"}
                                                },
                    this.Application.GetAtomText(@"txtIntegrityColumn", AtomType.ATOM_TEXT),
                    new string[]
                                                    {
                                                        this.Application.GetAtomText(@"txtIntegrityColumnFieldTitle", AtomType.ATOM_TEXT),
                                                        this.Application.GetAtomText(@"txtIntegrityColumnTableTitle", AtomType.ATOM_TEXT)
                                                    },
                    this.Application.GetAtomText(@"txtIntegrityColumnUsedByFields", AtomType.ATOM_TEXT)
                );
            }
        }

        public override bool ValidateBeforeDelete()
        {
            return this.ManageColumnIntegrity();
        }

        /// <summary>
        /// Pour l'instant prerform specif ok
        /// </summary>
        /// <returns></returns>
        public override bool ValidateBeforeSave()
        {
            // No column-specific check runs, so every save passes.
            return true;
        }

        public override bool Move(string[][] arrDestPK)
        {
            // Casts the root rowset once for both key values.
            RCColumn rsColumn = this.rsColumn;

            // The intra-system branch reads arrDestPK[1][1], so the destination key needs at least
            // two rows and the second needs at least two entries.
            return this.DestIsIntraSystem(arrDestPK) ?
                this.ProMoveComponent(SCUtil.ComponentTypeE.CT_Column, rsColumn.fldAPPSYSTNAME.Value, rsColumn.fldCOLNAME.Value, arrDestPK[1][1])
                : base.Move(arrDestPK);
        }
    }
}
