/*
 * Binds a blob to each line of the AppBlobDesc rowset and moves it between the repository
 * database, native files and the clipboard. The constructor subscribes to application-wide read
 * and delete events. After a line of this rowset is read, its blob is fetched with the
 * READ_BLOB_DATA command and stored as line data; before any such line is deleted, its blob is
 * disposed. Successful navigation through the overridden methods refreshes BLOBTYPE and notifies
 * the owning RepBlob tree, whose CurrentBlob the save, copy and database-write methods read. Load,
 * save, copy, paste, insert, update and delete return false or -1 on an empty rowset.
 */
using System;
using System.Linq;

namespace sollazo
{
	namespace Internal
	{
		[DalteRia.TypedInstanceClass("AppBlobDesc", 100)]
		public abstract class BaseRCAppBlobDesc : DalteRia.TypedRowsetBase
		{
			public BaseRCAppBlobDesc(System.IntPtr pobj)
				: base(pobj,
													  new string[] { 
							"LANGUE", 
							"BLOBDESC", 
							"BLOBSDESC" ,
							"BLOBTYPE"
								}) 
			{
			}

			public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
			{
				return app.RowsetDefs["AppBlobDesc"];
			}

			public static RCAppBlobDesc Create(DalteRia.Application app)
			{
				return app.RowsetDefs["AppBlobDesc"].Rowsets.Create() as RCAppBlobDesc;
			}

			protected static RCAppBlobDesc Create(DalteRia.Application app, System.Type type)
			{
				DalteRia.RowsetDef objRowsetDef = app.RowsetDefs["AppBlobDesc"];

				DalteRia.TypedInstanceFactory objRowsetFactory = app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory;
				System.Type oldType = objRowsetFactory.GetTypeAssociateWithRowsetDef(objRowsetDef);
				objRowsetFactory.AddRowsetDef(objRowsetDef, type);

				DalteRia.Rowset objRowset;

				try
				{
					objRowset = objRowsetDef.Rowsets.Create();
				}
				finally
				{
					objRowsetFactory.AddRowsetDef(objRowsetDef, oldType);
				}

				return objRowset as RCAppBlobDesc;
			}


			public DalteRia.FieldInt fldLANGUE { get { return this.Fields["LANGUE"] as DalteRia.FieldInt; } }
			public DalteRia.FieldString fldBLOBDESC { get { return this.Fields["BLOBDESC"] as DalteRia.FieldString; } }
			public DalteRia.FieldString fldBLOBSDESC { get { return this.Fields["BLOBSDESC"] as DalteRia.FieldString; } }
			public DalteRia.FieldInt fldBLOBTYPE { get { return this.Fields["BLOBTYPE"] as DalteRia.FieldInt; } }
		}
	}

	[DalteRia.TypedInstanceClass("AppBlobDesc", 200)]
	public class RCAppBlobDesc : global::sollazo.Internal.BaseRCAppBlobDesc
	{
		/// <summary>
		/// Kept so that Dispose unsubscribes from the same application the constructor used; new
		/// delegates on the same method and instance compare equal, so the removal matches.
		/// </summary>
		private DalteRia.Application m_app;

		public RCAppBlobDesc(System.IntPtr pobj)
			: base(pobj)
		{
			m_app = Application;
			// These handlers fire for every rowset and stay attached until Dispose(true), keeping
			// this object referenced by the application meanwhile.
			m_app.DbAfterReadLine += new DalteRia.DbAfterReadLineEventHandler(OnDbAfterReadLine);
			m_app.DbBeforeDelLine += new DalteRia.DbBeforeDelLineEventHandler(OnDbBeforeDelLine);
		}

		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				m_app.DbAfterReadLine -= new DalteRia.DbAfterReadLineEventHandler(OnDbAfterReadLine);
				m_app.DbBeforeDelLine -= new DalteRia.DbBeforeDelLineEventHandler(OnDbBeforeDelLine);
			}
			base.Dispose(bDisposing);
		}

		private void OnDbBeforeDelLine(object sender, DalteRia.RowsetEventArgs e)
		{
			// This accepts any RCAppBlobDesc, not only this instance, so the blob on that rowset's
			// deleted line is released.
			if (e.Rowset is RCAppBlobDesc)
			{
				RCAppBlobDesc rowset =
					e.Rowset as RCAppBlobDesc;

				int line = e.LineNb;
				// The slot holds the blob read after the line was fetched or set by load or paste;
				// clearing it after disposal keeps a disposed blob off the line.
				DalteRia.Blob blob = (DalteRia.Blob)rowset.GetLineData(line);
				if (blob != null)
				{
					blob.Dispose();
					rowset.SetLineData(line, null);
				}
			}
		}

		private void OnDbAfterReadLine(object sender, DalteRia.RowsetEventArgs e)
		{
			// Equals(this) limits the read to this instance, unlike the delete handler.
			if (e.Rowset.Equals(this))
			{
				// the blob's query names the line read and its father's (a copy-from source's
				// tree is not the one shown)
				RowsetDef.SaveActiveRowset();
				FatherRowset.RowsetDef.SaveActiveRowset();
				// The active rowsets are switched only around ReadBlobFromRep, and the two
				// restores undo the saves in reverse order.
				RowsetDef.ActiveRowset = this;
				FatherRowset.RowsetDef.ActiveRowset = FatherRowset;
				DalteRia.Blob objBlob = ReadBlobFromRep();
				FatherRowset.RowsetDef.RestoreActiveRowset();
				RowsetDef.RestoreActiveRowset();
				if (objBlob != null)
				{
					SetLineData(e.LineNb, objBlob);
				}
			}
		}

		/// <summary>
		/// Writes BLOBTYPE for the current line from the tree's current blob. The blob type's
		/// number is turned into text, for example 3 becomes "3", and looked up among the field's
		/// choice values; the trimmed code of the match is written. With no tree, no blob or no
		/// match, an empty string is written; with no current line (-1), nothing is.
		/// </summary>
		private void SetBlobType()
		{
			string sCode = string.Empty;
			if (CurrentLine != -1)
			{
				if (RowsetTree != null)
				{
					// The tree is taken to be a RepBlob; a tree of any other type makes this cast
					// throw.
					RepBlob objRepBlob = (RepBlob)RowsetTree;
					DalteRia.Blob blob = objRepBlob.CurrentBlob;
					if (blob != null)
					{
						DalteRia.ChoiceList lchoices = ((DalteRia.Field)fldBLOBTYPE).FieldDef.ChoiceList;
						int iIndex = lchoices.FindValue(((int)blob.Type).ToString());
						if (iIndex >= 0)
						{
							sCode = lchoices.GetCode(iIndex).Trim();
						}
					}
				}
				((DalteRia.Field)fldBLOBTYPE).SetValue(CurrentLine, true, DalteRia.SetFieldOpt.NO_VALIDATECHANGE, sCode);
			}
		}

		/// <summary>
		/// BLOBTYPE is refreshed before the tree is told, so the tree's listeners see the new
		/// blob's type; without a tree nothing happens.
		/// </summary>
		private void OnCurrentBlobChanged(System.EventArgs e)
		{
			if (RowsetTree != null)
			{
				SetBlobType();

				RepBlob ro = (RepBlob)RowsetTree;
				ro.OnCurrentBlobChanged(e);
			}
		}

		/// <summary>
		/// Each navigation override refreshes the blob only when the base call returns 0; any
		/// status is passed back unchanged.
		/// </summary>
		public override int SelectLine(int iLinePos)
		{
			int sts = base.SelectLine(iLinePos);
			if (sts == 0)
			{
				OnCurrentBlobChanged(System.EventArgs.Empty);
			}
			return sts;
		}

		public override int SelectLine(int iLinePos, bool bSelectChild, bool bDisplayLine)
		{
			int sts = base.SelectLine(iLinePos, bSelectChild, bDisplayLine);
			if (sts == 0)
			{
				OnCurrentBlobChanged(System.EventArgs.Empty);
			}
			return sts;
		}

		public override int FindValue(bool ExtValue, object[] Array)
		{
			int sts = base.FindValue(ExtValue, Array);
			if (sts == 0)
			{
				OnCurrentBlobChanged(System.EventArgs.Empty);
			}
			return sts;
		}

		public override int RestoreLinePos(bool SelectChild)
		{
			int sts = base.RestoreLinePos(SelectChild);
			if (sts == 0)
			{
				OnCurrentBlobChanged(System.EventArgs.Empty);
			}
			return sts;
			
		}

		//
		//	FUNCTION: ReadBlobFromRep
		//
		//	DESCRIPTION:
		//	Read one blob from Rep
		//
		//  ARGUMENTS: 
		//	<none>
		//
		public DalteRia.Blob ReadBlobFromRep()
		{
			// The command is disposed by the using block even if CreateFromDb throws; the reported
			// sequence number is discarded.
			String sSqlCommand = Application.GetAtomText("READ_BLOB_DATA", DalteRia.AtomType.SQLCOMMAND);
			DalteRia.SqlCommand sqlcmd = Application.DataConnection.SqlCommands.Open(sSqlCommand, DalteRia.SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT);
			int param_lBlobSeq;
			using (sqlcmd)
			{
				DalteRia.Blob blob = Application.Blobs.CreateFromDb(sqlcmd, out param_lBlobSeq);
				return blob;
			}
		}

		/// <summary>
		/// False when the rowset is empty or no blob could be made from the file; the creation
		/// return code is not passed back.
		/// </summary>
		public bool LoadBlobFromFile(string strFilename, DalteRia.BlobType eBlobType)
		{
			int iReturnCode;
			DalteRia.Blob objBlob;
			bool bRes = false;

			if (LineCount != 0)
			{
				objBlob = Application.Blobs.CreateFromNativeFile(strFilename, eBlobType, out iReturnCode);
				if (objBlob != null)
				{
					SetLineData(CurrentLine, objBlob);
					OnCurrentBlobChanged(System.EventArgs.Empty);

					// Only a line in the normal state is flagged modified; a line in any other
					// state keeps it.
					if (LineState == DalteRia.LineState.LineStateNormal)
					{
						LineState = DalteRia.LineState.LS_Modified;
					}

					bRes = true;
				}
			}

			return bRes;
		}

		public bool SaveBlobToFile(string strFilename)
		{
			DalteRia.Blob objBlob;
			bool bRes = false;

			if (LineCount != 0)
			{
				RepBlob objRepBlob = (RepBlob)RowsetTree;
				objBlob = objRepBlob.CurrentBlob;

				// True only when SaveToNativeFile returns 0.
				if (objBlob != null)
					bRes = objBlob.SaveToNativeFile(strFilename) == 0;
			}

			return bRes;
		}

		public bool CopyBlobToClipboard()
		{
			DalteRia.Blob objBlob;
			bool bRes = false;

			if (LineCount != 0)
			{
				RepBlob objRepBlob = (RepBlob)RowsetTree;
				objBlob = objRepBlob.CurrentBlob;

				if (objBlob != null)
				{
					objBlob.SaveToClip();
					bRes = true;
				}
			}

			// This gives true once the blob is copied.
			return bRes;
		}

		/// <summary>
		/// Tries converted rich text, then OLE, then plain text, and returns the first blob
		/// created, or null if all three fail.
		/// </summary>
		private DalteRia.Blob GetBlobFromClip()
		{
			DalteRia.Blob objBlob;
			int iReturnValue;

			objBlob = Application.Blobs.CreateFromClip(DalteRia.BlobType.CONVERTED_RICHTEXT, out iReturnValue);

			if (objBlob == null)
			{
				objBlob = Application.Blobs.CreateFromClip(DalteRia.BlobType.OLE, out iReturnValue);
			}

			if (objBlob == null)
			{
				objBlob = Application.Blobs.CreateFromClip(DalteRia.BlobType.TEXT, out iReturnValue);
			}

			return objBlob;
		}

		public bool PasteClipboardToBlob()
		{
			DalteRia.Blob objBlob;
			bool bRes = false;

			if (LineCount != 0)
			{
				objBlob = GetBlobFromClip();
				if (objBlob != null)
				{
					SetLineData(CurrentLine, objBlob);
					OnCurrentBlobChanged(System.EventArgs.Empty);

					if (LineState == DalteRia.LineState.LineStateNormal)
					{
						LineState = DalteRia.LineState.LS_Modified;
					}

					bRes = true;
				}
			}

			return bRes;
		}

		private int CreateBlobInRep(DalteRia.Blob blob)
		{
			String sSqlCommand = Application.GetAtomText("SAVE_BLOB_IN_REP", DalteRia.AtomType.SQLCOMMAND);
			DalteRia.SqlCommand sqlcmd = Application.DataConnection.SqlCommands.Open(sSqlCommand, DalteRia.SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT);
			int iReturnValue;
			using (sqlcmd)
			{
				iReturnValue = blob.SaveToDb(sqlcmd, "sBlobData", "lBlobSeq", 4096);
			}
			return iReturnValue;
		}

		/// <summary>
		/// Selects each line through the override, so the current blob follows, and deletes its
		/// blob; stops at the first non-zero status. An empty rowset gives true.
		/// </summary>
		private bool DeleteBlobsFromRep()
		{
			bool bRes = true;

			for (int iLine = 0; iLine < LineCount && bRes != false; iLine++)
			{
				SelectLine(iLine, false, false);
				bRes = DeleteBlobFromDB() == 0;
			}

			return bRes;
		}

		private int DeleteCurrentBlobFromRep()
		{
			String sSqlCommand = Application.GetAtomText("DEL_BLOB_FROM_REP", DalteRia.AtomType.SQLCOMMAND);
			DalteRia.SqlCommand sqlcmd = Application.DataConnection.SqlCommands.Open(sSqlCommand, DalteRia.SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT);
			int iReturnValue;
			using (sqlcmd)
			{
				iReturnValue = sqlcmd.Execute();
			}
			return iReturnValue;
		}

		/// <summary>
		/// An update is a delete followed by an insert; the insert runs only if the delete gave 0,
		/// and -1 means the rowset is empty or no blob is loaded.
		/// </summary>
		public int UpdateBlobToDB()
		{
			int retCode = -1;

			if (LineCount != 0 && ((RepBlob)RowsetTree).CurrentBlob != null)
			{
				retCode = DeleteCurrentBlobFromRep();
				if (retCode == 0)
				{
					retCode = InsertBlobToDB();
				}
			}

			return retCode;
		}

		/// <summary>
		/// Unlike UpdateBlobToDB, this deletes even when no blob is loaded; only an empty rowset
		/// gives -1.
		/// </summary>
		public int DeleteBlobFromDB()
		{
			int retCode = -1;

			if (LineCount != 0)
			{
				retCode = DeleteCurrentBlobFromRep();
			}

			return retCode;
		}

		public int InsertBlobToDB()
		{
			int retCode = -1;
			if (LineCount != 0)
			{
				RepBlob objRepBlob = (RepBlob)RowsetTree;
				// -1 is kept when no blob is loaded.
				if (objRepBlob.CurrentBlob != null)
					retCode = CreateBlobInRep(objRepBlob.CurrentBlob);
			}
			return retCode;
		}
	}
}
