/*
 * Fills the selection list by reading the tree with extra conditions on its root: the macro's SQL
 * command atom and the global filter clauses, both sharing one dictionary of host-variable values
 * built from the macro's arguments. Only the macro's unique name is kept, so each use looks the
 * macro up again. ParamValueArray must be set before Execute; its values go to the arguments by
 * position.
 */
using System;
using System.Collections.Generic;

namespace DalteRia.Toolkit
{
    /// <summary>
    /// Fills a selection list through a search macro: the macro's SQL atom (named as the macro)
    /// is the condition on the root table; its host variables take the argument values in order
    /// (by argument name, alone or prefixed with the argument rowset's name).
    /// </summary>
    [Serializable]
    public class SBSearchMethodMacro : ISBSearchMethod
    {
        private readonly string m_strMacro;

        public SBSearchMethodMacro(Macro macro)
        {
            m_strMacro = macro.UniqueName;
            ParamValueArray = new string[0];
        }

        public Macro Macro
        {
            // Null when there is no current application or no macro of that name.
            get { Application app = Application.GetApplication(); return app == null ? null : app.Macros[m_strMacro]; }
        }

        public string Name { get { return m_strMacro; } }
        public string Description { get { Macro m = Macro; return m == null ? m_strMacro : m.Description; } }
        public bool HasArguments { get { Macro m = Macro; return m != null && m.HasArguments; } }
        public string[] ParamValueArray { get; set; }

        public int Execute(RowsetTree rsTree, SBFilterClause[] arrGlobalFilters, ISBDataAccessV2 dataAccess)
        {
            Application app = rsTree.Application;
            Macro macro = app.Macros[m_strMacro];
            if (macro == null)
                return (int)ErrorCode.NotFound;
            RowsetTreeDefNode root = rsTree.RowsetTreeDef.Nodes[0];
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            MacroArg[] args = macro.Arguments;
            for (int i = 0; i < args.Length; i++)
            {
                // With three arguments and two values, the third argument gets null.
                string strValue = ParamValueArray != null && i < ParamValueArray.Length ? ParamValueArray[i] : null;
                // The dictionary ignores case, so an argument whose name differs from an earlier
                // one only in case replaces its value.
                values[args[i].Name] = strValue;
                if (args[i].FieldDef != null)
                    values[args[i].FieldDef.RowsetDef.Name + "." + args[i].Name] = strValue;
            }
            List<string> conds = new List<string>();
            // Without this atom only the global filters restrict the read; with neither, the
            // root's where clause is used unchanged.
            if (app.IsAtomExist(m_strMacro, AtomType.SQLCOMMAND))
                conds.Add("(" + app.GetAtomText(m_strMacro, AtomType.SQLCOMMAND) + ")");
            if (arrGlobalFilters != null)
                foreach (SBFilterClause c in arrGlobalFilters)
                {
                    string strCond = c.BuildCondition(root.RowsetDef, "SBF", values);
                    if (strCond.Length > 0)
                        conds.Add(strCond);
                }
            return SBSearchMethodFilter.Read(rsTree, root, conds, values, dataAccess);
        }

        public override bool Equals(object obj)
        {
            SBSearchMethodMacro other = obj as SBSearchMethodMacro;
            // Values are compared in order; a null array equals an empty one.
            return other != null && other.m_strMacro == m_strMacro
                && string.Join("\u0001", other.ParamValueArray ?? new string[0]) == string.Join("\u0001", ParamValueArray ?? new string[0]);
        }

        public override int GetHashCode()
        {
            // Uses the name alone, so objects that Equals matches share a hash.
            return m_strMacro.GetHashCode();
        }
    }
}
