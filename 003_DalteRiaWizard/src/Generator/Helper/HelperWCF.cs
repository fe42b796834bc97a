/*
 * Minimal WCF template helper that only carries the template parser; its clone shares the same
 * parser object, and HelperContainerWCF clones it when copying itself.
 */
using System;
using DalteRia.Toolkit.CodeGen;
using DalteRia.Wizard.Generator.Info;

namespace DalteRia.Wizard.Generator.Helper
{
    public class HelperWCF : ITemplateHelper, ICloneable
    {
        public HelperWCF()
        {
        }

        protected HelperWCF(HelperWCF source)
        {
            TemplateParser = source.TemplateParser;
        }

        public virtual object Clone()
        {
            return new HelperWCF(this);
        }

        #region ITemplateHelper Members

        public TemplateParserBase TemplateParser { get; set; }

        #endregion
    }
}
