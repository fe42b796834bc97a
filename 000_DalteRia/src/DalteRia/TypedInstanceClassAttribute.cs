using System;

namespace DalteRia
{
    /// <summary>
    /// Registers a class for a rowset or rowset tree definition. Among the registered
    /// non-abstract classes, the engine builds the one with the highest priority.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class TypedInstanceClassAttribute : System.Attribute
    {
        public TypedInstanceClassAttribute(string strDefinitionName, int iPriority)
        {
            DefinitionName = strDefinitionName;
            Priority = iPriority;
        }

        public string DefinitionName { get; private set; }
        public int Priority { get; private set; }
    }
}
