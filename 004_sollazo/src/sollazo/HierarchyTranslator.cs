/*
 * Rewrites %TAG% placeholders in text into one of two vocabularies. In ExtToInt mode a tag such as
 * %GROUPE% becomes the word in m_strInt ("Groupe"); in IntToExt mode it becomes the word in
 * m_strExt ("Rowset"). The case of the tag as written decides the case of the result. ReplaceTag
 * does the work over a chosen dictionary array. The ReplaceTagByDescription and ReplaceTagByCode
 * overloads pick the array and derive the mode, where true means ExtToInt. An instance only holds
 * UseOldHierarchy, which its overloads forward to the static ones.
 */
using System;

namespace sollazo
{
    public class HierarchyTranslator
    {
        #region Enums & Structs

        //replace mode
        public enum ReplaceModeE
        {
            ExtToInt,
            IntToExt
        }

        //replace type
        public enum ReplaceTypeE
        {
            Code,
            Description
        }


        /// <summary>
        /// One dictionary entry. m_strTag is the placeholder searched for and must be upper case
        /// with its % delimiters, because ReplaceTag matches against an upper-cased copy of the
        /// text.
        /// </summary>
        public struct TagItemDictionary
        {
            public string m_strTag;
            public string m_strExt;
            public string m_strInt;

            public TagItemDictionary(string strTag, string strExt, string strInt)
            {
                this.m_strTag = strTag;
                this.m_strExt = strExt;
                this.m_strInt = strInt;
            }
        }
        #endregion

        #region Private Data member

        /// <summary>
        /// Entries are applied in array order. The trailing % of each tag keeps %GROUP% from
        /// matching inside %GROUPE% or %GROUPINSTANCE%.
        /// </summary>
        private static TagItemDictionary[] m_arrCodeKey = new TagItemDictionary[] 
                                                                    {  
                                                                        new TagItemDictionary("%GROUPE%", "Rowset",     "Groupe"),
                                                                        new TagItemDictionary("%GROUP%", "Rowset",      "Group"), 
                                                                        new TagItemDictionary("%GROUPINSTANCE%", "Rowset",       "GroupInstance"), 
                                                                        new TagItemDictionary("%FICHE%", "RowsetTree",     "Fiche"), 
                                                                        new TagItemDictionary("%CARD%", "RowsetTree",      "Card"), 
                                                                        new TagItemDictionary("%GROUPEFICHE%", "RowsetTreeDefNode", 	"Groupe-fiche"), 
                                                                        new TagItemDictionary("%CARDGROUP%", "RowsetTreeDefNode", "CardGroup")
                                                                    };
        private static TagItemDictionary[] m_arrDescKey = new TagItemDictionary[] 
                                                                    {  
                                                                        new TagItemDictionary("%GROUPE%", "Rowset",     "Groupe"),
                                                                        new TagItemDictionary("%GROUP%", "Rowset",      "Group"), 
                                                                        new TagItemDictionary("%GROUPINSTANCE%", "Rowset",       "GroupInstance"), 
                                                                        new TagItemDictionary("%FICHE%", "RowsetTree",     "Fiche"),
                                                                        new TagItemDictionary("%CARD%", "RowsetTree",      "Card"), 
                                                                        new TagItemDictionary("%GROUPEFICHE%", "RowsetTreeDefNode", 	"Groupe-fiche"), 
                                                                        new TagItemDictionary("%CARDGROUP%", "RowsetTreeDefNode", "CardGroup")
                                                                    };

        #endregion

        public HierarchyTranslator(bool bUseOldHierarchy)
        {
            UseOldHierarchy = bUseOldHierarchy;
        }

        #region Public Properties

        public bool UseOldHierarchy { get; set; }
        /// <summary>
        /// Returns the static array itself, so an entry changed through it affects every later
        /// replacement.
        /// </summary>
        public static TagItemDictionary[] DescriptionDictionary
        {
            get
            {
                return m_arrDescKey;
            }
        }
        public static TagItemDictionary[] CodeDictionary
        {
            get
            {
                return m_arrCodeKey;
            }
        }

        #endregion 

        /// <summary>
        /// rectify the case to respect old and new nomenclature
        /// </summary>
        public static string ReplaceTagValue(string strOld, string strNew)
        {
            string strReturn;
            // strOld is the tag as written in the source: index 0 is the %, and indexes 1 and 2
            // are its first two letters, so strOld must have at least three characters. Examples:
            // "%GROUPE%" turns "Groupe" into "GROUPE", "%Groupe%" keeps "Groupe", and "%groupe%"
            // gives "groupe".
            bool bFirstIsUpper = Char.IsUpper(strOld[1]);
            bool bSecondIsUpper = Char.IsUpper(strOld[2]);

            if (bFirstIsUpper)
            {
                if (bSecondIsUpper)
                {
                    strReturn = strNew.ToUpper();
                }
                else //FStructure
                {
                    strReturn = strNew;
                }
            }
            else  // fStructure
            {
                strReturn = strNew.ToLower();
            }

            return strReturn;
        }

        /// <summary>
        /// returns a string with changed keword
        /// </summary>
        /// <param name="arrChoiceDict">the dictionary (and the target replace) you choicw</param>
        public static string ReplaceTag(TagItemDictionary[] arrChoiceDict, string strSource, ReplaceModeE eReplaceMode)
        {
            // A null source is returned as null; an empty source passes through unchanged because
            // no tag is found.
            if (strSource != null)
            {
                //because indexof find in uppercase only, indexcomp is the identical string in uppercase to compare indexof//
                string strIndexOf = strSource.ToUpper();
                string strEnTraduction;

                //for each item in dictionary
                foreach (TagItemDictionary itemCourant in arrChoiceDict)
                {
                    //find the first keyword|
                    int iPos = strIndexOf.IndexOf(itemCourant.m_strTag);

                    //while the tag was found replace it
                    while (iPos != -1)
                    {
                        // length of keyword
                        int iLength = itemCourant.m_strTag.Length;

                        //traduct it
                        strEnTraduction = (eReplaceMode == ReplaceModeE.ExtToInt) ? itemCourant.m_strInt : itemCourant.m_strExt;
                        // The case comes from strSource, not from the upper-cased copy. Example,
                        // ExtToInt on "Open %Groupe% now": the tag is found at 5 with length 8,
                        // the slice "%Groupe%" keeps "Groupe", and the text becomes "Open Groupe
                        // now".
                        strEnTraduction = ReplaceTagValue(strSource.Substring(iPos, iLength), strEnTraduction);

                        //replace it in both string (in uppercase for comparison after in lower for in strSource
                        strIndexOf = strIndexOf.Substring(0, iPos) + strEnTraduction + strIndexOf.Substring(iPos + iLength);
                        // Both strings are spliced at the same position, so positions found in the
                        // upper-cased copy stay valid for strSource. The next search starts after
                        // the inserted word, so a replacement is never searched again.
                        strSource = strSource.Substring(0, iPos) + strEnTraduction + strSource.Substring(iPos + iLength);
                        
                        //search next instance of tag
                        iPos = strIndexOf.IndexOf(itemCourant.m_strTag, iPos + strEnTraduction.Length);
                    }
                }
            }
            return strSource;
        }
        /// <summary>
        /// replace the group/rowset tree string
        /// </summary>

        public static string ReplaceTagByDescription(string strSource, ReplaceModeE eReplaceMode)
        {
            return ReplaceTag(DescriptionDictionary, strSource, eReplaceMode);
        }
        /// <summary>
        /// true selects ExtToInt and false selects IntToExt. The instance overload below passes
        /// UseOldHierarchy here.
        /// </summary>
        public static string ReplaceTagByDescription(string strSource, bool bUseOldHierarchy)
        {
            ReplaceModeE eReplaceMode = bUseOldHierarchy ? ReplaceModeE.ExtToInt : ReplaceModeE.IntToExt;
            return ReplaceTag(DescriptionDictionary, strSource, eReplaceMode);
        }
        public string ReplaceTagByDescription(string strSource)
        {
            return ReplaceTagByDescription(strSource, UseOldHierarchy);
        }

        public static string ReplaceTagByCode(string strSource, ReplaceModeE eReplaceMode)
        {
            return ReplaceTag(CodeDictionary, strSource, eReplaceMode);
        }
        /// <summary>
        /// Maps the bool to a mode the same way as the description overload: true gives ExtToInt.
        /// </summary>
        public static string ReplaceTagByCode(string strSource, bool bUseOldHierarchy)
        {
            ReplaceModeE eReplaceMode = bUseOldHierarchy ? ReplaceModeE.ExtToInt : ReplaceModeE.IntToExt;
            return ReplaceTag(DescriptionDictionary, strSource, eReplaceMode);
        }
        public string ReplaceTagByCode(string strSource)
        {
            return ReplaceTagByCode(strSource, UseOldHierarchy);
        }
    }
}
