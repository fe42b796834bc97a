using System;

namespace DalteRia.Toolkit
{
    /// <summary>
    /// An error that can travel in a session: the values of an engine error, without its object; the
    /// error of a field names it by its full name (ROWSET.FIELD).
    /// </summary>
    [Serializable]
    public class SerializableError
    {
        public SerializableError(ErrorLevel eLevel, int iNumber, string strMsg, string strSource, ObjType eObjType, string strObjName)
        {
            Level = eLevel;
            Number = iNumber;
            Msg = strMsg;
            Source = strSource;
            ObjType = eObjType;
            ObjName = strObjName;
        }

        public SerializableError(Error err) : this(err.Level, err.Number, err.Msg, err.Source, err.ObjType,
            err.Obj() is FieldDef ? ((FieldDef)err.Obj()).RowsetDef.Name + "." + ((FieldDef)err.Obj()).Name : err.ObjName)
        {
        }

        public ErrorLevel Level { get; protected set; }
        public int Number { get; protected set; }
        public string Msg { get; protected set; }
        public string Source { get; protected set; }
        public ObjType ObjType { get; protected set; }
        public string ObjName { get; protected set; }
    }
}
