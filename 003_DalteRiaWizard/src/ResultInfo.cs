/*
 * Holds one generated output as a file name and its content; EditorTemplateParser records these
 * instead of writing files to disk.
 */
namespace DalteRia.Wizard {
    public class ResultInfo {
        public string FileName {get; private set;}

        public string Content {get; private set;}

        /// <summary>
        /// Both values are stored as given, with no null or path checks.
        /// </summary>
        public ResultInfo(string strFileName, string strContent) {
            this.FileName = strFileName;
            this.Content = strContent;
        }
    }
}
