namespace DalteRia.Toolkit.MVC2
{
    #region using
    using System.Collections.Generic;
    using System.Text;
    using System;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.UI;
    using DalteRia;
    #endregion

    /// <summary>
    /// Character range definitions used by the masked input text box
    /// </summary>
    public static class InputMaskRangeDefManager
    {
        /// <summary>
        /// Maps each mask character to the regular expression class it accepts. This one static map
        /// is shared by every masked field and every request.
        /// </summary>
        private static Dictionary<char, string> m_WildCardDefs = null;
        /// <summary>
        /// New range keys are taken from the characters '0' to 'Z' in order, skipping any already
        /// used. That gives 43 candidates, minus the built-in '9', 'A', 'L', 'P' and 'N'.
        /// </summary>
        private static int m_iAsciiStart = '0';
        private static int m_iAsciiEnd = 'Z';

        static InputMaskRangeDefManager()
        {
            m_WildCardDefs = new Dictionary<char, string>
                                 {
                                     {'9', @"[0-9]"},
                                     {'a', @"[A-Za-z]"},
                                     {'*', @"[A-Za-z0-9]"},
                                     {'A', @"[A-Za-z0-9]"},
                                     {'L', @"[A-Za-z]"},
                                     {'#', @"[0-9]"}, 
                                     {'P', @"[.,:;/\-(){}[\]<>""\']"}, 
                                     {'N', @"\S"}, 
                                     {'?', "."}
                                 };
        }

        /// <summary>
        /// Add a character range definition
        /// </summary>
        /// <param name="strRange">The character range</param>
        /// <returns>Character which represents the range</returns>
        public static char AddRangeDefinition(string strRange)
        {
            lock (m_WildCardDefs)
            {
                // '\0' means no key has been chosen yet. The lookup and allocation loops below
                // depend on that.
                var wildCardRange = '\0';

                // If already defined then return it
                if (m_WildCardDefs.ContainsValue(strRange))
                {
                    // Finds the key of an existing identical range, so that asking for the same
                    // range twice returns the same mask character.
                    foreach (var key in m_WildCardDefs.Keys)
                    {
                        if (m_WildCardDefs[key] == strRange)
                        {
                            wildCardRange = key;
                        }
                    }
                    if (wildCardRange == '\0')
                        throw new Exception("Programming Error");
                }
                else
                {
                    // Otherwise, add it
                    for (var i = m_iAsciiStart; i <= m_iAsciiEnd && wildCardRange == '\0'; i++)
                    {
                        if (!m_WildCardDefs.ContainsKey((char)i))
                        {
                            wildCardRange = (char)i;
                            m_WildCardDefs.Add(wildCardRange,strRange);
                        }
                    }
                    if (wildCardRange == '\0')
                    {
                        // Thrown once every character from '0' to 'Z' is in use.
                        throw new Exception("No available range keys");
                    }
                }

                return wildCardRange;
            }
        }

        /// <summary>
        /// strFormat is applied once per definition with {0} as the mask character and {1} as its
        /// regex, escaped to be placed between quotes in a client script string. The results are
        /// concatenated, so the format must supply its own separators.
        /// </summary>
        public static string GetDefinitionsScript(string strFormat)
        {
            var script = new StringBuilder();

            // Define the range on the client
            lock (m_WildCardDefs)
            {
                foreach (var key in m_WildCardDefs.Keys)
                {
                    script.AppendFormat(strFormat, key, HttpUtility.JavaScriptStringEncode(m_WildCardDefs[key]));
                }
            }

            return script.ToString();
        }
    }
}
