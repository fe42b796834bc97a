namespace DalteRia
{
    /// <summary>A computed field of a rowset's spicing: the field is read as an SQL expression.</summary>
    public class ComputedField
    {
        public ComputedField(string strExpression, string strFieldName)
        {
            Expression = strExpression;
            FieldName = strFieldName;
        }

        public string Expression { get; private set; }
        public string FieldName { get; private set; }
        public string ExpressionAlias { get; set; }
    }
}
