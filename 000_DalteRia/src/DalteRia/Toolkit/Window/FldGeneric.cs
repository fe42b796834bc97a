using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// The input control of a field named by RowsetName and FieldName (see DalteRiaField), whose
    /// combo box style is DropDownStyle; ValueChanged is raised once a new value is in the field.
    /// </summary>
    public class FldGeneric : DalteRiaField
    {
        public event EventHandler ValueChanged;

        public FldGeneric()
        {
            SelectedIndexChanged += delegate { OnValueChanged(); };
            Validated += delegate { OnValueChanged(); };
        }

        [DefaultValue(ComboBoxStyle.DropDownList)]
        public ComboBoxStyle DropDownStyle
        {
            get { return ComboBoxStyle; }
            set { ComboBoxStyle = value; }
        }

        private void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }
    }
}
