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
	/// "ICSYSTTABLEINDCO"; its key is COLNAME plus ORDERTYPE_RAW.
	/// </summary>
	[TypedInstanceClass("ICSYSTTABLEINDCO", 200)]
	public class RCICSYSTTABLEINDCO : sollazo.Internal.BaseRCICSYSTTABLEINDCO
	{
		//	TableName    : ICSYSTTABLEINDCO
		//	Description  : 【索引順序檔】
        //	MemberKey    : COLNAME + ORDERTYPE_RAW
		/// <summary>
		/// 此項建構是提供 C++ 物件使用，因此不得刪除或修改
		/// </summary>
		/// <param name="pobj"></param>
		public RCICSYSTTABLEINDCO(System.IntPtr pobj) : base(pobj)
        {
        
        }
	}
}
