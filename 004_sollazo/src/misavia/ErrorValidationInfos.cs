/*
 * Keeps only the latest validation error, a message plus the field it concerns, each SetError
 * overwriting both.
 */
namespace misavia
{
    public class ErrorValidationInfos
    {
        private string m_strLastError;
        private DalteRia.FieldDef m_fldError;

        public ErrorValidationInfos()
        {
            // Starts with an empty message rather than null, and no field.
            Clear();
        }

        public string LastError
        {
            get { return m_strLastError; }
        }

        public DalteRia.FieldDef ErrorField
        {
            get { return m_fldError; }
        }

        public void Clear()
        {
            m_fldError = null;
            m_strLastError = string.Empty;
        }

        public void SetError(string strErrMessage)
        {
            // Overwrites any earlier field with null.
            SetError(strErrMessage, null);
        }

        public void SetError(string strErrMessage, DalteRia.FieldDef fldError)
        {
            m_strLastError = strErrMessage;
            m_fldError = fldError;
        }

    }
}
