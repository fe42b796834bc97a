/*
 * Carries the rowset tree of a read event and an EventState that starts as sdStateOk and that
 * handlers may change.
 */
using System;

namespace DalteRia
{
    /// <summary>Arguments of the rowset tree read events.</summary>
    public class RowsetTreeEventArgs : EventArgs
    {
        public RowsetTreeEventArgs(RowsetTree tree)
        {
            RowsetTree = tree;
            EventState = EventState.sdStateOk;
        }

        public RowsetTree RowsetTree { get; private set; }
        public EventState EventState { get; set; }
    }
}
