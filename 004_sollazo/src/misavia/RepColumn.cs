using System;
using DalteRia;
using misavia.Internal;

namespace misavia
{
    /// <summary>
    /// Description résumée de RepColumn.
    /// </summary>
    [TypedInstanceClassAttribute("COLUMN", 200)]
    public class RepColumn : BaseRepColumn
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="pobj">pointeur objet</param>
        public RepColumn(IntPtr pobj): base(pobj)
        {
        }
    }
}
