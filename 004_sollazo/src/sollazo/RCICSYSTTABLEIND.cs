using System;
using DalteRia;
using DalteRia.Ext;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window.Ext;
using sollazo;
using sollazo.Internal;
namespace sollazo
{
	/// <summary>
	/// Priority 200 over the base's 100 makes this the class the factory builds for
	/// "ICSYSTTABLEIND"; its key is INDEXNAME plus INDEXTYPE_RAW.
	/// </summary>
	[TypedInstanceClass("ICSYSTTABLEIND", 200)]
	public class RCICSYSTTABLEIND : sollazo.Internal.BaseRCICSYSTTABLEIND
	{
		//	TableName    : ICSYSTTABLEIND
		//	Description  : 【索引檔】
        //	MemberKey    : INDEXNAME + INDEXTYPE_RAW
		/// <summary>
		/// 此項建構是提供 C++ 物件使用，因此不得刪除或修改
		/// </summary>
		/// <param name="pobj"></param>
		public RCICSYSTTABLEIND(System.IntPtr pobj) : base(pobj)
        {
        
        }
	}
}
