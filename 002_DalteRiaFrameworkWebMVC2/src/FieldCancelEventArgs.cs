using System.ComponentModel;

namespace DalteRia.Framework.Web.MVC2
{
    /// <summary>
    /// Handle the OnBeforeFieldValueChange and OnAfterFieldValueChange event in
    /// the controller to intercept a change in a field, i.e. accept the new value only
    /// if some conditions are met (there can be *business rules* between fields!).
    /// Setting Cancel in OnBeforeFieldValueChange rejects the new value.
    /// </summary>
    public class FieldCancelEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Set only through the constructors or the setters; the controller reads NewValue and
        /// Field back after the before and after events.
        /// </summary>
        private Field m_field;
        private string m_strNewValue;

        public FieldCancelEventArgs(Field fld, string strNewValue)
        {
            Field = fld;
            NewValue = strNewValue;
        }

        /// <summary>
        /// The bCancel overload lets the caller preset Cancel; TransactionHandler passes false, so
        /// only a handler setting Cancel rejects the value.
        /// </summary>
        public FieldCancelEventArgs(Field fld, string strNewValue, bool bCancel)
            : base(bCancel)
        {
            Field = fld;
            NewValue = strNewValue;
        }

        public Field Field
        {
            get { return m_field; }
            set { m_field = value; }
        }

        public string NewValue
        {
            get { return m_strNewValue; }
            set { m_strNewValue = value; }
        }
    }
}
