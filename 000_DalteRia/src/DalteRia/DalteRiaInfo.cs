using System.ComponentModel;

namespace DalteRia
{
    /// <summary>The framework's designer component (dropped on forms that use the framework); Pwd is its empty default text.</summary>
    public class DalteRiaInfo : Component
    {
        public DalteRiaInfo()
        {
        }

        public DalteRiaInfo(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public static string Pwd
        {
            get { return string.Empty; }
        }
    }
}
