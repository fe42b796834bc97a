using System;
using DalteRia;
using misavia.Internal;

namespace misavia
{
	#region Class RepFldConfig

	/// <summary>
	/// Classe 'Root Rowset' associée au RowsetTreeDef [FldConfig]
	/// </summary>
	[TypedInstanceClass("FldConfig", 200)]
	public class RepFldConfig : BaseRepFldConfig
	{
		/// <summary>
		/// Constructeur appelé par le TypedInstanceFactory (requis)
		/// </summary>
		public RepFldConfig(IntPtr pobj)
			: base(pobj)
		{
		}
	}

	#endregion
}
