using System;

namespace DalteRia
{
    /// <summary>Arguments of the line database events; setting EventState other than OK skips (read) or cancels (write) the line.</summary>
    public class RowsetEventArgs : EventArgs
    {
        public RowsetEventArgs(Rowset rs, int iLine) : this(rs, iLine, EventState.sdStateOk)
        {
        }

        public RowsetEventArgs(Rowset rs, int iLine, EventState eState)
        {
            Rowset = rs;
            LineNb = iLine;
            EventState = eState;
        }

        public Rowset Rowset { get; private set; }
        public int LineNb { get; private set; }
        public EventState EventState { get; set; }
    }
}
