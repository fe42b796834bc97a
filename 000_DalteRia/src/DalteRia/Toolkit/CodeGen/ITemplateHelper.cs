namespace DalteRia.Toolkit.CodeGen
{
    /// <summary>
    /// A helper handed to the templates. The parser sets itself here when it is built or cloned.
    /// </summary>
    public interface ITemplateHelper
    {
        TemplateParserBase TemplateParser { get; set; }
    }
}
