/*
 * Wraps the "BLOB" rowset tree and keeps blob payloads as line data of the rsAppBlobDesc rowset,
 * read and written at its current or a given line. The file, clipboard and database helpers act
 * only when that rowset exists and has lines. Every UpdateToDb and UpdateLineToDb override first
 * pushes the blob lines through UpdateBlobToDB, and runs the base save only if that returns 0.
 * ValidateBeforeSave adds a check that no live line lacks a blob.
 */
using System;

namespace misavia
{
	[DalteRia.TypedInstanceClassAttribute("BLOB", 200)]
	public class RepBlob : misavia.Internal.BaseRepBlob
	{
		public event CurrentBlobChangedHandler CurrentBlobChanged;

		public delegate void CurrentBlobChangedHandler(object sender, EventArgs e);

		/// <summary>
		/// Reading gives null when there is no rowset or no current line (-1). Setting with no
		/// current line throws, while setting with no rowset does nothing.
		/// </summary>
		public DalteRia.Blob CurrentBlob
		{
			get
			{
				DalteRia.Blob objBlob=null;
				if (rsAppBlobDesc!=null)
				{
					int ipos=rsAppBlobDesc.CurrentLine;
					if (ipos!=-1)
						objBlob=rsAppBlobDesc.GetLineData(ipos) as DalteRia.Blob;
				}
				return objBlob;
			}
			set
			{
				if (rsAppBlobDesc!=null)
				{
					int ipos=rsAppBlobDesc.CurrentLine;
					if (ipos==-1)
						throw new ArgumentException("We can't set a blob to an empty rowset !");
					else
						rsAppBlobDesc.SetLineData(ipos,value);
				}
			}
		}


		#region contructor
		public RepBlob(IntPtr pobj):base(pobj)
		{}
		#endregion contructor


		#region "Gestion de l'ensemble"

		public RCBlob rsBlob
		{
			get
			{
				return RootRowset as RCBlob;
			}
		}
		#endregion		Gestion de l'ensemble

		#region Event
		public void OnCurrentBlobChanged(EventArgs e)
		{
			if (CurrentBlobChanged!=null)
				CurrentBlobChanged(this,e);
		}

		#endregion


		#region "Methods"

		#region Fonctions Objets

		public DalteRia.Blob GetBlobAt(int iLinePos)
		{
			DalteRia.Blob objBlob=null;
			if (rsAppBlobDesc!=null)
			{
				if (iLinePos<0 && iLinePos>=rsAppBlobDesc.LineCount)
					throw new ArgumentException("Invalid line position to get the blob data");
				
				objBlob=rsAppBlobDesc.GetLineData(iLinePos) as DalteRia.Blob;
			}
			return objBlob;
		}

		/// <summary>
		/// Runs the SQL text held by the READ_BLOB_DATA atom as a read, hidden command and builds a
		/// blob from its result. The command is disposed in finally even if CreateFromDb throws,
		/// and the size it reports is discarded.
		/// </summary>
		public DalteRia.Blob ReadBlobFromRep()
		{
			int				blobsize;
			string			strSql;
			DalteRia.SqlCommand	pSql;

			strSql = Application.GetAtomText("READ_BLOB_DATA", DalteRia.AtomType.VALUE);
			// Open the cursor
			pSql = Application.DataConnection.SqlCommands.Open(strSql, DalteRia.SqlOptimization.READ | DalteRia.SqlOptimization.HIDDEN);
			try
			{
				return Application.Blobs.CreateFromDb(pSql, out blobsize);
			}
			finally
			{
				if (pSql != null)
				{
					((IDisposable)pSql).Dispose();
				}
			}
		}

		public bool LoadCurrentBlobFromFile(string strFilename, DalteRia.BlobType eBlobType)
		{
			bool bResult = false;
			if (rsAppBlobDesc!=null && rsAppBlobDesc.LineCount!=0)
			{
				bResult=rsAppBlobDesc.LoadBlobFromFile(strFilename,eBlobType);
			}
			return bResult;
		}

		public bool SaveCurrentBlobToFile(string strFilename)
		{
			bool bResult = false;
			if (rsAppBlobDesc!=null && rsAppBlobDesc.LineCount!=0)
			{
				bResult = rsAppBlobDesc.SaveBlobToFile(strFilename);
			}
			return bResult;
		}
		
		public bool PasteClipboardToCurrentBlob()
		{
			bool bResult=false;
			if (rsAppBlobDesc!=null && rsAppBlobDesc.LineCount!=0)
			{
				bResult = rsAppBlobDesc.PasteClipboardToBlob();
			}
			return bResult;
		}
		
		public bool CopyCurrentBlobToClipboard()
		{
			bool bResult=false;
			if (rsAppBlobDesc!=null && rsAppBlobDesc.LineCount!=0)
			{
				bResult = rsAppBlobDesc.CopyBlobToClipboard();
			}
			return bResult;
		}


		public int UpdateBlobToDB()
		{
			string strMessage;
			int	i;
			int ilinecount;
			int ierrcode=0;
			if (rsAppBlobDesc!=null && rsAppBlobDesc.LineCount!=0)
			{
				ilinecount= rsAppBlobDesc.LineCount;
				// If the root line is CREATED, every description line is inserted, whatever its
				// own state.
				bool bOldLineState = (rsBlob.LineState==DalteRia.LineState.CREATED);
				try
				{
				
					// SelectLine moves the position, so the position is saved here and restored in
					// finally, leaving the caller's current line unchanged even when a database
					// call throws.
					rsAppBlobDesc.SaveLinePos();
					i=0;
					do
					{
						rsAppBlobDesc.SelectLine(i, false, false);
						switch ((bOldLineState)?DalteRia.LineState.CREATED:rsAppBlobDesc.LineState)
						{
							case DalteRia.LineState.CREATED:
								ierrcode=rsAppBlobDesc.InsertBlobToDB();
								break;

							case DalteRia.LineState.MODIFIED:
								ierrcode=rsAppBlobDesc.UpdateBlobToDB();
								break;
								
							case DalteRia.LineState.DELETED:
								ierrcode=rsAppBlobDesc.DeleteBlobFromDB();
								break;

							default:
								break;

						}
						i++;
						 
					}while (i < ilinecount && ierrcode==0);
				}
				finally
				{
					rsAppBlobDesc.RestoreLinePos(false);
				}
				if (ierrcode != 0)
				{
					strMessage = Application.GetAtomText("ErrorInUpdateBlobToDB", DalteRia.AtomType.PROMPT);
					Application.Errors.Add(0, DalteRia.ErrorLevel.ERROR, strMessage, RowsetTreeDef.Name, DalteRia.ObjType.RSDEF, RowsetTreeDef);
				}
			}
			return ierrcode;
		}

		private bool ValidateBlobIsNotEmpty()
		{
			int	n;
			string strMessage;
			RCAppBlobDesc rsblob;
			bool bReturn=true;
		
			ErrValidationInfos.Clear();

			n = 0;
			rsblob = rsAppBlobDesc;
			do
			{
				if (rsblob.ThisLineState(n) != DalteRia.LineState.DELETED)
				{
					if (GetBlobAt(n)==null)
					{
						rsblob.SelectLine(n);
						strMessage = Application.GetAtomText("errNullBlob", DalteRia.AtomType.PROMPT);
						Application.Errors.Add(0, DalteRia.ErrorLevel.FATAL, strMessage, rsblob.RowsetDef.Name, DalteRia.ObjType.RSTREE, rsblob.RowsetDef);
						bReturn=false;
					}
				}

				n++;
			}while (n < rsblob.LineCount && bReturn);

			return bReturn;
		}


		/// <summary>
		/// A nonzero code from UpdateBlobToDB skips the base save and is returned unchanged; the
		/// three overloads below follow the same rule.
		/// </summary>
		public override int UpdateLineToDb()
		{
			int iref = UpdateBlobToDB();
			if (iref==0) 
				iref = base.UpdateLineToDb();
			return iref;
		}
		public override int UpdateLineToDb(bool DispErr)
		{
			int iref = UpdateBlobToDB();
			if (iref==0) 
				iref = base.UpdateLineToDb(DispErr);
			return iref;
		}
		public override int UpdateToDb()
		{
			int iref = UpdateBlobToDB();
			if (iref==0) 
				iref = base.UpdateToDb();
			return iref;
		}

		public override int UpdateToDb(bool DispErr)
		{
			int iref = UpdateBlobToDB();
			if (iref==0) 
				iref = base.UpdateToDb(DispErr);
			return iref;
		}

		public override bool ValidateBeforeSave()		
		{
			// The blob check runs only when ValidateLangInfo succeeds.
			bool bValid = ValidateLangInfo() && ValidateBlobIsNotEmpty();
			return bValid;
		}
	
		#endregion		Fonctions Objets 

		#endregion		Methods
	}
}
