/*
 * Holds the most recent validation error as a message, optionally paired with the field it
 * concerns. Callers record errors with SetError and reset them with Clear, and both values are
 * replaced together.
 */
using DalteRia;

namespace sollazo {
    public class ErrorValidationInfos
    {
        private string m_strLastError;
        private FieldDef m_fldError;

        #region Constructor

        /// <summary>
        /// Starting through Clear means LastError begins as an empty string rather than null.
        /// </summary>
        public ErrorValidationInfos()
        {
            this.Clear();
        }
        #endregion

        public string LastError {
            get { return m_strLastError; }
        }

        public FieldDef ErrorField {
            get { return m_fldError; }
        }
        
        public void Clear()
        {
            m_fldError = null;
            m_strLastError = string.Empty;
        }

        /// <summary>
        /// Passing null for the field drops any field left from an earlier error.
        /// </summary>
        public void SetError(string strErrMessage)
        {
            this.SetError(strErrMessage, null);
        }
        public void SetError(string strErrMessage, FieldDef fldError)
        {
            m_strLastError = strErrMessage;
            m_fldError = fldError;
        }
    }
}
