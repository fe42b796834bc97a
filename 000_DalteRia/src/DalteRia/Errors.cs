/*
 * Collects Error objects in the order they are reported until Clear empties the list. Every Add
 * overload funnels into the six-argument int version. When the caller leaves them out, that
 * version gets an empty object name, ObjType.Application and a null object. LastMessage reads only
 * the newest entry.
 */
using System.Collections;
using System.Collections.Generic;

namespace DalteRia
{
    /// <summary>The errors recorded since the last Clear.</summary>
    public class Errors : IEnumerable<Error>
    {
        private readonly List<Error> m_list = new List<Error>();

        public int Count { get { return m_list.Count; } }
        public Error this[int i] { get { return m_list[i]; } }

        /// <summary>
        /// Returns the stored instance so the caller can keep or inspect the entry it just
        /// recorded.
        /// </summary>
        public Error Add(int iNumber, ErrorLevel eLevel, string strMsg, string strObjName, ObjType eObjType, object obj)
        {
            Error e = new Error(iNumber, eLevel, strMsg, strObjName, eObjType, obj);
            m_list.Add(e);
            return e;
        }

        public Error Add(ErrorCode eNumber, ErrorLevel eLevel, string strMsg, string strObjName, ObjType eObjType, object obj)
        {
            return Add((int)eNumber, eLevel, strMsg, strObjName, eObjType, obj);
        }

        public Error Add(int iNumber, ErrorLevel eLevel, string strMsg, string strObjName)
        {
            return Add(iNumber, eLevel, strMsg, strObjName, ObjType.Application, null);
        }

        public Error Add(int iNumber, ErrorLevel eLevel, string strMsg)
        {
            return Add(iNumber, eLevel, strMsg, string.Empty, ObjType.Application, null);
        }

        public void Clear()
        {
            m_list.Clear();
        }

        /// <summary>The message of the last error, or an empty string.</summary>
        public string LastMessage
        {
            // Gives an empty string rather than failing when the list is empty, as right after
            // Clear.
            get { return m_list.Count == 0 ? string.Empty : m_list[m_list.Count - 1].Msg; }
        }

        public IEnumerator<Error> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
    }
}
