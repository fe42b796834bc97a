using System;

namespace DalteRia
{
    /// <summary>
    /// Arguments of DbEngineBeforeDispErr: the repository error about to be shown (RepErrorCode,
    /// Message); a handler that sets RetCode to EventStateFatal stops the operation instead.
    /// </summary>
    public class DbErrorEventArgs : EventArgs
    {
        public DbErrorEventArgs(int iRepErrorCode, string strMessage)
        {
            RepErrorCode = iRepErrorCode;
            Message = strMessage;
            RetCode = EventState.sdStateOk;
        }

        public int RepErrorCode { get; private set; }
        public string Message { get; private set; }
        public EventState RetCode { get; set; }
    }
}
