using System.ComponentModel;

namespace DalteRia.Toolkit
{
    /// <summary>
    /// The field a control is bound to, by rowset definition name and field name
    /// ("ROWSET.FIELD").
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FldFullName
    {
        public FldFullName()
        {
        }

        public FldFullName(string strRowsetName, string strFieldName)
        {
            RowsetName = strRowsetName;
            FieldName = strFieldName;
        }

        public string RowsetName { get; set; }
        public string FieldName { get; set; }

        /// <summary>The field definition in the application, or null when either name is unknown.</summary>
        public FieldDef GetFieldDef(Application app)
        {
            if (app == null || string.IsNullOrEmpty(RowsetName) || string.IsNullOrEmpty(FieldName))
                return null;
            return app.FieldDef(RowsetName, FieldName);
        }

        public override string ToString()
        {
            return RowsetName + "." + FieldName;
        }
    }
}
