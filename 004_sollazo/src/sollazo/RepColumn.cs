/*
 * Holds one COLUMN rowset tree and its delete, save and move rules. Delete validation returns the
 * result of an integrity dialog's reference check against SYSTQUEST and SYSTTABLECOL. Save
 * validation always passes. A move inside the same system goes to ProMoveComponent, and any other
 * move goes to the base class.
 */
using System;
using DalteRia ;
using System.Windows.Forms ;

namespace sollazo
{
    /// <summary>
    /// Each COLUMN item encapsulates a SQL column definition
    /// with added information for running in a particular environment.
    /// </summary>
    [DalteRia.TypedInstanceClassAttribute("COLUMN", 200)]
    public class RepColumn : sollazo.Internal.BaseRepColumn
    {
        public RepColumn(System.IntPtr pobj)
            : base(pobj)
        {
        }

        public RCColumn rsColumn
        {
            get
            {
                return this.RootRowset as RCColumn;
            }
        }

        private bool ManageColumnIntegrity()
        {
            // The dialog is disposed once the check returns. Tables, key fields and display fields
            // are parallel arrays. Index 0 pairs SYSTQUEST with APPSYSTNAME, COLNAME and
            // SECTFULLPATH, QUNAME, and index 1 pairs SYSTTABLECOL with APPSYSTNAME, COLNAME and
            // SECTFULLPATH, TABLENAME.
            using (frmIntegrityColumn dlg = new frmIntegrityColumn(this.Application))
            {
                return dlg.IsRefencedBy(
                    this.rsColumn,
                    new string[] { "SYSTQUEST", "SYSTTABLECOL" },
                    new string[][] { new string[] { "APPSYSTNAME", "COLNAME" }, new string[] { "APPSYSTNAME", "COLNAME" } },
                    new string[][] { new string[] { "SECTFULLPATH", "QUNAME" }, new string[] { "SECTFULLPATH", "TABLENAME" } },
                    this.Application.GetAtomText("txtIntegrityColumn", AtomType.Message),
                    new string[] { this.Application.GetAtomText("txtIntegrityColumnFieldTitle", AtomType.Message), this.Application.GetAtomText("txtIntegrityColumnTableTitle", AtomType.Message) },
                    this.Application.GetAtomText("txtIntegrityColumnUsedByFields", AtomType.Message)
                    );
            }
        }
        public override bool ValidateBeforeDelete()
        {
            return this.ManageColumnIntegrity();
        }

        public override bool ValidateBeforeSave()
        {
            return true;
        }

        public override bool Move(string[][] arrDestPK)
        {
            RCColumn columnRS = this.rsColumn;
            // An intra-system move needs arrDestPK to hold at least two entries, the second with
            // at least two values, because arrDestPK[1][1] is the last argument.
            if (this.DestIsIntraSystem(arrDestPK))
                return this.ProMoveComponent(SCUtil.ComponentTypeE.CT_Column,
                    columnRS.fldAPPSYSTNAME.Value,
                    columnRS.fldCOLNAME.Value,
                    arrDestPK[1][1]);
            else
                return base.Move(arrDestPK);
        }

        public enum ColTypeE
        {
            /// <summary>
            /// Members take implicit values from 0 for CT_NONE up to 11 for CT_BOOL, so inserting a
            /// member shifts every later value.
            /// </summary>
            CT_NONE,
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

    }
}
