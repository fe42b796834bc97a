using System;
using DalteRia;
using DalteRia.Ext;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window.Ext;
using sollazo.BusinessObjets;
using sollazo;
using sollazo.Internal;
namespace sollazo.Internal
{
	/************************************
	 * 類別定義：BaseRepICSYSTSYST *
	 * 
	 * 類別說明：
	 *   提供一個定義資料表關係物件的基礎類別。

	 * 
	 ************************************/
	[TypedInstanceClass("ICSYSTSYST", 100)]
	public abstract class BaseRepICSYSTSYST : StudioTypedRowsetTreeBase
	{
		//	TableName    : ICSYSTSYST
		#region 類別 建構式
		/// <summary>
		/// 此項建構是提供 C++ 物件使用，因此不得刪除或修改
		/// </summary>
		/// <param name="pobj"></param>
		public BaseRepICSYSTSYST(System.IntPtr pobj) : base(pobj)
        {
        
        }
		#endregion
		#region 類別 建立類型
		/// <summary>
		/// Creates an empty tree through the registered rowset tree definition "ICSYSTSYST", so the
		/// returned object is whatever type the factory has mapped to that definition; if that type
		/// is not RepICSYSTSYST, the "as" cast yields null.
		/// </summary>
		public static new RepICSYSTSYST Create(DalteRia.Application app)
		{
			return app.RowsetTreeDefs["ICSYSTSYST"].RowsetTrees.Add() as RepICSYSTSYST;
		}
		
		/// <summary>
		/// Creates the tree as the given type instead of the registered one by temporarily
		/// remapping the definition in the typed instance factory.
		/// </summary>
		protected static new RepICSYSTSYST Create(DalteRia.Application app, Type type)
		{
			DalteRia.RowsetTreeDef rtd = app.RowsetTreeDefs["ICSYSTSYST"];
			
			// The current mapping is saved first so it can be put back; later trees built from
			// this definition must not keep the caller's type.
			Type oType = ((DalteRia.TypedInstanceFactory)app.GetObjFactory(typeof(DalteRia.RowsetTree))).GetTypeAssociateWithRowsetTreeDef(rtd);

			((DalteRia.TypedInstanceFactory)app.GetObjFactory(typeof(DalteRia.RowsetTree))).AddRowsetTreeDef(rtd, type);   
			DalteRia.RowsetTree obj;
			// The restore sits in finally so that a failing Add still leaves the factory mapped to
			// the saved type.
			try
			{ 
				obj = rtd.RowsetTrees.Add();
			}
			finally
			{ 
				((DalteRia.TypedInstanceFactory)app.GetObjFactory(typeof(DalteRia.RowsetTree))).AddRowsetTreeDef(rtd, oType); 
			}
			// Returns null if the given type does not derive from RepICSYSTSYST.
			return obj as RepICSYSTSYST;
		}
		#endregion
		#region 類別 實作 - 屬性
		/// <summary>
		/// 以唯讀模式取得主檔 Rowset (型態 RCICSYSTSYST)
		/// </summary>
		/// <value>The rs ICSYSTSYST.</value>
		/// <returns>ICSYSTSYST Rowset</returns>
		public RCICSYSTSYST rsICSYSTSYST
		{
			get
			{
				// The root rowset holds the master rows; null if it is not RCICSYSTSYST.
				return this.RootRowset as RCICSYSTSYST;
			}
		}

		/// <summary>
		/// 以唯讀模式取得明細 Rowset (型態 RCICSYSTSECTION2)
		/// </summary>
		/// <value>The rs ICSYSTSECTION2.</value>
		/// <returns>ICSYSTSECTION2 Rowset</returns>
		public RCICSYSTSECTION2 rsICSYSTSECTION2
		{
			get
			{
				// Each detail property looks up its node by name on every call and returns that
				// node's current rowset, so the result follows the current master row; null if the
				// node is missing or the rowset has another type.
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTSECTION2")) as RCICSYSTSECTION2;
			}
		}

		/// <summary>
		/// 以唯讀模式取得明細 Rowset (型態 RCICSYSTCOL2)
		/// </summary>
		/// <value>The rs ICSYSTCOL2.</value>
		/// <returns>ICSYSTCOL2 Rowset</returns>
		public RCICSYSTCOL2 rsICSYSTCOL2
		{
			get
			{
				// The node name must match the rowset tree definition exactly, or the lookup finds
				// nothing.
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTCOL2")) as RCICSYSTCOL2;
			}
		}

		/// <summary>
		/// 以唯讀模式取得明細 Rowset (型態 RCICSYSTQUEST2)
		/// </summary>
		/// <value>The rs ICSYSTQUEST2.</value>
		/// <returns>ICSYSTQUEST2 Rowset</returns>
		public RCICSYSTQUEST2 rsICSYSTQUEST2
		{
			get
			{
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTQUEST2")) as RCICSYSTQUEST2;
			}
		}

		/// <summary>
		/// 以唯讀模式取得明細 Rowset (型態 RCICSYSTAPP2)
		/// </summary>
		/// <value>The rs ICSYSTAPP2.</value>
		/// <returns>ICSYSTAPP2 Rowset</returns>
		public RCICSYSTAPP2 rsICSYSTAPP2
		{
			get
			{
				// ICSYSTAPP2 and ICSYSTAPPTXT are separate nodes; each property returns only its
				// own.
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTAPP2")) as RCICSYSTAPP2;
			}
		}

		/// <summary>
		/// 以唯讀模式取得明細 Rowset (型態 RCICSYSTAPPTXT)
		/// </summary>
		/// <value>The rs ICSYSTAPPTXT.</value>
		/// <returns>ICSYSTAPPTXT Rowset</returns>
		public RCICSYSTAPPTXT rsICSYSTAPPTXT
		{
			get
			{
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTAPPTXT")) as RCICSYSTAPPTXT;
			}
		}

		/// <summary>
		/// 以唯讀模式取得明細 Rowset (型態 RCICSYSTMODULE2)
		/// </summary>
		/// <value>The rs ICSYSTMODULE2.</value>
		/// <returns>ICSYSTMODULE2 Rowset</returns>
		public RCICSYSTMODULE2 rsICSYSTMODULE2
		{
			get
			{
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTMODULE2")) as RCICSYSTMODULE2;
			}
		}

		/// <summary>
		/// 以唯讀模式取得明細 Rowset (型態 RCICSYSTTABLE2)
		/// </summary>
		/// <value>The rs ICSYSTTABLE2.</value>
		/// <returns>ICSYSTTABLE2 Rowset</returns>
		public RCICSYSTTABLE2 rsICSYSTTABLE2
		{
			get
			{
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTTABLE2")) as RCICSYSTTABLE2;
			}
		}

		/// <summary>
		/// 以唯讀模式取得明細 Rowset (型態 RCICSYSTTABLECOL)
		/// </summary>
		/// <value>The rs ICSYSTTABLECOL.</value>
		/// <returns>ICSYSTTABLECOL Rowset</returns>
		public RCICSYSTTABLECOL rsICSYSTTABLECOL
		{
			get
			{
				// Same lookup pattern as above, for node ICSYSTTABLECOL.
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTTABLECOL")) as RCICSYSTTABLECOL;
			}
		}

		/// <summary>
		/// 以唯讀模式取得明細 Rowset (型態 RCICSYSTTABLEIND)
		/// </summary>
		/// <value>The rs ICSYSTTABLEIND.</value>
		/// <returns>ICSYSTTABLEIND Rowset</returns>
		public RCICSYSTTABLEIND rsICSYSTTABLEIND
		{
			get
			{
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTTABLEIND")) as RCICSYSTTABLEIND;
			}
		}

		/// <summary>
		/// 以唯讀模式取得明細 Rowset (型態 RCICSYSTTABLEINDCO)
		/// </summary>
		/// <value>The rs ICSYSTTABLEINDCO.</value>
		/// <returns>ICSYSTTABLEINDCO Rowset</returns>
		public RCICSYSTTABLEINDCO rsICSYSTTABLEINDCO
		{
			get
			{
				// Same lookup pattern as above, for node ICSYSTTABLEINDCO.
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("ICSYSTTABLEINDCO")) as RCICSYSTTABLEINDCO;
			}
		}

		/// <summary>
		/// 以唯讀模式取得明細 Rowset (型態 RCICMODCARD2)
		/// </summary>
		/// <value>The rs ICMODCARD2.</value>
		/// <returns>ICMODCARD2 Rowset</returns>
		public RCICMODCARD2 rsICMODCARD2
		{
			get
			{
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("ICMODCARD2")) as RCICMODCARD2;
			}
		}

		/// <summary>
		/// 以唯讀模式取得明細 Rowset (型態 RCICMODCARDGRP)
		/// </summary>
		/// <value>The rs ICMODCARDGRP.</value>
		/// <returns>ICMODCARDGRP Rowset</returns>
		public RCICMODCARDGRP rsICMODCARDGRP
		{
			get
			{
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("ICMODCARDGRP")) as RCICMODCARDGRP;
			}
		}

		/// <summary>
		/// 以唯讀模式取得明細 Rowset (型態 RCICAPPGROUP)
		/// </summary>
		/// <value>The rs ICAPPGROUP.</value>
		/// <returns>ICAPPGROUP Rowset</returns>
		public RCICAPPGROUP rsICAPPGROUP
		{
			get
			{
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("ICAPPGROUP")) as RCICAPPGROUP;
			}
		}

		/// <summary>
		/// 以唯讀模式取得明細 Rowset (型態 RCICAPPQUEST)
		/// </summary>
		/// <value>The rs ICAPPQUEST.</value>
		/// <returns>ICAPPQUEST Rowset</returns>
		public RCICAPPQUEST rsICAPPQUEST
		{
			get
			{
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("ICAPPQUEST")) as RCICAPPQUEST;
			}
		}
		#endregion

	}
}
