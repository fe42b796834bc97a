using System.Windows.Forms;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
    /// <summary>
    /// A role assigned to a protection function (DELTAPROFUNCROLE) of one source: the function and
    /// the role, as DeltaProRoleFuncControl shows a function assigned to a role.
    /// </summary>
    public class DeltaProFuncRoleControl : DeltaReportBaseControl
    {
        private FldTextBox[] m_arrFields;

        public DeltaProFuncRoleControl(ControlTextTranslator translator)
            : base(translator)
        {
            m_arrFields = AddFieldRows("grpDeltaProFuncRole", "DELTAPROFUNCROLE", "FUNCID", "ROLEID");
        }

        /// <summary>
        /// The role names the assignment.
        /// </summary>
        protected override Control GetKeyField()
        {
            return m_arrFields[1];
        }
    }
}
