/*
 * Stores an intro step's description, used either as given or formatted into the translated intro
 * description.
 */
namespace DalteRia.Wizard.UI.Steps
{
    public class StepIntroConfig : StepConfigBase
    {
        public string DescText;

        public StepIntroConfig(string strDescText, bool bReplace)
        {
            // When bReplace is false, Translations.Intro_Description is the format string and
            // strDescText its single argument.
            DescText = bReplace ? strDescText : string.Format(Translations.Intro_Description, strDescText);
        }

        /// <summary>
        /// Always formats through that template.
        /// </summary>
        public StepIntroConfig(string strDescText) : this(strDescText, false)
        {
        }
    }
}
