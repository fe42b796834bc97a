namespace DalteRia.Toolkit.CodeGen
{
    /// <summary>
    /// The template parser as the template helpers see it.
    /// </summary>
    public abstract class TemplateParserBase
    {
        /// <summary>
        /// Folder of the template being generated: relative template and file paths named in a
        /// template are resolved against it. Null before the first template runs.
        /// </summary>
        public string CurrentDirectory { get; protected set; }
    }
}
