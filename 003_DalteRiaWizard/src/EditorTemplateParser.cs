using System;
using System.Diagnostics;
using System.Windows;
using System.Collections.Generic;
using EnvDTE;
using DalteRia.Toolkit.CodeGen;
using Application = System.Windows.Application;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.Generator;
using DalteRia.Wizard.Generator.Helper;

namespace DalteRia.Wizard
{
	/// <summary>
	/// Wizard template parser 
	/// </summary>
	public class EditorTemplateParser<T, U> 
		: WizTemplateParser<T, U>
        where T : ICloneable
        where U : HelperContainerDTE, ICloneable
	{
        /// <summary>
        /// List of written files
        /// </summary>
        public List<ResultInfo> ResultInfoList { get; private set; }	
	
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="genInfo">Input parameter info</param>
		/// <param name="genHelper">Generation helper - container</param>
		/// <param name="arrReferencedNamespaces">Referenced namespaces array</param>
		/// <param name="arrReferencedAssemblies">Referenced assemblies array</param>
		/// <param name="bDebug">Debug mode flag</param>
        /// <param name="listResultInfo">List of written files</param>
		public EditorTemplateParser(T genInfo, U genHelper,
			string[] arrReferencedNamespaces, string[] arrReferencedAssemblies, 
			bool bDebug, List<ResultInfo>listResultInfo) :
			base(genInfo, genHelper, arrReferencedNamespaces, arrReferencedAssemblies, bDebug) {
                // The list is shared, not copied, so every clone adds its results to the same
                // caller-owned list.
                ResultInfoList = listResultInfo;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="source">Source container</param>
        protected EditorTemplateParser(EditorTemplateParser<T, U> source) : base(source) {
            // The copy keeps the same list reference, so results from a clone reach the original
            // owner.
            this.ResultInfoList = source.ResultInfoList;
        }

        /// <summary>
        /// Deep copy
        /// </summary>
        /// <returns>Parser clone</returns>
        public override object Clone() {
            return new EditorTemplateParser<T, U>(this);
        }

        /// <summary>
        /// Saves generated content to a specified file
        /// </summary>
        /// <param name="strOutFileName">Target file name</param>
        /// <param name="strContent">Generated content</param>
        protected override void SaveContentToFile(string strOutFileName, string strContent) {

            ResultInfo result = new ResultInfo(strOutFileName, strContent);
            // Nothing is written to disk here; the result is put at the front of the list, so the
            // most recently generated file comes first.
            ResultInfoList.Insert(0, result);
        }
	}
}
