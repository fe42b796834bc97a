namespace DalteRia
{
    /// <summary>An error the engine or the code recorded.</summary>
    public class Error
    {
        private readonly object m_obj;

        internal Error(int iNumber, ErrorLevel eLevel, string strMsg, string strObjName, ObjType eObjType, object obj)
        {
            Number = iNumber;
            Level = eLevel;
            Msg = strMsg;
            ObjName = strObjName;
            ObjType = eObjType;
            m_obj = obj;
        }

        public int Number { get; private set; }
        public ErrorLevel Level { get; private set; }
        public string Msg { get; private set; }
        public string ObjName { get; private set; }
        public ObjType ObjType { get; private set; }
        public string Source { get { return "DalteRia"; } }

        /// <summary>The object the error is about (a FieldDef, a connection, ...).</summary>
        public object Obj()
        {
            return m_obj;
        }

        public override string ToString()
        {
            return Msg;
        }
    }
}
