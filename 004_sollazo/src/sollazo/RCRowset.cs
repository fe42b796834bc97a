// ================================================================================================
// GENERATED FILE, OK TO MODIFY, IT'S NOT REGENERATED.
//
// File: RCRowset.cs
// Namespace root: sollaZo
// Generated on: 11/03/2018 17:02
//
using System;
using DalteRia;
using System.Windows.Forms;

namespace sollazo
{
	/// <summary>
	/// Manages the rowset "RCRowset". See class sollazo.Internal.BaseRCRowset for the body 
	/// of this class, that is not modified, it's regenerated.
	/// </summary>
	[TypedInstanceClassAttribute("GRPMODGRP", 200)]
	public class RCRowset : sollazo.Internal.BaseRCRowset
	{
		/// <summary>
    /// Constructor used by DalteRia framework which instances typed classes using reflection.
    /// </summary>
    /// <param name="pobj">Pointer to the instanced object.</param>
		public RCRowset(IntPtr pobj)
		 : base(pobj)
		{
		}

		public SpicingDefinition SpicingDefinition
		{
			// Parsed from DMLCMD on every read, so changes to the returned object are not stored
			// until it is assigned back through the setter.
			get { return SpicingDefinition.LoadFromXml(fldDMLCMD.Value); }
			// Assigning null leaves DMLCMD unchanged instead of clearing it.
			set { if(value != null) fldDMLCMD.Value = value.SaveToXml(); }
		}

		public bool IsSpiced
		{
			// Each read parses DMLCMD again through the SpicingDefinition getter.
			get { return !IsEmptySpicing(SpicingDefinition); }
		}

		/// <summary>
		/// Empty means no SQL text, no clauses, no computed fields or joins, and neither the error
		/// nor the ReplaceWhere flag set; any single one of these makes the rowset count as spiced.
		/// </summary>
		internal static bool IsEmptySpicing(SpicingDefinition spicing)
		{
			return string.IsNullOrEmpty(spicing.DeleteSqlCmd)
				&& string.IsNullOrEmpty(spicing.GroupBy)
				&& string.IsNullOrEmpty(spicing.InsertSqlCmd)
				&& string.IsNullOrEmpty(spicing.OrderBy)
				&& string.IsNullOrEmpty(spicing.SelectSqlCmd)
				&& string.IsNullOrEmpty(spicing.UpdateSqlCmd)
				&& string.IsNullOrEmpty(spicing.Where)
				&& spicing.ComputedFields.Count==0
				&& spicing.JoinDefinitions.Count == 0
				&& !spicing.SpicingInError
				&& !spicing.ReplaceWhere;
		}

		/// <summary>
		/// Returns value of column GRPNAMECASE or GRPNAME if GRPNAMECASE is null.
		/// </summary>
		public string RowsetNameCase
		{
			get 
			{
				return fldGRPNAMECASE.IsNull() ? fldGRPNAME.Value : fldGRPNAMECASE.Value;
			}
		}
	}
}
