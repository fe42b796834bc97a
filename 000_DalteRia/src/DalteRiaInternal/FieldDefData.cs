using DalteRia;

namespace DalteRiaInternal
{
    /// <summary>
    /// A field definition as the repository holds it (SYSTQUEST/SYSTQUESTTXT joined with the
    /// rowset's APPQUEST line), or as the engine makes it for a memory rowset.
    /// </summary>
    internal sealed class FieldDefData
    {
        // RCRowsetField.FieldStateE: the bits of APPQUEST.QUSTATE
        public const int Invisible = 0x01, NotSelectable = 0x02, Password = 0x08, NoDBUpdate = 0x10,
            PrimaryKey = 0x20, NotDBField = 0x40, ValueRequired = 0x400, UserFlagOn = 0x40000, AutoIncrement = 0x80000;

        public string Name, ColName, ColPhysName, TableName, SqlName, AlternateName;
        public FieldType Type = FieldType.Alpha;
        public CtlType ControlType = CtlType.SINGLE_LINE_EDIT;
        public int MaxSize, MinSize, Precision, State, ColType;
        public string MinValue, MaxValue, InputMask, OutputMask, Prompt, Desc1, Desc2, HelpText, DefaultValue;
        public string ChoiceText, ChoiceSqlName, Attributes, JoinAtomName;

        public FieldDefData Clone()
        {
            return (FieldDefData)MemberwiseClone();
        }

        public bool Has(int bit)
        {
            return (State & bit) != 0;
        }

        public void Set(int bit, bool on)
        {
            State = on ? (State | bit) : (State & ~bit);
        }
    }
}
