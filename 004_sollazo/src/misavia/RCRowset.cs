// ----------------------------------------------------------------------------
#region Using clauses

using System;
using DalteRia;

#endregion

namespace misavia
{
	/// <summary>
	/// Concrete GRPMODGRP wrapper that stores a SpicingDefinition as XML in the DMLCMD field.
	/// </summary>
	[TypedInstanceClass("GRPMODGRP", 200)]
	public class RCRowset : misavia.Internal.BaseRCRowset
	{
		public RCRowset(IntPtr pobj) : base(pobj)
		{
		}

        /// <summary>
        /// The getter parses fldDMLCMD on every read, and the setter serializes with SaveToXml. A
        /// null assignment is ignored and leaves the stored text as it was.
        /// </summary>
        public SpicingDefinition SpicingDefinition
        {
	        get { return misavia.SpicingDefinition.LoadFromXml (fldDMLCMD.Value); }
	        set { if (value != null) fldDMLCMD.Value = value.SaveToXml (); }
        }

        public bool IsSpiced
        {
	        // Reparses the XML on each call. Example: a definition whose only non-empty part is
	        // OrderBy is not empty, so this returns true.
	        get { return (!IsEmptySpicing (SpicingDefinition)); }
        }

        /// <summary>
        /// A definition counts as empty only when all seven SQL and clause strings are null or
        /// empty, both collections have zero items, and ReplaceWhere is false.
        /// </summary>
        internal static bool IsEmptySpicing(SpicingDefinition spicing)
        {
	        return string.IsNullOrEmpty (spicing.DeleteSqlCmd) &&
		        string.IsNullOrEmpty (spicing.GroupBy) &&
		        string.IsNullOrEmpty (spicing.InsertSqlCmd) &&
		        string.IsNullOrEmpty (spicing.OrderBy) &&
		        string.IsNullOrEmpty (spicing.SelectSqlCmd) &&
		        string.IsNullOrEmpty (spicing.UpdateSqlCmd) &&
		        string.IsNullOrEmpty (spicing.Where) &&
		        spicing.ComputedFields.Count == 0 &&
		        spicing.JoinDefinitions.Count == 0 &&
		        !spicing.ReplaceWhere;
        }
	
        public string RowsetNameCase
        {
            get
            {
                // Returns GRPNAME when the case-preserving name is null.
                return fldGRPNAMECASE.IsNull() ? fldGRPNAME.Value : fldGRPNAMECASE.Value;
            }
        }

	}
}
