using System;
using System.Collections;
using System.Collections.Generic;
using DalteRia;
using System.Windows.Forms;
using sdProtec;

namespace sollazo.BusinessObjets
{
    /// <summary>
    /// Raw rowset tree base for studio 2.x
    /// </summary>
    public class StudioTypedRowsetTreeBase : TypedRowsetTreeBase
    {
        // --------------------------------------------------------------------
        // FIELDS
        // --------------------------------------------------------------------
        protected SCMultiLangHandler m_langHandler;  // Multilangage handler associate to this instance
        /// <summary>
        /// Cleared at the start of each save, copy or move step and then filled with the first
        /// error message, so callers can read why the last operation failed.
        /// </summary>
        private ErrorValidationInfos m_errValidation; // Errors information before save
        // --------------------------------------------------------------------
        // CONSTRUCTOR
        // --------------------------------------------------------------------

        public StudioTypedRowsetTreeBase(IntPtr pobj) : base(pobj)
        {
            // Created once per instance and reused. Operations clear it rather than replace it, so
            // a reference held by a caller stays current.
            m_errValidation = new ErrorValidationInfos();
        }

        // --------------------------------------------------------------------
        // PROPERTIES
        // --------------------------------------------------------------------

        /// <summary>
        /// Gets or sets the language handler associate to this instance
        /// </summary>
        public SCMultiLangHandler LanguageHandler
        {
            // May be null. ValidateLangInfo throws if it is still null when the root rowset has a
            // child rowset.
            get { return m_langHandler; }
            set { m_langHandler = value; }
        }

        /// <summary>
        /// Gets the error validation informations
        /// </summary>
        public ErrorValidationInfos ErrValidationInfos
        {
            get { return m_errValidation; }
        }
        // --------------------------------------------------------------------
        // STUDIO OVERLOADABLE METHODS
        // --------------------------------------------------------------------
        /// <summary>
        /// User have the ability to validate before deleting
        /// </summary>
        /// <remarks>
        /// By default this method just return true.
        /// Derived class might overload this method in order to check that all deleted rows might be deleted.
        /// </remarks>
        /// <returns>true if deleting is allowed otherwise false</returns>
        public virtual bool ValidateBeforeDelete()
        {
            return true;
        }

        /// <summary>
        /// User have the ability to validate before saving
        /// </summary>
        /// <remarks>
        /// By default this method just return true.
        /// Derived class might overload this method in order to check that all deleted rows might be saved.
        /// </remarks>
        /// <returns>true if deleting is allowed otherwise false</returns>
        public virtual bool ValidateBeforeSave()
        {
            return true;
        }

        // --------------------------------------------------------------------
        // STUDIO METHODS
        // --------------------------------------------------------------------

        /// <summary>
        /// Validate langage information
        /// </summary>
        /// <remarks>
        /// <para>For each language row, this method look for missing mandatory fields</para>
        /// </remarks>
        /// <returns>true if no error found otherwhise false</returns>
        public virtual bool ValidateLangInfo()
        {
            Rowset rs = null;
            int cursPos;
            bool bValid = true;

            // Get the first rowset if any
            if (RootRowset.ChildRowsets.Count > 0)
            {
                rs = RootRowset.ChildRowsets[0];

                // Save Current Line
                cursPos = rs.CurrentLine;

                // Checked after a child rowset is found, so a tree without child rowsets never
                // needs a handler.
                if (LanguageHandler == null)
                {
                    throw new InvalidOperationException(
                        "Method cannot be called when the LanguageHandler is not set");
                }

                // Select each line and check line validity
                for (int line = 0; line < rs.LineCount && bValid != false; line++)
                {
                    rs.SelectLine(line, true, false);
                    // ValidActiveLine returns 0 for a valid line. Any other value counts as a
                    // failure.
                    bValid = (rs.ValidActiveLine(true) == 0);
                }

                if (bValid)
                {
                    // The handler's own language check runs only once every line has passed the
                    // per-line check.
                    bValid = m_langHandler.ValidateLangInfo();

                    // Restore origine cursor position
                    if (bValid)
                    {
                        // The cursor is restored only on full success. If the handler check fails,
                        // the cursor stays where the handler left it.
                        rs.SelectLine(cursPos, true, true);
                    }
                }
                else
                {
                    // Error ? we need to reselect the current line to see the current filter
                    rs.SelectLine(rs.CurrentLine, true, true);
                    m_langHandler.Refresh();
                }
            }

            return bValid;
        }

        /// <summary>
        /// Return the primary field value of the root rowset
        /// </summary>
        /// <returns>All primary field value</returns>
        public string[] GetCurrentPrimaryKey()
        {
            Rowset rs;
            ArrayList colPKValue = new ArrayList();

            // Save the current rowset
            rs = RootRowset;

            // Reads the current line's values. Callers must select the right line first.
            foreach (Field fld in rs.Fields)
            {
                if (fld.FieldDef.IsPrimaryKey)
                {
                    colPKValue.Add(fld.Value);
                }
            }

            string[] arrPKVal = new string[colPKValue.Count];

            // Return result
            colPKValue.CopyTo(arrPKVal);
            return arrPKVal;
        }

        /// <summary>
        /// Gets the locations (system, section, module) affected by the root rowset lines
        /// </summary>
        /// <returns>The affected locations</returns>
        private string[][] RetObjLocationAffected()
        {
            Rowset rs = RootRowset;
            Field fldAppSysName = rs.Fields["APPSYSTNAME"];
            Field fldSectFullPath = rs.Fields["SECTFULLPATH"];
            Field fldModName = rs.Fields["MODNAME"];

            string strAppSysName, strSectFullPath, strModName;

            string[][] arrPK = new string[2][];

            for (int i = 0; i < rs.LineCount; i++)
            {
                // GetValue(i, false) reads line i without moving the current line.
                strAppSysName = ((null != fldAppSysName) ? fldAppSysName.GetValue(i, false) : null);
                strSectFullPath = ((null != fldSectFullPath) ? fldSectFullPath.GetValue(i, false) : null);
                strModName = ((null != fldModName) ? fldModName.GetValue(i, false) : null);

                arrPK[i] = new string[] { strAppSysName, strSectFullPath, strModName };
            }

            return arrPK;
        }

        /// <summary>
        /// Touches the last-modified date of each location's module. Every location is attempted
        /// even after one fails, and the result is true only if all return 0.
        /// </summary>
        private bool UpdateRepository(string[][] arrLocations)
        {
            bool bResult = true;
            foreach (string[] arr in arrLocations)
            {
                bResult &= (SCStudioHelper.ModChgLastModifDateF(arr[0], arr[1], arr[2]) == 0);
            }
            return bResult;
        }

        /// <summary>
        /// Writes pending root changes and commits only if both the database update and the
        /// repository update succeed. Otherwise everything is rolled back.
        /// </summary>
        private bool UpdateCopyMoveToDB()
        {
            ErrorCode err;
            string[][] arrLocations = null;
            string strErr;
            bool bOK = false;
            
            try
            {
                // Cleared first so a failure left over from an earlier call cannot be mistaken for
                // this one.
                ErrValidationInfos.Clear();
                // Locations are read before UpdateToDb, while the lines still hold the values to
                // be written.
                arrLocations = RetObjLocationAffected();
                err = (ErrorCode)UpdateToDb(false);
                if (err != ErrorCode.errNoError)
                {
                    // Only "already exists" gets its own message. Every other error code shares
                    // the generic message.
                    switch (err)
                    {
                        case ErrorCode.errProgOrModAlreadyExist:
                            strErr = Application.GetAtomText("ERR_DROP_COPY_ALREADY_DEFINED"
                                , AtomType.Message);
                            break;
                        default:
                            strErr = Application.GetAtomText("ERR_DROP_COPY_UNKNOW"
                                , AtomType.Message);
                            break;
                    }

                    // Reported to the application error list against the root rowset, and also
                    // kept as the validation error below.
                    Application.Errors.Add(0
                        , ErrorLevel.errLevelNormal
                        , strErr
                        , RootRowset.RowsetDef.Name
                        , ObjType.otyRowsetDef
                        , RootRowset);

                    ErrValidationInfos.SetError(strErr);
                }
                else
                {
                    bOK = true;
                }
            }
            finally
            {
                // Runs even when UpdateToDb throws. bOK is then still false, so the connection is
                // rolled back instead of left half-written.
                if (bOK && UpdateRepository(arrLocations))
                {
                    Application.DataConnection.Commit();
                    // Line states are reset only after commit, so a rolled-back attempt keeps its
                    // pending changes.
                    ResetState();
                }
                else
                {
                    Application.DataConnection.Rollback();
                }
            }
            return bOK;
        }

        /// <summary>
        /// Get the error associate to the CopyModPrgTo or MoveModPrgTo methods
        /// </summary>
        /// <param name="errCodeE">The codes returned by the method</param>
        /// <returns>the message associate to the error code</returns>
        protected virtual string GetErrImportPrgMod(ErrorCode errCodeE)
        {
            string strErr;
            
            string strErrId;
            switch (errCodeE)
            {
                case ErrorCode.errOutOfMemory:
                    strErrId = "errOutOfMemory";
                    break;
                case ErrorCode.errProgOrModAlreadyExist:
                    strErrId = "errProgOrModAlreadyExist";
                    break;
                case ErrorCode.errSysNotFound:
                    strErrId = "errSysNotFound";
                    break;
                case ErrorCode.errSectNotFound:
                    strErrId = "errSectNotFound";
                    break;
                default:
                    strErrId = string.Empty;
                    break;
            }

            // An empty id skips the atom lookup entirely.
            strErr = strErrId != string.Empty ? Application.GetAtomText(strErrId
                                , AtomType.Message) : string.Empty;
            return strErr;
        }

        /// <summary>
        /// Duplicate the Business Object
        /// </summary>
        /// <param name="rsObject">The rowset which represent the Business Object's root</param>
        /// <returns></returns>
        private int DuplicateBusinessObject(Rowset rsObject)
        {
            // Create a new line
            if (rsObject.DuplicateLine() != 0)
            {
                throw new ApplicationException("Unable to Copy Business Object !");
            }

            int newLine = rsObject.CurrentLine;
            return newLine;
        }

        /// <summary>
        /// Move the program or the module to the specified location
        /// </summary>
        /// <param name="eComponentType">The Component type</param>
        /// <param name="strSystem">The System of the module or the program</param>
        /// <param name="strComponentName">The Component name</param>
        /// <param name="strNewSectionPath">The new Section path</param>
        /// <returns>True if successfull otherwhise false</returns>
        protected virtual bool ProMoveComponent(SCUtil.ComponentTypeE eComponentType
            , string strSystem, string strComponentName, string strNewSectionPath)
        {
            ErrValidationInfos.Clear();
            string strErr;
            bool bOK = SCUtil.MoveTo(Application, eComponentType, strSystem
                                , strComponentName, strNewSectionPath, out strErr);
            // the move is made without a commit: it is committed here, as a move between systems is
            if (bOK)
                Application.DataConnection.Commit();
            else
            {
                Application.DataConnection.Rollback();
                ErrValidationInfos.SetError(strErr);
            }
            return bOK;
        }
        /// <summary>
        /// Gets a value indicating wether or not the destination system is the current system
        /// </summary>
        /// <param name="arrDestPK">The destination primary key</param>
        /// <returns>True if it's intrasystem otherwhise false</returns>
        protected virtual bool DestIsIntraSystem(string[][] arrDestPK)
        {
            string strDestAppSysName = arrDestPK[0][1];
            string strSourceAppSysName = RootRowset.Fields["APPSYSTNAME"].Value;
            return (strDestAppSysName == strSourceAppSysName);
        }
        /// <summary>
        /// Gets a value indicating wether or not we can update the destination section
        /// </summary>
        /// <param name="arrDestPK">The destination primary key</param>
        /// <returns>True if the destination section can be updated otherwhise false</returns>
        public virtual bool DestIsAllowed(Security security, string[][] arrDestPK)
        {
            // Entry 0 must be the system and entry 1 the section full path. Only values are read,
            // so the field names in those entries are not checked.
            string strDestAppSysName = arrDestPK[0][1];
            string strDestSectFullPath = arrDestPK[1][1];
            return security.CanUpdateSect(strDestAppSysName, strDestSectFullPath);
        }
        /// <summary>
        /// Send an error and keep it as the validation error
        /// </summary>
        /// <param name="strError">Error</param>
        protected virtual void AddError(string strError)
        {
            ErrValidationInfos.Clear();
            Application.Errors.Add(0, ErrorLevel.errLevelNormal, strError);
            ErrValidationInfos.SetError(strError);
        }
        /// <summary>
        /// Build a search list using the parent SectFullPath
        /// </summary>
        /// <param name="strSectFullPathFather">The parent SectFullPath</param>
        /// <returns>the list of parent SectFullPath</returns>
        protected virtual string BuildWhereClauseFromCurSection(string strSectFullPathFather)
        {
            // build the condition to keep all the section path that are inferiors
            // (line with sectfullpath = to the parent path will always be visible and
            //  we would create a stack overflow when browsing the tree)
            string strFilter = string.Empty;

            ChoiceList cList;
            cList = Application.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING);
            SCUtil.BuildAncestorSectionListv(strSectFullPathFather, cList);
            for (int i = 0; i < cList.Count; i++)
            {
                // Doubling single quotes keeps a path containing a quote inside the SQL literal.
                // For example, O'X becomes 'O''X'.
                string strValue = cList.GetCode(i).Trim().Replace("'", "''");
                strFilter += (string.IsNullOrEmpty(strFilter))
                    ? string.Format(" SECTFULLPATH = '{0}'", strValue)
                    : string.Format(" OR SECTFULLPATH = '{0}'", strValue);
            }
            
            return strFilter;
        }

        /// <summary>
        /// Creates the destination primary key
        /// </summary>
        /// <param name="arrDestPK">Contains the partial or full destination primary key</param>
        protected virtual void SetFullDestPK(string[][] arrDestPK)
        {
            Rowset rs = RootRowset;
            Field fld;
            foreach (string[] strField in arrDestPK)
            {
                fld = rs.Fields[strField[0]];
                if (fld == null)
                {
                    throw new ApplicationException(
                        "Drop : Unable to create the destination PK !");
                }

                // Applied to the current line, which is the duplicate when called from Copy or
                // Move.
                fld.Value = strField[1];
            }
        }

        /// <summary>
        /// <para>Base class for Copy method of drag an dropable objects</para>
        /// <para>This methods framework intented to be used by Menu, Action and all
        /// studio 2.x object that manipulate rowset tree derived class</para>
        /// </summary>
        /// <param name="arrDestPK">full destination primary key</param>
        /// <returns></returns>
        public virtual bool Copy(string[][] arrDestPK)
        {
            Rowset rsObject;

            bool bOK = false;
            rsObject = RootRowset;
            // The position is saved before duplication so the source line can be reselected
            // afterwards.
            rsObject.SaveLinePos();

            // Duplicate the current Business Object
            DuplicateBusinessObject(rsObject);

            try
            {
                // Runs on the duplicate, since DuplicateLine made it the current line.
                SetFullDestPK(arrDestPK);
                if (ValidateBeforeSave())
                {
                    bOK = UpdateCopyMoveToDB();
                }
            }
            finally
            {
                // Remove the duplicate line
                rsObject.RemoveLine();
                rsObject.RestoreLinePos(true);
            }

            return bOK;
        }
        /// <summary>
        /// <para>Base class for Move method of drag an dropable objects</para>
        /// <para>This methods framework intented to be used by Menu, Action and all
        /// studio 2.x object that manipulate rowset tree derived class</para>
        /// </summary>
        /// <param name="arrDestPK">All destination primary key</param>
        /// <returns></returns>
        public virtual bool Move(string[][] arrDestPK)
        {
            Rowset rsObject;

            int copyLine;           // Position de la copie
            IntPtr curBookmark;     // Position du bookmark sur l'objet a deplacer ou dupliquer
            int curLine;            // ligne d'origine
            bool bOK = false;

            rsObject = RootRowset;
            curLine = rsObject.CurrentLine;
            // A bookmark survives the line shifts caused by duplication, unlike the saved line
            // index.
            curBookmark = rsObject.LineBookmark(curLine);

            // Derived classes can refuse the move here, for example when the object is still
            // referenced elsewhere.
            if (ValidateBeforeDelete())
            {
                copyLine = DuplicateBusinessObject(rsObject);

                // Applied to the duplicate, which is now the current line.
                SetFullDestPK(arrDestPK);

                // Save the current pos
                rsObject.SaveLinePos();

                if (ValidateBeforeSave())
                {
                    // It is not mandatory, but it ensures us that the current line to be
                    // deleted is the good one
                    rsObject.SelectLine(rsObject.LineFromBookmark(curBookmark),true,true);

                    if (rsObject.DeleteLine() != 0)
                    {
                        throw new ApplicationException(
                            "Unable to delete Business Object !");
                    }

                    // Restore original position = the duplicated row.
                    rsObject.RestoreLinePos(true);
                    bOK = UpdateCopyMoveToDB();

                    // On failure the in-memory duplicate is removed and the original is
                    // reselected, undoing the move locally after the rollback.
                    if (!bOK)
                    {
                        rsObject.SelectLine(copyLine, false, false);
                        rsObject.RemoveLine();
                        rsObject.SelectLine(rsObject.LineFromBookmark(curBookmark), false, true);

                        // set the original state of the root line of the transaction.
                        rsObject.LineState = LineState.LineStateNormal;
                    }
                }
                else
                {
                    // Validation refused the copy: drop it and reselect the original line.
                    rsObject.RestoreLinePos(true);
                    rsObject.SelectLine(copyLine, false, false);
                    rsObject.RemoveLine();
                    rsObject.SelectLine(rsObject.LineFromBookmark(curBookmark), false, true);
                }
            }

            return bOK;
        }
    }
}
