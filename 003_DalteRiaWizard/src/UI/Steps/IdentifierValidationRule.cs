/*
 * Checks a bound text as an identifier or a dotted identifier path. It uses a C# or Visual Basic
 * CodeDom provider chosen from the static eLanguage, which every instance shares. Empty text
 * passes and a leading dot fails. Dotted text needs each part to be a valid identifier, and
 * undotted text is checked by the provider only when IsPath is false.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using DalteRia.Wizard.Generator.Info;

namespace DalteRia.Wizard.UI.Steps
{
    /// <summary>
    /// use to validate identifierPart or full identifier path
    /// </summary>
    public class IdentifierValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            ValidationResult result;
            System.CodeDom.Compiler.CodeDomProvider codeDomProvider;
            string strValue = value as string;

            if (eLanguage == Language.CSharp)
                codeDomProvider = new Microsoft.CSharp.CSharpCodeProvider();
            else
                codeDomProvider = new Microsoft.VisualBasic.VBCodeProvider();

            bool bValid = true;
            if (String.IsNullOrEmpty(strValue))
            {
                bValid = true;
            }
            else if (strValue.StartsWith("."))
            {
                bValid = false;
            }
            else if (strValue.Contains("."))
            {
                // Each dot-separated part is checked in turn, and the first invalid part stops the
                // loop, so "System.Foo" passes while "System.1Foo" fails on its second part.
                String[] namespaceParts = strValue.Split('.');
                foreach (String namespacePart in namespaceParts)
                {
                    bValid = codeDomProvider.IsValidIdentifier(namespacePart);
                    if (!bValid)
                        break;
                }
            }
            else if (this.IsPath)
            {
                bValid = true;
            }
            else
            {
                bValid = codeDomProvider.IsValidIdentifier(strValue);
            }
            result = new ValidationResult(bValid, null);

            return result;
        }

        public bool IsPath { get; set; }


        /// <summary>
        /// This is static, so setting it changes the language for every rule at once; any value
        /// other than CSharp selects the Visual Basic provider.
        /// </summary>
        public static Language eLanguage { get; set; }
    }
}
