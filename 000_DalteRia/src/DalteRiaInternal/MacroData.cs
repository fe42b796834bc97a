using System.Collections.Generic;

namespace DalteRiaInternal
{
    /// <summary>A macro as the repository holds it (APPMACRO, its APPMACROQUEST arguments and texts).</summary>
    internal sealed class MacroData
    {
        public string Name, Description, RowsetTreeName, RelName, Program;
        public int Type, Access;
        public readonly List<KeyValuePair<string, string>> Arguments = new List<KeyValuePair<string, string>>();
    }
}
