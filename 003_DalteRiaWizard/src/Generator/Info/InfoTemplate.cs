using System.Xml.Schema;
using System.Xml.Serialization;

namespace DalteRia.Wizard.Generator.Info
{
    public class InfoTemplate : InfoBase
    {
        // Term item is not taken in its meaning of "item" in a list of T4 code generation (as answered by the question How many
        //   items to generate?), but rather more in the meaning of "item" in the answers to the question in what do you want to 
        //   generate? ie RowsetTree (or transaction form).
        public enum EditorGenerationType { RowsetTree, Rowset };

        /// <summary>
        /// Stored path keeps the install directory encoded, so saved settings survive a different
        /// install location; this property gives the full path.
        /// </summary>
        [XmlIgnore]
        public string TemplateFileFullPath
        {
            get
            {
                return Utility.DecodeDalteRiaInstallDirInPath(this.TemplateName);
            }
            set
            {
                this.TemplateName = Utility.EncodeDalteRiaInstallDirInPath(value);
            }
        }

        public Language Language;
        public string TemplateName;
        public string TemplateExtension;
        public string InitialExtension;
        public bool UIOptionsAllowed;
        public EditorGenerationType? GenerationType;
        
        public InfoTemplate(Language eGenLanguage, string strTemplateExtension)
        {
            Language = eGenLanguage;
            TemplateName = "";
            TemplateExtension = strTemplateExtension;
            UIOptionsAllowed = false;
            GenerationType = null;
        }

        /// <summary>
        /// Private constructor for XML deserialization.
        /// </summary>
        private InfoTemplate()
            : this(Language.None, null)
        {
        }

        /// <summary>
        /// GenerationType and InitialExtension are not copied, so a clone has them null.
        /// </summary>
        protected InfoTemplate(InfoTemplate source)
            : base(source)
        {
            Language = source.Language;
            TemplateName = source.TemplateName;
            TemplateExtension = source.TemplateExtension;
            UIOptionsAllowed = source.UIOptionsAllowed;
        }

        public override object Clone()
        {
            return new InfoTemplate(this);
        }
    }
}
