/*
 * Adapts a macro into a search method. It gathers one value per macro argument and hands them to
 * an SBSearchMethodMacro, which reads the rowset tree. Name and Description come straight from the
 * wrapped macro.
 */
using DalteRia.Toolkit;

namespace DalteRia.Framework.Window
{
    /// <summary>A search macro of the list's rowset tree: it reads the list with the values its arguments' fields hold.</summary>
    public class SearchMacro : ISearchMethod
    {
        public SearchMacro(Macro macro)
        {
            Macro = macro;
        }

        public Macro Macro { get; private set; }

        public string Name
        {
            get { return Macro.Name; }
        }

        public string Description
        {
            get { return Macro.Description; }
        }

        public int ReadRowsetTreeUsingSearchMethod(RowsetTree rst, ISBDataAccessV2 dataAccess)
        {
            SBSearchMethodMacro method = new SBSearchMethodMacro(Macro);
            MacroArg[] args = Macro.Arguments;
            string[] arrValues = new string[args.Length];
            for (int i = 0; i < args.Length; i++)
                arrValues[i] = args[i].FieldDef == null ? args[i].DefaultValue : args[i].FieldDef.Value;
            method.ParamValueArray = arrValues;
            // Returns whatever the method's Execute reports, unchanged.
            return method.Execute(rst, null, dataAccess);
        }
    }
}
