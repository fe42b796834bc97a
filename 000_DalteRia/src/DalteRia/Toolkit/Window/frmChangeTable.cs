/*
 * Builds a small fixed dialog with one combo box for the TABLENAME field of a rowset tree's root
 * rowset. The old value is read while the dialog is built and written back when it closes without
 * OK. A choice made in the combo box therefore lasts only if OK is clicked.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DalteRia.Toolkit.Window
{
    /// <summary>Changes the table of the item of a rowset tree: its root's TABLENAME field, chosen in the field's choice list (Cancel keeps the table it had).</summary>
    public class frmChangeTable : Form
    {
        public frmChangeTable(RowsetTree rst)
        {
            RowsetDef def = rst.RootRowset.RowsetDef;
            Name = "frmChangeTable";
            // The title is the field's prompt, or the rowset definition's name when it has no
            // TABLENAME field.
            Text = def.FieldDefs["TABLENAME"] == null ? def.Name : def.FieldDefs["TABLENAME"].Prompt;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 90);
            rst.RootRowset.Select(false);
            Field fldTableName = rst.RootRowset.Fields["TABLENAME"];
            string strOld = fldTableName == null ? null : fldTableName.Value;
            FormClosed += delegate
            {
                // Restores only when the value changed, and never when the rowset has no TABLENAME
                // field.
                if (DialogResult != DialogResult.OK && fldTableName != null && fldTableName.Value != strOld)
                    fldTableName.Value = strOld;
            };
            DalteRiaField fldTable = new DalteRiaField { Name = "fldTABLENAME", RowsetName = def.Name, FieldName = "TABLENAME", ControlType = CtlType.IndependentComboBox, Location = new Point(12, 12), Size = new Size(336, 24) };
            Button butOk = new Button { Name = "butOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 52) };
            Button butCancel = new Button { Name = "butCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 52) };
            Controls.AddRange(new Control[] { fldTable, butOk, butCancel });
            AcceptButton = butOk;
            CancelButton = butCancel;
        }
    }
}
