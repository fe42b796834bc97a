/*
 * Wraps the AppBlob rowset definition in typed classes. BaseRCBlob passes six column names to the
 * rowset base, exposes each as a string field, and offers static lookups and factories keyed by
 * the definition name. RCBlob is registered for the same definition with 200, against the base's
 * 100, and overrides DuplicateLine. That override duplicates the current line, then walks the
 * AppBlobDesc child lines of the original and copies each attached blob through the clip into the
 * matching child line of the copy.
 */
namespace sollazo.Internal
{
    using System;
    
    
    [global::DalteRia.TypedInstanceClassAttribute("AppBlob", 100)]
    public abstract class BaseRCBlob : global::DalteRia.TypedRowsetBase
    {
        public BaseRCBlob(System.IntPtr pobj) : 
                base(pobj, new string[] {
                        "APPSYSTNAME",
                        "SECTFULLPATH",
                        "MODNAME",
                        "BLOBNAME",
                        "BLOBNAMECASE",
                        "DEFINEDLANGLIST"})
        {
        }
        
        public static global::DalteRia.RowsetDef GetDefinition(global::DalteRia.Application app)
        {
            return app.RowsetDefs["AppBlob"];
        }
        
        public static global::sollazo.RCBlob Create(global::DalteRia.Application app)
        {
            return app.RowsetDefs["AppBlob"].Rowsets.Create() as global::sollazo.RCBlob;
        }
        /// <summary>
        /// Saves the factory's current type for this definition and swaps in the given type for a
        /// single Create call. The finally block puts the old type back, so a Create that throws
        /// cannot leave the factory bound to the temporary type. The as cast yields null if the
        /// created rowset is not an RCBlob.
        /// </summary>
        protected static global::sollazo.RCBlob Create(global::DalteRia.Application app, global::System.Type type)
        {
            global::DalteRia.RowsetDef _def = app.RowsetDefs["AppBlob"];
            global::DalteRia.TypedInstanceFactory _own_factory
                        = app.GetObjFactory(typeof(DalteRia.Rowset)) as global::DalteRia.TypedInstanceFactory;
            global::System.Type own_type = _own_factory.GetTypeAssociateWithRowsetDef(_def);
            _own_factory.AddRowsetDef(_def, type);
            global::DalteRia.Rowset _rowset;
            try
            {
                _rowset = _def.Rowsets.Create();
            }
            finally
            {
                _own_factory.AddRowsetDef(_def, own_type);
            }
            return _rowset as global::sollazo.RCBlob;
        }
        /// <summary>
        /// Each field accessor looks up its column by name and casts with as, so it returns null if
        /// that field is not a FieldString.
        /// </summary>
        public global::DalteRia.FieldString fldAPPSYSTNAME
        {
            get
            {
                return this.Fields["APPSYSTNAME"] as global::DalteRia.FieldString;
            }
        }
        
        public global::DalteRia.FieldString fldSECTFULLPATH
        {
            get
            {
                return this.Fields["SECTFULLPATH"] as global::DalteRia.FieldString;
            }
        }
        
        public global::DalteRia.FieldString fldMODNAME
        {
            get
            {
                return this.Fields["MODNAME"] as global::DalteRia.FieldString;
            }
        }
        
        public global::DalteRia.FieldString fldBLOBNAME
        {
            get
            {
                return this.Fields["BLOBNAME"] as global::DalteRia.FieldString;
            }
        }
        
        public global::DalteRia.FieldString fldBLOBNAMECASE
        {
            get
            {
                return this.Fields["BLOBNAMECASE"] as global::DalteRia.FieldString;
            }
        }
        
        public global::DalteRia.FieldString fldDEFINEDLANGLIST
        {
            get
            {
                return this.Fields["DEFINEDLANGLIST"] as global::DalteRia.FieldString;
            }
        }
    }
}

namespace sollazo
{
    
    
    [global::DalteRia.TypedInstanceClassAttribute("AppBlob", 200)]
    public class RCBlob : global::sollazo.Internal.BaseRCBlob
    {
        public RCBlob(System.IntPtr pobj) : 
                base(pobj)
        {
        }
        
        /// <summary>
        /// Returns the base DuplicateLine code unchanged. Blob copying runs only when that code is
        /// 0 and never alters the returned value, so a blob whose clip save or creation fails is
        /// skipped without notice.
        /// </summary>
        public override int DuplicateLine()
        {
            global::sollazo.RepBlob blobTree = (global::sollazo.RepBlob)this.RowsetTree;

            // Bookmarks the source line before duplication moves the current line, so each loop
            // pass can reselect the original.
            System.IntPtr prSaveMasterRowsetBm = this.LineBookmark(this.CurrentLine);
            
            // Duplicate Blob-Line
            int iRet = base.DuplicateLine();
            
            if (iRet == 0)
            {
                // Duplicate all Blob-Lines
                int iSelectedBlobDescLine = blobTree.rsAppBlobDesc.LineCount;
            	
                // The count comes from the tree's current AppBlobDesc rowset after duplication.
                // The loop uses the same index on the old and the new line, so desc lines are
                // paired by position; with 3 desc lines, three clip round trips run.
                if (iSelectedBlobDescLine > 0)
                {
                    // bookmark of the new Blob-Line
                    System.IntPtr prBlobDescLine = this.LineBookmark(this.CurrentLine);

                    try
                    {
                        // Saves the master position for the finally block, because the loop keeps
                        // switching between the old and new lines.
                        this.SaveLinePos();

                        for (int iLine = 0; iLine < iSelectedBlobDescLine; iLine++)
                        {
                            int iResult;

                            // select old Blob with his Blob-Desc-Line
                            this.SelectLine(this.LineFromBookmark(prSaveMasterRowsetBm), true, false);

                            // rsAppBlobDesc is the child rowset of the master's current line, so
                            // it is fetched only after the old line is selected. Its position is
                            // saved here and restored at the end of each pass.
                            global::sollazo.RCAppBlobDesc blobDescRowset = blobTree.rsAppBlobDesc;
                            blobDescRowset.SaveLinePos();
                            blobDescRowset.SelectLine(iLine, false, false);

                            // Get the old Blob
                            global::DalteRia.Blob oldBlob = blobTree.CurrentBlob;

                            // Save old Blob to Clip
                            if (oldBlob.SaveToClip() == 0)
                            {
                                // Create a new Blob using CLIP
                                global::DalteRia.Blob newBlob = this.Application.Blobs.CreateFromClip(oldBlob.Type, out iResult);

                                if (iResult == 0)
                                {
                                    // select new Blob with his Blob-Desc-Line
                                    this.SelectLine(this.LineFromBookmark(prBlobDescLine), true, false);

                                    // The child rowset is fetched again after the new master line
                                    // is selected, so the new blob lands on the copy's desc line
                                    // with the same index.
                                    global::sollazo.RCAppBlobDesc rscBlobDesc = blobTree.rsAppBlobDesc;
                                    rscBlobDesc.SelectLine(iLine, false, false);

                                    // Assign new Blob
                                    blobTree.CurrentBlob = newBlob;
                                }
                            }

                            // restore the selection
                            blobDescRowset.RestoreLinePos(true);
                        }
                    }
                    finally
                    {
                        this.RestoreLinePos(true);
                    }
                    
                } // if (iSelectedBlobDescLine > 0)
            
            } // if (iRet == 0)
            
            return iRet;
        }
    }
}
