/*
 * Finds a project item by name anywhere below a project or an item, searching depth first: each
 * item is compared before its children, the first match ends the search, and null means nothing
 * matched.
 */
using EnvDTE;
using DalteRia.Wizard.Generator.Info;
using System;

namespace DalteRia.Wizard
{
    internal class DteUtility
    {
        static ProjectItem FindProjectItem(ProjectItems projItemsProxy, string strItemName, bool bIgnoreCase)
        {
            ProjectItem projItem = null;
            foreach (ProjectItem pi in projItemsProxy)
            {
                if (String.Compare(pi.Name, strItemName, bIgnoreCase) == 0)
                {
                    projItem = pi;
                    break;
                }

                // Recursing into the children of every non-matching item covers all nesting
                // levels; an empty collection simply yields null.
                ProjectItems subItems = pi.ProjectItems;
                if (subItems != null)
                {
                    projItem = FindProjectItem(subItems, strItemName, bIgnoreCase);
                    if (projItem != null)
                    {
                        break;
                    }
                }
            }

            return projItem;
        }

        public static ProjectItem FindProjectItem(EnvDTE.Project projProxy, string strItemName, bool bIgnoreCase)
        {
            return FindProjectItem(projProxy.ProjectItems, strItemName, bIgnoreCase);
        }
        
        public static ProjectItem FindProjectItem(EnvDTE.ProjectItem projItemProxy, string strItemName, bool bIgnoreCase)
        {
            return FindProjectItem(projItemProxy.ProjectItems, strItemName, bIgnoreCase);
        }
    }
}
