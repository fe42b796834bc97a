/*
 * Builds a dialog in code around two ListViewRowset lists, each filled from one of the two
 * rowsets, with two move buttons between them and OK and Cancel below. The moving is left to a
 * DoubleSelectList made from both lists and both buttons, which the form holds and disposes. Texts
 * are translated after all controls exist, and ConfigHelper is set last.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// Moves lines between two rowsets of the same definition (the errors kept and the errors
    /// left out): the selected lines go from one list to the other; OK keeps the moves.
    /// </summary>
    public class frmAddRemoveError : frmSerializabledForm
    {
        /// <summary>
        /// Both lists allow more than one selected item at a time.
        /// </summary>
        private readonly ListViewRowset m_lvSource = new ListViewRowset { Name = "lvSource", Dock = DockStyle.Fill, MultiSelect = true };
        private readonly ListViewRowset m_lvDest = new ListViewRowset { Name = "lvDest", Dock = DockStyle.Fill, MultiSelect = true };
        private readonly DoubleSelectList m_doubleSelect;

        public frmAddRemoveError(Application app, ControlTextTranslator translator, Rowset rsSource, Rowset rsDest, UIConfigurationHelper configHelper)
        {
            // the title is the translator's (its atom frmAddRemoveError holds the window's lines)
            Name = "frmAddRemoveError";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(720, 400);
            Button butToDest = new Button { Name = "butToDest", Text = ">", Width = 40 };
            Button butToSource = new Button { Name = "butToSource", Text = "<", Width = 40 };
            Button butOk = new Button { Name = "butOk", Text = "OK", DialogResult = DialogResult.OK };
            Button butCancel = new Button { Name = "butCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            // Three columns: the lists share the width equally, and the move buttons get a fixed
            // 50 pixels between them.
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            FlowLayoutPanel moves = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, Dock = DockStyle.Fill };
            moves.Controls.AddRange(new Control[] { butToDest, butToSource });
            table.Controls.Add(m_lvSource, 0, 0);
            table.Controls.Add(moves, 1, 0);
            table.Controls.Add(m_lvDest, 2, 0);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            // In a right-to-left flow the first control added sits rightmost, so Cancel ends up to
            // the right of OK.
            buttons.Controls.AddRange(new Control[] { butCancel, butOk });
            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = butOk;
            CancelButton = butCancel;
            // Both lists are filled before DoubleSelectList is made from them; with bSelectFirst
            // false, a rowset without a current line starts with no item selected.
            m_lvSource.Fill(rsSource, false);
            m_lvDest.Fill(rsDest, false);
            m_doubleSelect = new DoubleSelectList(m_lvSource, true, m_lvDest, true, butToDest, butToSource);
            if (translator != null)
                translator.TranslateControl(this);
            ConfigHelper = configHelper;
        }

        protected override void Dispose(bool bDisposing)
        {
            // The DoubleSelectList is disposed only on an explicit dispose, not on the finalizer
            // path.
            if (bDisposing)
                m_doubleSelect.Dispose();
            base.Dispose(bDisposing);
        }
    }
}
