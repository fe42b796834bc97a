/*
 * Wraps the ICSYSTTABLEIND rowset definition in a typed class whose member key, passed to the base
 * constructor, is INDEXNAME plus INDEXTYPE_RAW. The public Create asks the definition for a
 * default rowset. The protected Create first points the Rowset object factory at a caller-given
 * type, creates the rowset, then restores the factory's earlier type. Each field property casts an
 * entry of Fields, so it yields null if that field has another type.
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
     * 類別定義：BaseRCICSYSTTABLEIND *
     * 
     * 類別說明：
     *   提供一個 Rowset 定義【索引檔】的基礎類別，底下的定義是參考 Rowset 的中文敍述而定。

     * 
     ************************************/

	[TypedInstanceClass("ICSYSTTABLEIND", 100)]
    public abstract class BaseRCICSYSTTABLEIND : TypedRowsetBase
    {
		//	TableName    : ICSYSTTABLEIND
		//	Description  : 【索引檔】
        //	MemberKey    : INDEXNAME + INDEXTYPE_RAW

		#region 類別 建構式
		/// <summary>
		/// 此項建構是提供 C++ 物件使用，因此不得刪除或修改
		/// </summary>
		/// <param name="pobj"></param>
		public BaseRCICSYSTTABLEIND(System.IntPtr pobj) : base(pobj, new string[]{"INDEXNAME" , "INDEXTYPE_RAW"})
        {
        
        }
		#endregion
		#region 類別 建立類型
		public static RCICSYSTTABLEIND Create(DalteRia.Application app)
		{
			return app.RowsetDefs["ICSYSTTABLEIND"].Rowsets.Create(DalteRia.RowsetType.Default) as RCICSYSTTABLEIND;
		}

		/// <summary>
		/// Precondition: type should be RCICSYSTTABLEIND or derive from it, or the as cast returns
		/// null even though a rowset was created.
		/// </summary>
		protected static RCICSYSTTABLEIND Create(DalteRia.Application app, Type type)
		{
			DalteRia.RowsetDef rDef = app.RowsetDefs["ICSYSTTABLEIND"];
			
			// The current association is read first so that the finally block can put it back.
			Type oType = ((DalteRia.TypedInstanceFactory)app.GetObjFactory(typeof(DalteRia.Rowset))).GetTypeAssociateWithRowsetDef(rDef);

			((DalteRia.TypedInstanceFactory)app.GetObjFactory(typeof(DalteRia.Rowset))).AddRowsetDef(rDef, type);   
			DalteRia.Rowset rs;
			// The finally restores oType even when creation throws, so the switch to type never
			// outlasts this call.
			try
			{ 
				rs = rDef.Rowsets.Create(DalteRia.RowsetType.Default);  
			}
			finally
			{ 
				((DalteRia.TypedInstanceFactory)app.GetObjFactory(typeof(DalteRia.Rowset))).AddRowsetDef(rDef, oType); 
			}
			return rs as RCICSYSTTABLEIND;
		}
		#endregion
		#region 類別 實作 - 屬性
		/// <summary>
		/// 取出欄位 INDEXNAME
		/// </summary>
		/// <returns>The fld INDEXNAME.</returns>
		public DalteRia.FieldString fldINDEXNAME { get { return Fields[ "INDEXNAME"] as DalteRia.FieldString; } }  

		/// <summary>
		/// 取出欄位 INDEXTYPE_RAW
		/// </summary>
		/// <returns>The fld INDEXTYPERAW.</returns>
		public DalteRia.FieldInt fldINDEXTYPE_RAW { get { return Fields[ "INDEXTYPE_RAW"] as DalteRia.FieldInt; } }  


		#endregion

    }
}
