namespace DalteRia
{
    /// <summary>A named attribute of a definition (the ATTRSVAL column holds them as NAME=VALUE;...).</summary>
    public class Attribute
    {
        public Attribute(string strName, string strValue)
        {
            Name = strName;
            Value = strValue;
        }

        public string Name { get; private set; }
        public string Value { get; set; }
    }
}
