/*
 * Menu item tree that blocks deleting an item that still has child items, and checks language
 * texts before a save. The root rowset supplies the item's system, section, module and name used
 * in the child lookup.
 */
using System;
using DalteRia;
using DalteRia.Toolkit.Window;
using misavia.BusinessObjets;

namespace misavia
{
	[TypedInstanceClass("SYSTMENUITEM", 200)]
	public  class RepMenuItem : misavia.Internal.BaseRepMenuItem
	{
        public RepMenuItem(IntPtr pobj) : base(pobj) { }
		
		#region Prepare Data

		/// <summary>
		/// Rowset associated with the reference (one line) or parent of RowsetTree.
		/// </summary>
		public RCMenuItem rsMenuItem 
		{
			get { return this.RootRowset as RCMenuItem; }
		}

		public RCMenuItemLanguage rsMenuItemLanguage 
		{
			// The language rowset comes from node "SYSTMENUITEMTXT", at the tree's current
			// position.
			get { return GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTMENUITEMTXT")) as RCMenuItemLanguage; }
		}

		#endregion

		#region Validate Data

		public override bool ValidateBeforeDelete()
		{
			bool ret = true;
			string errMsg, dummy;

			// SCUtil.FindComponent is given an extra filter that matches rows whose MITEMFATHER
			// equals this item's name. The name has its single quotes doubled for the SQL literal,
			// and a null name is treated as empty; for example, A'B becomes 'A''B'. All three out
			// values go into one discarded variable.
			if (SCUtil.FindComponent(this.Application, rsMenuItem.fldAPPSYSTNAME.Value, 
				rsMenuItem.fldSECTFULLPATH.Value, rsMenuItem.fldMODNAME.Value, 
				string.Format(" AND {0}.MITEMFATHER = '{1}'", 
					this.rsMenuItem.RowsetDef.TableName, 
					(this.rsMenuItem.fldMITEMNAME.Value ?? string.Empty).Replace("'", "''")), 
				this.rsMenuItem.RowsetDef.TableName, out dummy, out dummy, out dummy))
			{
				errMsg = this.Application.GetAtomText("UNABLE_TO_DELETE_MITEM");

				// The error is recorded both in the application error list and in
				// ErrValidationInfos, which callers may read separately.
				this.Application.Errors.Add(0, ErrorLevel.Serious, errMsg, 
					this.RowsetTreeDef.Name, ObjType.Data, this);

				ErrValidationInfos.SetError(errMsg);
				ret = false;
			}

			return ret;
		}

		public override bool ValidateBeforeSave()
		{
			// Clearing first makes sure only errors from this save attempt remain.
			ErrValidationInfos.Clear();
			return ValidateLangInfo();
		}

		#endregion
	}
}
