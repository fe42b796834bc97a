using System;
using DalteRia;
using DalteRia.Toolkit.Window;
using misavia.BusinessObjets;

namespace misavia
{
	/// <summary>
	/// Priority 200 makes this the type created for METASCRIPT trees.
	/// </summary>
	[TypedInstanceClass("METASCRIPT", 200)]
	public  class RepMetaScript : misavia.Internal.BaseRepMetaScript
	{
        public RepMetaScript(IntPtr pobj) : base(pobj) { }
		
		#region Prepare Data

		/// <summary>
		/// Rowset associated with the reference (one line) or parent of RowsetTree.
		/// </summary>
		public misavia.RCMetaScript rsMetaScript 
		{
			get { return this.RootRowset as misavia.RCMetaScript; }
		}

		#endregion

		#region Validate Data

		/// <summary>
		/// Scripts can always be deleted and saved; neither is checked.
		/// </summary>
		public override bool ValidateBeforeDelete()
		{
			return true; //Valide the delete to be validated
		}

		public override bool ValidateBeforeSave()
		{
			return true; //Valide the changes to be validated
		}

		#endregion
	}
}
