namespace DalteRia.Toolkit
{
    /// <summary>
    /// A user parameter handed to a template with its type: the N-th parameter is seen by the
    /// template code as the field ParamN of type T (a plain parameter is seen as an object).
    /// </summary>
    public class TemplateValue<T>
    {
        public TemplateValue(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }
}
