/*
 * Shows a field's choice list as check boxes and writes the checked values back into the field
 * when OK is clicked. Each box's first state comes from FldBinding.HasChoice on the field's
 * current value. Apply rebuilds the value from empty through FldBinding.SetChoice, so the order of
 * the boxes, which is the choice list's order, becomes the order of the stored values.
 */
using System.Drawing;
using System.Windows.Forms;
using DalteRia.Toolkit.FldControlUtil;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// Chooses the choices a multiple choice field holds ("A,B"), or the flags a field of flags holds
    /// ("12"): one check box per choice of its choice list; OK puts the values checked in the field.
    /// </summary>
    public class frmAddRemoveItem : Form
    {
        private readonly Field m_field;
        private readonly CheckedListBox m_lstChoices = new CheckedListBox { Name = "lstChoices", Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };

        public frmAddRemoveItem(Field field, string strTranslatorAtomName)
        {
            m_field = field;
            Name = "frmAddRemoveItem";
            Text = field.FieldDef.Prompt;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 300);
            ChoiceList cl = field.FieldDef.ChoiceList;
            string strValue = field.Value;
            // A field without a choice list gets no boxes.
            for (int i = 0; cl != null && i < cl.Count; i++)
                m_lstChoices.Items.Add(cl.GetDesc(i), FldBinding.HasChoice(field.FieldDef, strValue, cl.GetValue(i)));
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            Button butCancel = new Button { Name = "butCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button butOk = new Button { Name = "butOk", Text = "OK", DialogResult = DialogResult.OK };
            // Apply runs in the OK click, before the dialog closes with its DialogResult; Cancel
            // leaves the field as it was.
            butOk.Click += delegate { Apply(); };
            buttons.Controls.AddRange(new Control[] { butCancel, butOk });
            Controls.Add(m_lstChoices);
            Controls.Add(buttons);
            AcceptButton = butOk;
            CancelButton = butCancel;
            Application app = field.Application;
            // Texts are translated only when the field has an application and an atom name was
            // given.
            if (app != null && strTranslatorAtomName != null)
                new ControlTextTranslator(app, strTranslatorAtomName).TranslateControl(this);
        }

        /// <summary>The values checked, in the list's order.</summary>
        private void Apply()
        {
            ChoiceList cl = m_field.FieldDef.ChoiceList;
            string strValue = string.Empty;
            // Every box is passed, checked or not, so SetChoice decides for each value; with no
            // choice list the loop does not run and the field is set to an empty string.
            for (int i = 0; i < m_lstChoices.Items.Count; i++)
                strValue = FldBinding.SetChoice(m_field.FieldDef, strValue, cl.GetValue(i), m_lstChoices.GetItemChecked(i));
            m_field.Value = strValue;
        }
    }
}
