/*
 * Typed view of AppBlobData rows with the same four fields as AppBlobDesc: int LANGUE and
 * BLOBTYPE, string BLOBDESC and BLOBSDESC. Unlike the other base rowsets, both Create methods ask
 * for RowsetType.Default rather than RowsetType.Instance. The protected one swaps the factory's
 * type only for that one creation.
 */
using System;
using DalteRia;

namespace sollazo.Internal
{
	[TypedInstanceClass("AppBlobData", 100)]
	public abstract class BaseRCAppBlobData : TypedRowsetBase
	{
		public BaseRCAppBlobData (IntPtr pobj) : base (pobj, new string[] {"LANGUE", "BLOBDESC", "BLOBSDESC", "BLOBTYPE"})
		{
		}

		public static RCAppBlobData Create (DalteRia.Application app)
		{
			return app.RowsetDefs["AppBlobData"].Rowsets.Create(RowsetType.Default) as RCAppBlobData;
		}
		protected static RCAppBlobData Create(DalteRia.Application app, Type type)
		{
            RowsetDef rsDef = app.RowsetDefs["AppBlobData"];
            // Saved so the finally block restores the prior type even if creation throws.
            Type saveType = (app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory).
                GetTypeAssociateWithRowsetDef(rsDef);

            (app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory).AddRowsetDef(rsDef, type);
            DalteRia.Rowset newRowset;
            try
            {
                newRowset = rsDef.Rowsets.Create(DalteRia.RowsetType.Default);
            }
            finally
            {
                (app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory).AddRowsetDef(rsDef, saveType);
            }

			// Null when the given type does not derive from RCAppBlobData.
			return newRowset as RCAppBlobData;
		}

		public DalteRia.FieldInt fldLANGUE { get {return Fields["LANGUE"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldBLOBDESC { get {return Fields["BLOBDESC"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldBLOBSDESC { get {return Fields["BLOBSDESC"] as DalteRia.FieldString; } }
		public DalteRia.FieldInt fldBLOBTYPE { get {return Fields["BLOBTYPE"] as DalteRia.FieldInt; } }
	}
}
