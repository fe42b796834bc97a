using System;
using System.Windows.Forms;

using DalteRia.Toolkit.CodeGen;
using DalteRia.Wizard.Generator.Info;

namespace DalteRia.Wizard.Generator.Helper
{
    /// <summary>
    /// Class that implements a set of utility methods used in the scripts used by T4 to generate 
    /// the source code (script in C#).
    /// It also handles the generation of Windows Forms UI.
    /// </summary>
    public class HelperWF : ITemplateHelper, ICloneable
    {
        /// <summary>
        /// C# generator of Windows Forms
        /// </summary>
        public WFCodeGenerator WFGenerator
        {
            get;
            private set;
        }

        public HelperWF()
        {
            WFGenerator = new WFCodeGenerator();
        }

        protected HelperWF(HelperWF source)
        {
            TemplateParser = source.TemplateParser;

            // The clone builds its own generator instead of sharing the source's, so each copy has
            // a separate WFCodeGenerator; only the parser strategy is shared.
            WFGenerator = new WFCodeGenerator();
        }

        /// <summary>
        /// Virtual so a derived helper can return its own type from Clone.
        /// </summary>
        public virtual object Clone()
        {
            return new HelperWF(this);
        }

        /// <summary>
        /// Managed by strategy pattern. Handles all modifications in strings for 
        /// adpting them to the desired using.
        /// </summary>
        public TemplateParserBase TemplateParser
        {
            get;
            set;
        }
    }
}
