/*
 * Carries the field being validated or joined and its definition, which is null when the field is
 * null. Its settable EventState starts at sdStateOk for handlers to add flags to.
 */
using System;

namespace DalteRia
{
    /// <summary>Arguments of the field validation and join events.</summary>
    public class FieldEventArgs : EventArgs
    {
        public FieldEventArgs(Field field)
        {
            Field = field;
            FieldDef = field == null ? null : field.FieldDef;
            EventState = EventState.sdStateOk;
        }

        public Field Field { get; private set; }
        public FieldDef FieldDef { get; private set; }
        public EventState EventState { get; set; }
    }
}
