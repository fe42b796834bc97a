/*
 * Clonable template helper that holds a template parser and forwards name conversion to
 * Utility.ConvertNameToAngularName.
 */
using DalteRia.Wizard.Generator.Info;
using System;
using EnvDTE;

namespace DalteRia.Wizard.Generator.Helper
{
    public class HelperAngular : DalteRia.Toolkit.CodeGen.ITemplateHelper, ICloneable
    {
        public HelperAngular()
        { }

        protected HelperAngular(HelperAngular source)
        {
            // The copy takes the source's TemplateParser value.
            TemplateParser = source.TemplateParser;
        }

        #region INamedHelperObject Members

        public virtual object Clone()
        {
            return (new HelperAngular(this));
        }

        public DalteRia.Toolkit.CodeGen.TemplateParserBase TemplateParser
        {
            get; set;
        }
        #endregion

        public string ConvertNameToAngularName(string strName)
        {
            return(Utility.ConvertNameToAngularName(strName));
        }
    }
}
