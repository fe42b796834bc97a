/*
 * Adds blob handling to AppBlobDesc rows. Each line can carry a Blob as line data, loaded from the
 * repository after a database read, from a file or from the clipboard, and that Blob is disposed
 * before the line is deleted. The constructor subscribes to the application's read and delete
 * events, and Dispose(true) removes both handlers. After each successful move of the current line,
 * BLOBTYPE is refreshed from the RepBlob tree's current blob and the tree is notified. Save, copy,
 * update and insert act on that current blob, using SQL texts from application atoms.
 */
using System;
using DalteRia;

namespace misavia
{
	[TypedInstanceClass("AppBlobDesc", 200)]
	public class RCAppBlobDesc : Internal.BaseRCAppBlobDesc
	{
		/// <summary>
		/// Kept so Dispose removes the handlers from the same application object they were added
		/// to; until then the application's events keep this rowset reachable.
		/// </summary>
		private DalteRia.Application m_app;
		public RCAppBlobDesc (IntPtr pobj) : base(pobj)
 		{
            m_app = Application;
            m_app.DbAfterReadLine += new DbAfterReadLineEventHandler(OnDbAfterReadLine);
            m_app.DbBeforeDelLine += new DbBeforeDelLineEventHandler(OnDbBeforeDelLine);
		}

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                m_app.DbAfterReadLine -= new DbAfterReadLineEventHandler(OnDbAfterReadLine);
                m_app.DbBeforeDelLine -= new DbBeforeDelLineEventHandler(OnDbBeforeDelLine);
            }

            base.Dispose(bDisposing);
        }
        /// <summary>
        /// Runs for any RCAppBlobDesc rowset, not only this one, so with two instances both
        /// handlers fire; the first disposes the blob and clears the slot, and the second then
        /// finds null and does nothing.
        /// </summary>
        private void OnDbBeforeDelLine(object sender, DalteRia.RowsetEventArgs e)
        {
            if ((e.Rowset as RCAppBlobDesc) != null)
            {
                RCAppBlobDesc rows = e.Rowset as RCAppBlobDesc;
                int iLinePos = e.LineNb;
                // The direct cast throws if a line's data holds anything other than a Blob or
                // null.
                DalteRia.Blob blob = (DalteRia.Blob)rows.GetLineData(iLinePos);
                if (blob != null)
                {
                    blob.Dispose();
                    rows.SetLineData(iLinePos, null);
                }
            }
        }

        // 根据读入的刷新设置对应的 blob
        private void OnDbAfterReadLine(object sender, DalteRia.RowsetEventArgs e)
        {
            // Unlike the delete handler, this handles only this rowset's own reads, running one
            // READ_BLOB_DATA query per line read; a null result leaves the line data unchanged.
            if (e.Rowset.Equals(this))
            {
                DalteRia.Blob blob = ReadBlobFromRep();
                if (blob != null)
                {
                    SetLineData(e.LineNb, blob);
                }
            }
            return;
        }

        #region 事件

        private void SetBlobType()
        {
            // -1 means there is no current line, and then BLOBTYPE is left alone.
            if (CurrentLine != -1)
            {
                string strBlobType = string.Empty;
                if (RowsetTree != null)
                {
                    RepBlob rows = (RepBlob)RowsetTree;
                    DalteRia.Blob currentBlob = rows.CurrentBlob;
                    if (currentBlob != null)
                    {
                        DalteRia.ChoiceList cl = this.fldBLOBTYPE.FieldDef.ChoiceList;
                        // The blob type's numeric value is looked up as text: a type whose value
                        // is 2 searches the choice list for "2" and, if found, writes its trimmed
                        // code; otherwise an empty string is written.
                        int index = cl.FindValue(((int)currentBlob.Type).ToString());
                        if (index >= 0)
                            strBlobType = cl.GetCode(index).Trim();
                    }
                }
                fldBLOBTYPE.SetValue(CurrentLine, true, DalteRia.SetFieldOpt.Both, strBlobType);
            }
        }

        /// <summary>
        /// BLOBTYPE is updated first, so the field already holds the new type when
        /// RepBlob.OnCurrentBlobChanged runs.
        /// </summary>
        private void OnCurrentBlobChanged(EventArgs e)
        {
            if (RowsetTree != null)
            {
                SetBlobType();
                RepBlob rblob = (RepBlob)RowsetTree;
                rblob.OnCurrentBlobChanged(e);
            }


        }
        /// <summary>
        /// This override and the three below raise the blob change only when the base call returns
        /// 0, so a failed move leaves BLOBTYPE untouched.
        /// </summary>
        public override int SelectLine(int iLinePos)
        {
            int ret = base.SelectLine(iLinePos);
            if (ret == 0)
                OnCurrentBlobChanged(EventArgs.Empty);
            return ret;
        }
        public override int SelectLine(int iLinePos, bool bSelectChild, bool bDisplayLine)
        {
            int ret = base.SelectLine(iLinePos, bSelectChild, bDisplayLine);
            if (ret == 0)
                OnCurrentBlobChanged(EventArgs.Empty);
            return ret;
        }
        public override int FindValue(bool ExtValue, object[] Array)
        {
            int ret = base.FindValue(ExtValue, Array);
            if (ret == 0)
                OnCurrentBlobChanged(EventArgs.Empty);
            return ret;
        }
        public override int RestoreLinePos(bool SelectChild)
        {
            int ret = base.RestoreLinePos(SelectChild);
            if (ret == 0)
                OnCurrentBlobChanged(EventArgs.Empty);
            return ret;
        }
        #endregion

        /// <summary>
        /// 从代表中将blob读出
        /// </summary>
        public DalteRia.Blob ReadBlobFromRep()
        {
            // The query text comes from an application atom; the command is opened deferred and
            // disposed after CreateFromDb returns, and the byte count it reports is discarded.
            string sqlQuery = Application.GetAtomText("READ_BLOB_DATA", DalteRia.AtomType.CString);

            DalteRia.SqlCommand cmd = Application.DataConnection.SqlCommands.Open(sqlQuery, SqlOptimization.Deferred);
            using (cmd)
            {
                int cbData;
                return Application.Blobs.CreateFromDb(cmd, out cbData);
            }
        }

        /// <summary>
        /// 从文件载入，并保存在当前blob里
        /// </summary>
        public bool LoadBlobFromFile(string strFilename, DalteRia.BlobType eBlobType)
        {
            bool bRet = false;
            // With no lines there is nowhere to store the blob, so false is returned without
            // reading the file.
            if (LineCount != 0)
            {
                int actualSizeofLoadedFile = 0;
                DalteRia.Blob blob = Application.Blobs.CreateFromNativeFile(strFilename, eBlobType, out actualSizeofLoadedFile);
                if (blob != null)
                {
                    SetLineData(CurrentLine, blob);
                    OnCurrentBlobChanged(EventArgs.Empty);
                    // Only an unchanged line is marked Modified; any other state is kept.
                    if (LineState == DalteRia.LineState.None)
                        LineState = DalteRia.LineState.Modified;
                    bRet = true;
                }
            }
            return bRet;
        }
        /// <summary>
        /// 将当前blob保存到文件
        /// </summary>
         public bool SaveBlobToFile(string strFilename)
         {
             bool bRet = false;
             if (LineCount != 0)
             {
                 // Saves the RepBlob tree's current blob rather than this rowset's line data; true
                 // only when SaveToNativeFile returns 0.
                 RepBlob  rows = (RepBlob)RowsetTree ;
               DalteRia.Blob blob = rows.CurrentBlob;

               if (blob != null)
               {
                   bRet = blob.SaveToNativeFile(strFilename) == 0;
               }
             }
             return bRet;
         }

        /// <summary>
        /// True once the blob is copied to the clipboard.
        /// </summary>
        public bool CopyBlobToClipboard()
        {
            bool bRet = false;
            if (LineCount != 0)
            {
                RepBlob rows = (RepBlob)RowsetTree;
                DalteRia.Blob blob = rows.CurrentBlob;

                if (blob != null)
                {
                    // True here only means a current blob existed; the int result of SaveToClip is
                    // not checked.
                    blob.SaveToClip();// return int
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Tries bitmap, then metafile, then PICT, and returns the first non-null blob, or null
        /// when none of the three is available; the reported size is not used.
        /// </summary>
        private DalteRia.Blob GetBlobFromClip()
        {
            DalteRia.Blob blob;
            int lClipboardSize;
            blob = Application.Blobs.CreateFromClip(BlobType.AV_CLIP_BLOB_TYPE_BITMAP, out lClipboardSize);
            if (blob == null)
                blob = Application.Blobs.CreateFromClip(BlobType.AV_CLIP_BLOB_TYPE_METAFILE, out lClipboardSize);
            if (blob == null)
                blob = Application.Blobs.CreateFromClip(BlobType.AV_CLIP_BLOB_TYPE_PICT, out lClipboardSize);
            return blob;
        }

        public bool PasteClipboardToBlob()
        {
            bool bRet = false;
            if (LineCount != 0)
            {
                DalteRia.Blob blob = GetBlobFromClip();
                if (blob != null)
                {
                    SetLineData(CurrentLine, blob);
                    OnCurrentBlobChanged(EventArgs.Empty);
                    if (LineState == DalteRia.LineState.None)
                        LineState = DalteRia.LineState.Modified;
                    bRet = true;
                }
            }
            return bRet;
        }

        private int CreateBlobInRep(DalteRia.Blob blob)
        {
            string strQuery = Application.GetAtomText("SAVE_BLOB_IN_REP", DalteRia.AtomType.CString);
            DalteRia.SqlCommand cmd = Application.DataConnection.SqlCommands.Open(strQuery, SqlOptimization.Deferred);
            using (cmd)
            {
                // 4096 the requested block size for sending Blob data to the database
                return blob.SaveToDb(cmd, "sBlobData", "lBlobSeq", 4096);
            }
        }

        /// <summary>
        /// Walks every line, selecting each without children or display, and each select runs the
        /// blob-change override. The loop stops at the first delete that returns nonzero. With no
        /// lines it returns true.
        /// </summary>
        private bool DeleteBlobsFromRep()
        {
            bool bRet = true;
            for (int i = 0; i < LineCount && bRet; ++i)
            {
                SelectLine(i, false, false);
                bRet = DeleteBlobFromDB() == 0;
            }
            return bRet;
        }
        
        /// <summary>
        /// Returns the Execute result of the DEL_BLOB_FROM_REP command; no value is passed to the
        /// command here.
        /// </summary>
        private int DeleteCurrentBlobFromRep()
        {
            string strQuery = Application.GetAtomText("DEL_BLOB_FROM_REP", DalteRia.AtomType.CString);
            DalteRia.SqlCommand cmd = Application.DataConnection.SqlCommands.Open(strQuery, SqlOptimization.Deferred);
            using (cmd)
            {
                return cmd.Execute();
            }
        }

        /// <summary>
        /// 更新Blob输出到数据库
        /// </summary>
        public int UpdateBlobToDB()
        {
            // -1 means there were no lines or no blob is loaded; otherwise the delete result, or
            // after a successful delete the insert result.
            int ret = -1;
            if (LineCount != 0 && ((RepBlob)RowsetTree).CurrentBlob != null)
            {
                // Insert runs only after a delete that returns 0; a delete returning 1, for
                // example, is returned as is with nothing inserted.
                ret = DeleteCurrentBlobFromRep();
                if (ret == 0)
                {
                    ret = InsertBlobToDB();
                }
            }
            return ret;
        }
        /// <summary>
        /// 删除当前blob从数据库
        /// </summary>
        /// <seealso cref="CreateBlobInRep"/>
        /// <seealso cref="UpdateBlobToDB"/>
        public int DeleteBlobFromDB()
        {
            // Unlike UpdateBlobToDB and InsertBlobToDB, this does not require a current blob; only
            // an empty rowset gives -1.
            int ret = -1;
            if (LineCount != 0)
            {
                ret = DeleteCurrentBlobFromRep();
            }
            return ret;
        }
        /// <summary>
        /// 插入Blob到数据库
        /// </summary>
        public int InsertBlobToDB()
        {
            int ret = -1;
            if (LineCount != 0)
            {
                RepBlob blobs = (RepBlob)this.RowsetTree;
                if (blobs.CurrentBlob != null)
                    ret = CreateBlobInRep(blobs.CurrentBlob);
            }
            return ret;
        }
	}
}
