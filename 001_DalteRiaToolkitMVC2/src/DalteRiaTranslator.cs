/*
 * Looks up translated interface text for an item name and optional attribute, callable as
 * HtmlHelper extensions or as plain static methods. Each lookup reads the application's current
 * language code and lazily builds one ControlTextTranslatorBase for that language from the
 * comma-separated "TranslationAtoms" app setting. It then caches the translator in a six-slot
 * array indexed by the language code. When no text is found, the item name is returned, with "."
 * and the attribute appended if one was given. Rep++ must be initialized before any call, or an
 * exception is thrown.
 */
namespace DalteRia.Toolkit.MVC2
{
    #region using
    using System;
    using System.Web.Mvc;
    using System.Configuration;
    using DalteRia.Toolkit.UI;
    #endregion

    // Helper functions to reference items in the Translation System from 
    // within the user interface.
    public static class DalteRiaTranslator
    {
        // Retrieve the Application Object and test its availability 
        private static Application GetApplication()
        {
            var application = Application.GetApplication();
            if (application == null)
            {
                throw new Exception("The Translator requires that Rep++ must be initialized");
            }
            return application;
        }

        private static LanguageCode GetApplicationLanguage()
        {
            return GetApplication().LanguageCode;
        }

        // Construct a translator
        private static void CreateTranslator()
        {
            var application = Application.GetApplication();
            if (application == null)
            {
                throw new Exception("The Translator requires that Rep++ must be initialized");
            }

            // Retrieve the translation atoms from the web.config file
            var strAtoms = ConfigurationManager.AppSettings["TranslationAtoms"];
            if (string.IsNullOrEmpty(strAtoms))
            {
                throw new Exception(@"Your web.config is missing a required setting ""TranslationAtoms""");
            }

            var strAtomList = strAtoms.Split(',');
            // Stored in the slot of the current language, which is the slot DalteRiaText reads
            // right after this call; for example, "Labels,Messages" gives two atom names.
            m_translators[(int)application.LanguageCode] = new ControlTextTranslatorBase(application, strAtomList, false);
        }

        public static string DalteRiaText(this HtmlHelper htmlHelper, string strItemName)
        {
            return DalteRiaText(strItemName);
        }

        public static string DalteRiaText(this HtmlHelper htmlHelper, string strItemName, string strAttrName)
        {
            return DalteRiaText(strItemName, strAttrName);
        }

        public static string DalteRiaText(string strItemName)
        {
            return DalteRiaText(strItemName, string.Empty);
        }

        public static string DalteRiaText(string strItemName, string strAttrName)
        {
            string text = null;
            // The numeric value of the language code is the cache slot.
            int nLanguageIndex = (int)GetApplicationLanguage();

            // Built on first use per language; GetApplicationLanguage has already thrown if Rep++
            // is not initialized.
            if (m_translators[nLanguageIndex] == null)
                CreateTranslator();

            ControlTextTranslatorBase translator = m_translators[nLanguageIndex];

            if (translator != null)
            {
                text = translator.GetItemText(strItemName, strAttrName);
            }

            // If not found just return the item name and its attribute
            if (text == null)
            {
                text = strItemName;
                if (!string.IsNullOrEmpty(strAttrName))
                {
                    // Example: item "Customer" with attribute "Name" gives "Customer.Name".
                    text = text + "." + strAttrName;
                }
            }

            return text;
        }
        /// <summary>
        /// One cached translator per language code value, filled on first use.
        /// </summary>
        private static ControlTextTranslatorBase[] m_translators = new ControlTextTranslatorBase[6];
    }
}
