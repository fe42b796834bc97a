/*
 * Typed view of AppBlobDesc rows with four fields: LANGUE, BLOBDESC, BLOBSDESC and BLOBTYPE. Both
 * Create methods build an instance rowset; the protected one swaps the factory's type for this
 * definition only while the rowset is made.
 */
using System;
using DalteRia;

namespace misavia.Internal
{
	[TypedInstanceClass("AppBlobDesc", 100)]
	public abstract class BaseRCAppBlobDesc : TypedRowsetBase
	{
		public BaseRCAppBlobDesc (IntPtr pobj) : base (pobj, new string[] {"LANGUE", "BLOBDESC", "BLOBSDESC", "BLOBTYPE"})
		{
		}

		public static RCAppBlobDesc Create (DalteRia.Application app)
		{
			// Returns null when the factory's type for AppBlobDesc is not RCAppBlobDesc.
			return app.RowsetDefs["AppBlobDesc"].Rowsets.Create(RowsetType.Instance) as RCAppBlobDesc;
		}
		protected static RCAppBlobDesc Create(DalteRia.Application app, Type type)
		{
            RowsetDef rsDef = app.RowsetDefs["AppBlobDesc"];
            Type saveType = (app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory).
                GetTypeAssociateWithRowsetDef(rsDef);

            (app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory).AddRowsetDef(rsDef, type);
            DalteRia.Rowset newRowset;
            try
            {
                newRowset = rsDef.Rowsets.Create(DalteRia.RowsetType.Instance);
            }
            finally
            {
                (app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory).AddRowsetDef(rsDef, saveType);
            }

			return newRowset as RCAppBlobDesc;
		}

		public DalteRia.FieldInt fldLANGUE { get {return Fields["LANGUE"] as DalteRia.FieldInt; } }
		public DalteRia.FieldString fldBLOBDESC { get {return Fields["BLOBDESC"] as DalteRia.FieldString; } }
		public DalteRia.FieldString fldBLOBSDESC { get {return Fields["BLOBSDESC"] as DalteRia.FieldString; } }
		/// <summary>
		/// Each time the current blob changes, RCAppBlobDesc writes into this field the trimmed
		/// choice-list code for the current blob's type, or an empty string when none matches.
		/// </summary>
		public DalteRia.FieldInt fldBLOBTYPE { get {return Fields["BLOBTYPE"] as DalteRia.FieldInt; } }
	}
}
