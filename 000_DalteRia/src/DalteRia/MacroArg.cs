namespace DalteRia
{
    /// <summary>An argument of a macro: its name, default value and field definition (in the macro's argument rowset).</summary>
    public class MacroArg
    {
        internal MacroArg(string strName, string strDefault, FieldDef fd)
        {
            Name = strName;
            DefaultValue = strDefault;
            FieldDef = fd;
        }

        public string Name { get; private set; }
        public string DefaultValue { get; private set; }
        public FieldDef FieldDef { get; private set; }
    }
}
