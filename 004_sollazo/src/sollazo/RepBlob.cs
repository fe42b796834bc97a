/*
 * Edits and saves the blobs held on the lines of the rsAppBlobDesc rowset of a BLOB rowset tree.
 * CurrentBlob and GetBlobAt read or set the blob data of a line. The file, clipboard and
 * repository read helpers move blob content in and out of memory. UpdateBlobToDB writes each
 * line's blob to the database according to the line states. The UpdateLineToDb and UpdateToDb
 * overrides run that blob write first and call the base save only when it returned zero.
 * ValidateBeforeSave combines the base's language check with a check that no live line lacks a
 * blob.
 */
using System;
using System.Windows.Forms;

using DalteRia;
using sollazo.Internal;

namespace sollazo
{
    /// <summary>
    /// repository blob class
    /// </summary>
    [TypedInstanceClass("BLOB", 200)]
    public class RepBlob : BaseRepBlob
    {
        public delegate void CurrentBlobChangedHandler(object sender, EventArgs e);

        public event CurrentBlobChangedHandler CurrentBlobChanged;
        // -------------------------------------------------------------------------
        public Blob CurrentBlob
        // -------------------------------------------------------------------------
        {
            get
            {
                // Stays null when there is no RCAppBlobDesc rowset or no current line, which
                // CurrentLine reports as -1.
                DalteRia.Blob blob = null;

                RCAppBlobDesc appBlobDesc = rsAppBlobDesc as RCAppBlobDesc;

                if (appBlobDesc != null)
                {
                    int currentLinePos = appBlobDesc.CurrentLine;
                    if (currentLinePos != -1)
                        blob = appBlobDesc.GetLineData(currentLinePos) as DalteRia.Blob;
                }

                return blob;
            }
            set
            {
                // If the rowset is not an RCAppBlobDesc the assignment is silently ignored; with
                // no current line it throws instead.
                RCAppBlobDesc appBlobDesc = rsAppBlobDesc as RCAppBlobDesc;
                if (appBlobDesc != null)
                {
                    int currentLinePos = appBlobDesc.CurrentLine;
                    if (currentLinePos == -1)
                        throw new ArgumentException("We can't set a blob to an empty rowset !");
                    appBlobDesc.SetLineData(currentLinePos, value);
                }
            }
        }
        // -------------------------------------------------------------------------
        public RepBlob(System.IntPtr pobj) : base(pobj)
        // -------------------------------------------------------------------------
        {

        }
        // -------------------------------------------------------------------------
        public RCBlob rsBlob
        // -------------------------------------------------------------------------
        {
            get
            {
                return this.RootRowset as RCBlob;
            }
        }

        /// <summary>
        /// Raises CurrentBlobChanged with this tree as sender; callers invoke it after changing the
        /// current blob, and nothing happens when no handler is attached.
        /// </summary>
        public void OnCurrentBlobChanged(EventArgs e)
        {
            if (CurrentBlobChanged != null)
                CurrentBlobChanged(this, e);
        }

        public DalteRia.Blob GetBlobAt(int iLinePos)
        {
            DalteRia.Blob blob = null;

            // Returns null when the rowset is not an RCAppBlobDesc, and also when the line holds
            // no Blob object.
            RCAppBlobDesc appBlobDesc = rsAppBlobDesc as RCAppBlobDesc;

            if (appBlobDesc != null)
            {
                if (iLinePos < 0 && iLinePos >= appBlobDesc.LineCount)
                    throw new ArgumentException("Invalid line position to get the blob data");

                blob = appBlobDesc.GetLineData(iLinePos) as DalteRia.Blob;
            }

            return blob;
        }

        /// <summary>
        /// Read blob in database and return it in memory (without setting it to actually edited blob).
        /// </summary>
        public DalteRia.Blob ReadBlobFromRep()
        {
            // The SQL text comes from the READ_BLOB_DATA SQL command atom, and the command is
            // opened as a prepared statement.
            string sql = this.Application.GetAtomText("READ_BLOB_DATA", AtomType.SQLCOMMAND);
            DalteRia.Blob blob;
            using (DalteRia.SqlCommand cmd = this.Application.DataConnection.SqlCommands.Open(sql, SqlOptimization.PreparedStatement))
            {
                int blobSize;
                // The size reported by CreateFromDb is not used; the using block disposes the
                // command once the blob is built, and the blob is not stored on any line.
                blob = this.Application.Blobs.CreateFromDb(cmd, out blobSize);
            }

            return blob;
        }

        public bool LoadCurrentBlobFromFile(string strFilename, DalteRia.BlobType eBlobType)
        {
            bool bOK = false;
            // Each file and clipboard helper returns false without acting when there is no rowset
            // or it has no lines; otherwise it returns the rowset's own result.
            if (rsAppBlobDesc != null && rsAppBlobDesc.LineCount != 0)
                bOK = rsAppBlobDesc.LoadBlobFromFile(strFilename, eBlobType);
            return bOK;
        }

        public bool SaveCurrentBlobToFile(string strFilename)
        {
            bool bOK = false;
            if (rsAppBlobDesc != null && rsAppBlobDesc.LineCount != 0)
                bOK = rsAppBlobDesc.SaveBlobToFile(strFilename);
            return bOK;
        }


        public bool PasteClipboardToCurrentBlob()
        {
            bool bOK = false;
            if (rsAppBlobDesc != null && rsAppBlobDesc.LineCount != 0)
                bOK = rsAppBlobDesc.PasteClipboardToBlob();
            return bOK;
        }


        public bool CopyCurrentBlobToClipboard()
        {
            bool bOK = false;
            if (rsAppBlobDesc != null && rsAppBlobDesc.LineCount != 0)
                bOK = rsAppBlobDesc.CopyBlobToClipboard();
            return bOK;
        }


        public int UpdateBlobToDB()
        {
            DalteRia.LineState lineState;
            int iCount = 0;
            int iError = 0;
            if (rsAppBlobDesc != null && rsAppBlobDesc.LineCount != 0)
            {
                int rowCount = rsAppBlobDesc.LineCount;

                // The parent blob row's state overrides every line: a new parent inserts all
                // lines, and a deleted parent deletes them all.
                bool isCreation = (this.rsBlob.LineState == DalteRia.LineState.LineState_Insert);
                bool isDeletion = (this.rsBlob.LineState == DalteRia.LineState.LineStateDeleted);

                try
                {
                    // The loop moves the current line with SelectLine, so the position is saved
                    // here and restored in finally even if a write throws.
                    rsAppBlobDesc.SaveLinePos();
                    do
                    {
                        rsAppBlobDesc.SelectLine(iCount, false, false);

                        if (isCreation)
                            lineState = DalteRia.LineState.LineState_Insert;
                        else if (isDeletion)
                            lineState = DalteRia.LineState.LineStateDeleted;
                        else
                            lineState = rsAppBlobDesc.LineState;

                        switch (lineState)
                        {
                            case DalteRia.LineState.LineState_Insert:
                                iError = rsAppBlobDesc.InsertBlobToDB();
                                break;
                            case DalteRia.LineState.LS_Modified:
                                iError = rsAppBlobDesc.UpdateBlobToDB();
                                break;
                            case DalteRia.LineState.LineStateDeleted:
                                iError = rsAppBlobDesc.DeleteBlobFromDB();
                                break;
                        }

                        iCount++;  // next rowset line
                    }
                    while (iCount < rowCount && iError == 0);
                }
                finally
                {
                    rsAppBlobDesc.RestoreLinePos(false);
                }

                // A nonzero result from the first failing line stops the loop, and a fatal error
                // is recorded against the tree definition; with no lines the method returns 0
                // without writing.
                if (iError != 0)
                {
                    string strMsg = this.Application.GetAtomText("ErrorInUpdateBlobToDB", AtomType.ErrorMessage);
                    Application.Errors.Add(0, DalteRia.ErrorLevel.FATAL_ERROR, strMsg, RowsetTreeDef.Name, DalteRia.ObjType.objRowsetTree, RowsetTreeDef);
                }
            }
            return iError;
        }

        private bool ValidateBlobIsNotEmpty()
        {
            int blobRow = 0;
            bool bOK = true;

            // Clears the previous validation infos before new checks add errors.
            ErrValidationInfos.Clear();

            RCAppBlobDesc appBlobDesc = rsAppBlobDesc as RCAppBlobDesc;

            do
            {
                // Deleted lines may lack a blob; any other line without one is selected so the
                // user sees it, and a validation error is added.
                if (appBlobDesc.ThisLineState(blobRow) != LineState.LineStateDeleted && GetBlobAt(blobRow) == null)
                {
                    appBlobDesc.SelectLine(blobRow);
                    string strMsg = Application.GetAtomText("errNullBlob", AtomType.ErrorMessage);
                    Application.Errors.Add(0, ErrorLevel.EL_VALIDATION_ERROR, strMsg, appBlobDesc.RowsetDef.Name, DalteRia.ObjType.otyRowsetDef, appBlobDesc.RowsetDef);
                    bOK = false;
                }

                blobRow++;

            } while (blobRow < appBlobDesc.LineCount && bOK != false);

            return bOK;
        }

        /// <summary>
        /// RepBlob implementation of UpdateLineToDb
        /// </summary>
        public override int UpdateLineToDb()
        {
            // Blobs are written before the base save, and a blob error skips the base save and is
            // returned as is.
            int error = UpdateBlobToDB();
            if (error == 0)
                error = base.UpdateLineToDb();
            return error;
        }

        /// <summary>
        /// RepBlob implementation of UpdateLineToDb
        /// </summary>
        public override int UpdateLineToDb(bool DispErr)
        {
            int error = UpdateBlobToDB();
            if (error == 0)
                error = base.UpdateLineToDb(DispErr);
            return error;
        }

        /// <summary>
        /// RepBlob implementation of UpdateToDb
        /// </summary>
        public override int UpdateToDb()
        {
            int error = UpdateBlobToDB();
            if (error == 0)
                error = base.UpdateToDb();
            return error;
        }

        /// <summary>
        /// RepBlob implementation of UpdateToDb
        /// </summary>
        public override int UpdateToDb(bool DispErr)
        {
            int error = UpdateBlobToDB();
            if (error == 0)
                error = base.UpdateToDb(DispErr);
            return error;
        }

        /// <summary>
        /// RepBlob implementation of this function. The rowset is not empty, etc ...
        /// </summary>
        public override bool ValidateBeforeSave()
        {
            // The && stops early, so the blob check runs only when ValidateLangInfo succeeds.
            bool bOk = ValidateLangInfo() && ValidateBlobIsNotEmpty();
            return bOk;
        }
    }
}
