/*
 * Concrete rowset tree class for ICSYSTSYST that adds only the native-pointer constructor to
 * BaseRepICSYSTSYST; its attribute carries 200 where the base carries 100.
 */
using System;
using DalteRia;
using DalteRia.Ext;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window.Ext;
using sollazo.BusinessObjets;
using sollazo;
using sollazo.Internal;
namespace sollazo
{
	[TypedInstanceClass("ICSYSTSYST", 200)]
	public class RepICSYSTSYST : sollazo.Internal.BaseRepICSYSTSYST
	{
		//	TableName    : ICSYSTSYST
		/// <summary>
		/// 此項建構是提供 C++ 物件使用，因此不得刪除或修改
		/// </summary>
		/// <param name="pobj"></param>
		public RepICSYSTSYST(System.IntPtr pobj) : base(pobj)
        {
        
        }
	}
}
