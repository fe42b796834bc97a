using System;
using System.Windows.Forms;
using DalteRia;
using misavia.BusinessObjets;
using misavia.Internal;

namespace misavia
{
	#region Class RepForm

	/// <summary>
	/// Classe 'Root Rowset' associée au RowsetTreeDef [FORM]
	/// </summary>
	[TypedInstanceClass("FORM", 200)]
	public class RepForm : BaseRepForm
	{
		/// <summary>
		/// Constructeur appelé par le TypedInstanceFactory (requis)
		/// </summary>
		public RepForm(IntPtr pobj)
			: base(pobj)
		{
		}
	}

	#endregion
}
