/*
 * Gives typed access to rowsets of the ICSYSTTABLEINDCO definition, keyed by COLNAME plus
 * ORDERTYPE_RAW as handed to the base constructor. A plain default rowset comes from the public
 * Create. The protected Create swaps the type that the Rowset factory ties to this definition,
 * creates one rowset, and swaps the old type back in finally. The field properties cast Fields
 * entries to FieldString or FieldInt and give null on a mismatch.
 */
using System;
using DalteRia;
using DalteRia.Ext;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window.Ext;
using sollazo;
using sollazo.Internal;
namespace sollazo.Internal
{
    /************************************
     * 類別定義：BaseRCICSYSTTABLEINDCO *
     * 
     * 類別說明：
     *   提供一個 Rowset 定義【索引順序檔】的基礎類別，底下的定義是參考 Rowset 的中文敍述而定。

     * 
     ************************************/

	[TypedInstanceClass("ICSYSTTABLEINDCO", 100)]
    public abstract class BaseRCICSYSTTABLEINDCO : TypedRowsetBase
    {
		//	TableName    : ICSYSTTABLEINDCO
		//	Description  : 【索引順序檔】
        //	MemberKey    : COLNAME + ORDERTYPE_RAW

		#region 類別 建構式
		/// <summary>
		/// 此項建構是提供 C++ 物件使用，因此不得刪除或修改
		/// </summary>
		/// <param name="pobj"></param>
		public BaseRCICSYSTTABLEINDCO(System.IntPtr pobj) : base(pobj, new string[]{"COLNAME" , "ORDERTYPE_RAW"})
        {
        
        }
		#endregion
		#region 類別 建立類型
		public static RCICSYSTTABLEINDCO Create(DalteRia.Application app)
		{
			return app.RowsetDefs["ICSYSTTABLEINDCO"].Rowsets.Create(DalteRia.RowsetType.Default) as RCICSYSTTABLEINDCO;
		}

		/// <summary>
		/// Callers should pass RCICSYSTTABLEINDCO or a subclass; any other type makes the result
		/// null even though the rowset exists.
		/// </summary>
		protected static RCICSYSTTABLEINDCO Create(DalteRia.Application app, Type type)
		{
			DalteRia.RowsetDef rDef = app.RowsetDefs["ICSYSTTABLEINDCO"];
			
			// Remembering oType here is what lets the factory be returned to its prior state.
			Type oType = ((DalteRia.TypedInstanceFactory)app.GetObjFactory(typeof(DalteRia.Rowset))).GetTypeAssociateWithRowsetDef(rDef);

			((DalteRia.TypedInstanceFactory)app.GetObjFactory(typeof(DalteRia.Rowset))).AddRowsetDef(rDef, type);   
			DalteRia.Rowset rs;
			// Restoring inside finally keeps the swapped type from leaking to later Create calls
			// when rowset creation fails.
			try
			{ 
				rs = rDef.Rowsets.Create(DalteRia.RowsetType.Default);  
			}
			finally
			{ 
				((DalteRia.TypedInstanceFactory)app.GetObjFactory(typeof(DalteRia.Rowset))).AddRowsetDef(rDef, oType); 
			}
			return rs as RCICSYSTTABLEINDCO;
		}
		#endregion
		#region 類別 實作 - 屬性
		/// <summary>
		/// 取出欄位 COLNAME
		/// </summary>
		/// <returns>The fld COLNAME.</returns>
		public DalteRia.FieldString fldCOLNAME { get { return Fields[ "COLNAME"] as DalteRia.FieldString; } }  

		/// <summary>
		/// 取出欄位 ORDERTYPE_RAW
		/// </summary>
		/// <returns>The fld ORDERTYPERAW.</returns>
		public DalteRia.FieldInt fldORDERTYPE_RAW { get { return Fields[ "ORDERTYPE_RAW"] as DalteRia.FieldInt; } }  


		#endregion

    }
}
