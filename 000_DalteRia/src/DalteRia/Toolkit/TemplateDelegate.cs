namespace DalteRia.Toolkit
{
    /// <summary>
    /// A delegate handed to a template as a user parameter: the template calls it through the
    /// field ParamN, typed T.
    /// </summary>
    public class TemplateDelegate<T> : TemplateValue<T> where T : class
    {
        public TemplateDelegate(T value)
            : base(value)
        {
        }
    }
}
