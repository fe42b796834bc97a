/*
 * Carries a field, its definition, the FldEvent that fired and the line number. Handlers can read
 * or set Character, ErrorText and EventState to answer. EventState starts at sdStateOk, Character
 * at the null char, and ErrorText at null.
 */
using System;

namespace DalteRia
{
    /// <summary>Arguments of the general field events (FldChange, FldValidChr, FldOnError, FldGetDefAns).</summary>
    public class FieldGenEventArgs : EventArgs
    {
        public FieldGenEventArgs(Field field, FldEvent eEvent, int iLine)
        {
            Field = field;
            FieldDef = field == null ? null : field.FieldDef;
            FldEvent = eEvent;
            LineNb = iLine;
            EventState = EventState.sdStateOk;
        }

        public Field Field { get; private set; }
        public FieldDef FieldDef { get; private set; }
        public FldEvent FldEvent { get; private set; }
        public int LineNb { get; private set; }
        public char Character { get; set; }
        public string ErrorText { get; set; }
        public EventState EventState { get; set; }
    }
}
