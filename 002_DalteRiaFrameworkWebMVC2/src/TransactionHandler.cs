using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using DalteRia.Toolkit.MVC2;

namespace DalteRia.Framework.Web.MVC2
{
    /// <summary>
    /// THIS CLASS IS NOT THREAD SAFE: i.e. it's instance is *not* meant to used in a multi-thread application
    /// </summary>
    public class TransactionHandler : IDisposable
    {
        #region static constant
        /// <summary>
        /// WE DON'T PLAN TO INTERNATIONALIZE THIS STRING, BECAUSE IT IS USED E.G. FOR HTML NAMES
        /// </summary>
        public const string DalteRia_Save_Button_Name = "DalteRiaSaveID";
        #endregion

        #region private members
        protected Application m_app;
        protected RowsetTree m_rsTree;
        protected ITransactionDataAccess m_dataAccess;
        protected TransactionCacheModeE m_eCacheMode;
        protected TransactionController m_controller;
        #endregion

        #region public properties
        /// <summary>
        /// Value given to an auto-increment primary key of a new root line; starts at -1 so it
        /// cannot collide with keys assigned by the database.
        /// </summary>
        public int TempAutoIncrementForRoot { get; set; }
        #endregion

        #region public methods
        /// <summary>
        /// Creates an instance of the TransactionHandler with a embedded RowsetTree.
        /// </summary>
        /// <param name="strRowsetTreeDefName">One of the RowsetTreeDef </param> 
        /// <param name="dataAccess">may be null: the default data access is used then</param> 
        public TransactionHandler(Application app, TransactionController controller, 
            string strRowsetTreeDefName, ITransactionDataAccess dataAccess, TransactionCacheModeE eCacheMode)
        {
            if (app == null)
            {
                throw new ArgumentNullException("app");
            }

            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            if (app.IsDetached)
            {
                throw new ArgumentException("app is detached.");              
            }

            // Checked before the def lookup so a blank name fails with a clear message rather than
            // a null def.
            if (strRowsetTreeDefName.IsNullOrWhiteSpace())
            {
                throw new ArgumentException("strRowsetTreeDefName is null or empty.");              
            }

            m_app = app;

            RowsetTreeDef rsTreeDef = app.RowsetTreeDefs[strRowsetTreeDefName];

            if (rsTreeDef == null)
            {
                throw new ArgumentException(
                    "strRowsetTreeDefName is not the name of a valid RowsetTreeDef.");
            }

            m_controller = controller;

            // Each handler owns a fresh RowsetTree from the def and releases it in Dispose.
            m_rsTree = rsTreeDef.RowsetTrees.Add();

            // ok if null
            m_dataAccess = dataAccess ?? new TransactionDataAccessDefault(controller);
            // Decides in UpdateNodeLine whether a change without the save button still commits.
            m_eCacheMode = eCacheMode;

            TempAutoIncrementForRoot = -1;
        }
        #endregion

        #region IDisposable Members
        public virtual void Dispose()
        {
            // Guarded and nulled so a second Dispose does nothing.
            if (m_rsTree != null)
            {
                m_rsTree.Dispose();
                m_rsTree = null;
            }
        }
        #endregion

        public virtual RowsetTree RowsetTree
        {
            get { return m_rsTree; }
        }

        #region inheritable overridable functions
        /// <summary>
        /// Utility functionthat convert an array of strKeys as a unique encoded string containing "/"
        /// </summary>
        /// <param name="arrKey"></param>
        /// <returns></returns>
        public virtual string EncodeKey(string[] arrKey)
        {
            return arrKey.EncodeKey();
        }
        /// <summary>
        ///  Utility function that convert an encoded strKeys from function EncodeKey as an array
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public virtual string[] DecodeKey(string strKey)
        {
            return strKey.DecodeKey();
        }
        #endregion

        #region CCRowsetBefore, CCRowsetAfter,...
        /// <summary>
        /// Return false will cancel this operation
        /// </summary>
        /// <param name="rs"></param>
        /// <param name="eOpType"></param>
        /// <param name="listErrors"></param>
        /// <returns></returns>
        public virtual bool CallCCRowsetBeforeLineOperation(Rowset rs, LineOperationType eOpType, List<FWError> listErrors)
        {
            // The controller signals cancellation by changing EventState away from
            // CONTROL_CANCEL_WARNING; any other state returns false.
            bool bRes;
            RowsetEventArgs rse = new RowsetEventArgs(
                rs, rs.CurrentLine, EventState.Cancel);
            m_controller.CCRowsetBeforeLineOperation(eOpType, rse);
            bRes = rse.EventState == EventState.Cancel;
            // Framework errors raised by the controller are copied into listErrors even when the
            // operation goes on.
            FWError.HandleDalteRiaErrors(listErrors, m_app.Errors);
            return bRes;
        }

        public virtual bool CallCCRowsetAfterLineOperation(Rowset rs, LineOperationType eOpType, List<FWError> listErrors)
        {
            bool bRes;
            RowsetEventArgs rse = new RowsetEventArgs(
            rs, rs.CurrentLine, EventState.Cancel);
            m_controller.CCRowsetAfterLineOperation(eOpType, rse);
            bRes = rse.EventState == EventState.Cancel;
            FWError.HandleDalteRiaErrors(listErrors, m_app.Errors);
            return bRes;
        }

        public virtual bool CallCCRowsetTreeValidate(List<FWError> listErrors)
        {
            // Validation of the whole tree; the controller is passed twice, in two roles of the
            // toolkit call.
            bool bRes = Toolkit.Util.ValidateRowsetTree(m_rsTree, m_controller, m_controller, true);

            FWError.HandleDalteRiaErrors(listErrors, m_app.Errors);
            return bRes;
        }
        #endregion

        #region Rowset Navigation

        /// <summary>
        /// Compares the root line's key fields in order with the first entries of arrKey; extra
        /// entries are ignored. String entries are upper-cased in place, so the caller's array is
        /// changed.
        /// </summary>
        private bool IsSamePrimaryKey(RowsetTree rsTree, string[] arrKey)
        {
            bool bEqual;
            int iNbKeyFlds, iFld;

            Rowset rs = rsTree.RootRowset;

            IEnumerable<Field> keyFlds = rs.Fields.Where(x => x.FieldDef.IsPrimaryKey);
            iNbKeyFlds = keyFlds.Count();

            if (arrKey == null)
            {
                bEqual = false;
            }
            else if (arrKey.Length >= iNbKeyFlds)
            {
                iFld = 0;
                bEqual = true;

                foreach (Field fld in keyFlds)
                {
                    if (fld.FieldDef.Type == FieldType.FIELDTYPE_VARCHAR)
                    {
                        // as database are not case sensitive
                        arrKey[iFld] = arrKey[iFld].ToUpper();
                    }
                    // iFld is advanced here, keeping it in step with the key field enumeration.
                    if (arrKey[iFld++] != fld.ExtValue)
                    {
                        bEqual = false;
                        break;
                    }
                }
            }
            else // arrKey.Length < iNbKeyFlds
            {
                bEqual = false;
            }

            return bEqual;
        }

        protected virtual bool GetRowsetTree(ITransactionCache cache, 
            RowsetTreeDef rsTreeDef, string[] arrKey, 
            List<FWError> listErrors)
        {
            bool bRes = true;

            if (arrKey == null)
            {
                throw new ArgumentNullException("arrKey");
            }

            // if identical rowset tree is already in cache, nothing to do: data is already in m_rsTree.
            if (!cache.ReadDataFromCache(m_rsTree) ||
                // if primary key does not match, reread.
                !IsSamePrimaryKey(m_rsTree, arrKey))
            {
                // read data from the db and if successful save it in the cache.

                if (m_dataAccess.ReadFromDataSource(m_rsTree, arrKey.ExtractRowsetKey(m_rsTree.RootRowset), listErrors))
                {
                    // Sorting happens before caching so the cached order matches what was
                    // displayed.
                    ApplySort(cache, m_rsTree.RootRowset);

                    cache.SaveDataToCache(m_rsTree);
                }
                else
                {
                    bRes = false;
                }
            }

            return bRes;
        }

        protected virtual void ApplySort(ITransactionCache cache, Rowset rs)
        {
            string strSortField, strSortDirection;

            if (
                cache.GetSortFromCache(rs, out strSortField, out strSortDirection)
            )
            {
                // Sorts every line of the rowset; strSortDirection must be a name of Order or
                // Enum.Parse throws.
                rs.Sort(0, rs.LineCount - 1, strSortField, (Order)Enum.Parse(typeof(Order), strSortDirection));
            }
            
            // Recursive call for each child rowset
            foreach (Rowset rsChild in rs.ChildRowsets)
            {
                ApplySort(cache, rsChild);
            }
        }

        /// <summary>
        /// Search in db the row identified by the pk and make the rowset point to it. 
        /// If not found, listErrors will contains FWErrors.
        /// </summary>
        /// <param name="strNodeName"></param>
        /// <param name="strKey"></param>
        /// <param name="rs"></param>
        /// <param name="listErrors"></param>
        /// <returns></returns>
        public bool GetNodeLine(ITransactionCache cache,
            string strNodeName, string strKey, out Rowset rs, 
            List<FWError> listErrors)
        {
            bool bRes = false;

            rs = null;

            // A blank key adds Err_NoPK and returns false with rs null.
            if (strKey.IsNullOrWhiteSpace())
            {
                // Pk can't be null 
                listErrors.Add(new FWError(ErrorCodeE.Err_NoPK));
            }
            else
            {
                string[] arrKey = DecodeKey(strKey);

                RowsetTreeDefNode rsTreeDefNode = m_rsTree.RowsetTreeDef.FindNode(strNodeName);
                if (rsTreeDefNode == null)
                {
                    // Invalid strNodeName!
                    listErrors.Add(new FWError(ErrorCodeE.Err_NodeNameInvalid, strNodeName));
                }
                else
                {
                    bRes = GetRowsetTree(cache, rsTreeDefNode.RowsetTreeDef, arrKey, listErrors);

                    if (bRes)
                    {
                        // find the rowset node in the RowsetTree
                        if (m_rsTree.FindUsingPrimaryKey(rsTreeDefNode, arrKey, true) != ErrorCode.errNoError)
                        {
                            // NO DATA FOUND (may have changed from the time of the SELECT
                            //                to the time of this READ

                            m_rsTree.Empty();

                            listErrors.Add(new FWError(ErrorCodeE.Err_CannotFindPK, strKey));
                            bRes = false;
                        }
                        else
                        {
                            // On success rs is the active rowset of the requested node, positioned
                            // on the found line.
                            rs = rsTreeDefNode.RowsetDef.ActiveRowset;
                        }
                    }
                    
                    FWError.HandleDalteRiaErrors(listErrors, m_app.Errors);
                }
            }

            return bRes;
        }
        #endregion

        #region DeleteNodeLine

        public bool DeleteNodeLine(ITransactionCache cacheTrans, ISelectionBufferCache cacheSB, 
            Rowset rs, bool bIsNew, List<FWError> listErrors)
        {
            bool bRes = false;

            bRes = CallCCRowsetBeforeLineOperation(rs, LineOperationType.Delete, listErrors);

            if (bRes)
            {
                // once deleted, parent can't be known: need to save is here
                bool bIsRoot = (rs.RowsetTreeDefNode.Parent == null);

                if (rs.DeleteLine() != ErrorCode.errNoError)
                {
                    bRes = false;
                    listErrors.Add(new FWError(ErrorCodeE.Err_CannotDelete));
                }
                else
                {
                    bRes = CallCCRowsetAfterLineOperation(rs, LineOperationType.Delete, listErrors);

                    if (bRes)
                    {
                        // A new root line was never stored, so only the cache is dropped; an
                        // existing root deletion is written to the database at once; a child
                        // deletion stays in the cache until a later save.
                        if (bIsNew && bIsRoot)
                        {
                            cacheTrans.Clear();
                        }
                        else
                        {
                            if (!bIsNew && bIsRoot)
                            {
                                bRes = this.m_dataAccess.SaveToDataSource(m_rsTree, listErrors);

                                if (bRes)
                                {
                                    cacheTrans.Clear();

                                    if (cacheSB != null)
                                    {
                                        // The selection buffer listing may still show the deleted
                                        // root, so it is invalidated after the commit.
                                        cacheSB.Invalidate();
                                    }
                                }
                            }
                            else
                            {
                                bRes = cacheTrans.SaveDataToCache(rs.RowsetTree);
                            }
                        }
                    }
                }
                
                FWError.HandleDalteRiaErrors(listErrors, m_app.Errors);
            }
            
            return bRes;
        }

        #endregion

        #region CreateNodeLine

        public bool CreateNodeLine(ITransactionCache cache, string strNodeName, string strParentKey, 
            out Rowset rs, List<FWError> listErrors)
        {
            bool bRes = false;
            string[] arrKey = null;

            rs = null;

            if (!string.IsNullOrEmpty(strParentKey))
            {
                arrKey = DecodeKey(strParentKey);
            }

            RowsetTreeDefNode rsTreeDefNode = m_rsTree.RowsetTreeDef.FindNode(strNodeName);

            if (rsTreeDefNode == null)
            {
                // Invalid strNodeName!
                listErrors.Add(new FWError(ErrorCodeE.Err_NodeNameInvalid, strNodeName));
            }
            else
            {
                RowsetTreeDefNode rsTreeDefNodeParent = (RowsetTreeDefNode)rsTreeDefNode.Parent;

                // A child node needs its parent key; a root node needs none.
                if (rsTreeDefNodeParent != null && arrKey == null)
                {
                    // Case of a child with no parent key!
                    listErrors.Add(new FWError(ErrorCodeE.Err_NoParentKeyForCreate));
                }
                else
                {
                    if (rsTreeDefNodeParent == null)
                    {
                        // create a rowset tree
                        this.m_rsTree.Empty();
                        rs = rsTreeDefNode.RowsetDef.ActiveRowset;

                        bRes = true;
                    }
                    else
                    {
                        bRes = GetRowsetTree(cache, rsTreeDefNodeParent.RowsetTreeDef, arrKey, listErrors);

                        if (bRes)
                        {
                            // found the parent key in m_rsTree, extract the part that correspond to the
                            // father rowset
                            arrKey = arrKey.ExtractRowsetKey(
                                rsTreeDefNodeParent.RowsetDef.ActiveRowset);

                            // find the parent key in m_rsTree
                            if (m_rsTree.FindUsingPrimaryKey(rsTreeDefNodeParent, arrKey, true) == ErrorCode.errNoError)
                            {
                                // make root the active rowset
                                m_rsTree.RootRowset.Select(true);
                                rs = rsTreeDefNode.RowsetDef.ActiveRowset;
                            }
                            else
                            {
                                // NO DATA FOUND (may have changed from the time of the SELECT
                                //                to the time of this READ
                                listErrors.Add(new FWError(ErrorCodeE.Err_CannotFindPK, strParentKey));
                                bRes = false;
                            }

                            FWError.HandleDalteRiaErrors(listErrors, m_app.Errors);
                        }
                    }

                    if (bRes)
                    {
                        // Call CCRowsetBeforeLineOperation, and wait next steps
                        bRes = CallCCRowsetBeforeLineOperation(rs, LineOperationType.Insert, listErrors);

                        if (bRes)
                        {
                            // The before event runs before the line exists and the after event
                            // after it has been added, so handlers see the new line only in the
                            // after event.
                            if (rs.AddBlankLine(true) != ErrorCode.errNoError)
                            {
                                listErrors.Add(new FWError(ErrorCodeE.Err_CannotAddLine));
                                bRes = false;
                            }
                            else
                            {
                                // Only do this if everything went well and there is no error
                                SetAutoIncrementTempValues(rs);

                                // Call CCRowsetAfterLineOperation, and wait next steps
                                bRes = CallCCRowsetAfterLineOperation(rs, LineOperationType.Insert, listErrors);
                            }
                        }
                    }
                }
            }

            return bRes;
        }

        /// <summary>
        /// Gives every auto-increment primary key a temporary value: the root gets
        /// TempAutoIncrementForRoot, a child gets one more than the highest value in its rowset,
        /// e.g. lines 1, 4 and the new line give 5. Null values are skipped, so an all-null rowset
        /// gives 1.
        /// </summary>
        protected virtual void SetAutoIncrementTempValues(Rowset rs)
        {
            bool bDoAutoIncrRoot = rs == m_rsTree.RootRowset;
            int iNbLines = rs.LineCount;

            int? iMax;

            foreach (FieldDef fldDef in rs.RowsetDef.FieldDefs)
            {
                if (fldDef.IsAutoIncrement && fldDef.IsPrimaryKey)
                {
                    Field fld = rs.Fields[fldDef.Name];

                    if (bDoAutoIncrRoot)
                    {
                        fld.ValueAsInt = TempAutoIncrementForRoot;
                    }
                    else
                    {
                        iMax = 0;
                        for (int iLine = 0; iLine < iNbLines; iLine++)
                        {
                            int? iCurLineVal = fld.GetValueAsInt(iLine);
                            if (iCurLineVal > iMax)
                            {
                                iMax = iCurLineVal;
                            }
                        }

                        fld.ValueAsInt = iMax + 1;
                    }
                }
            }
        }

        #endregion

        #region UpdateNodeLine

        // return false will cancel a field change
        private bool SetFieldNewValue(Field fld, string strNewValue)
        {
            bool bRes = true;

            FieldCancelEventArgs fce = new FieldCancelEventArgs(fld, strNewValue, false);
            m_controller.OnBeforeFieldValueChange(fce);
            // A cancelled change leaves the field untouched and returns false; the after event
            // fires only when SetCulturedValue succeeded.
            if (fce.Cancel)
            {
                bRes = false;
            }
            else
            {
                bRes = fld.SetCulturedValue(strNewValue);
                if (bRes)
                {
                    m_controller.OnAfterFieldValueChange(fce);
                }
            }

            return bRes;
        }

        /// <summary>
        /// Fields absent from the form keep their value. bRes is false if any changed field is rejected,
        /// while bIsChanged is set by any change, even a rejected one.
        /// </summary>
        public virtual bool UpdateFieldData(FormCollection formCollection, Fields flds, List<FWError> listErrors, out bool bIsChanged)
        {
            bool bRes = true;
            bIsChanged = false;

            foreach (Field fld in flds)
            {
                FieldDef fldDef = fld.FieldDef;

                
                // only try to update if data has been returned from the client (i.e. !=null)
                string strNewValue = formCollection.GetFieldData(fldDef);
                if (strNewValue != null)
                {
                    // optimize for the case when the data in the db and from the client is the same
                    // so than nothing changed
                    if (fld.ExtValue != strNewValue)
                    {
                        bool bCheck = true;

                        // as the mask applies to both the client and the db, the field could be the same

                        if (!string.IsNullOrEmpty(fldDef.OutputMask) &&
                            fld.ExtValue.TrimStart() == strNewValue)
                        {
                            bCheck = false;
                        }

                        if (bCheck)
                        {
                            bIsChanged = true;

                            // A primary key may change only on a new line of a transaction rowset;
                            // otherwise a field error is raised and the value is not set.
                            if (fldDef.IsPrimaryKey &&
                                fld.Rowset.Type == RowsetType.Transaction &&
                                fld.Rowset.LineState != LineState.LineState_Insert)
                            {
                                m_app.Errors.Add(DalteRia.ErrorCode.RSERR_CANT_CHANGE_PK,
                                      DalteRia.ErrorLevel.EL_VALIDATION_ERROR,
                                      DalteRiaTranslator.DalteRiaText("PKChanged"),
                                      "", DalteRia.ObjType.OBJTYPE_FIELD_DEF, fldDef);

                                bRes = false;
                            }
                            else
                            {
                                bRes = SetFieldNewValue(fld, strNewValue) && bRes;
                            }
                        }
                    }
                }
            }

            FWError.HandleDalteRiaErrors(listErrors, m_app.Errors);
            return bRes;
        }

        // search the pk of the current line among the other lines that are not deleted;
        // fldPK returns the first pk field when a duplicate is found
        private bool EnsurePKIsUnique(Rowset rs, out Field fldPK)
        {
            List<String> pkValues = new List<String>();
            bool bIsUnique = false;
            var pkFDefs = rs.Fields.Where(x => x.FieldDef.IsPrimaryKey);
            int iNbPKFlds, iCurLine, iNbLines;

            iCurLine = rs.CurrentLine;
            iNbLines = rs.LineCount;
            iNbPKFlds = pkFDefs.Count();
            foreach (Field fld in pkFDefs)
                pkValues.Add(fld.Value);

            // make sure the pk is unique among all the other lines
            for (int iLine = 0; iLine < iNbLines && !bIsUnique; iLine++)
            {
                if (iLine != iCurLine && rs.ThisLineState(iLine) != LineState.LineStateDeleted)
                {
                    bIsUnique = iNbPKFlds > 0;
                    for (int iPK = 0; iPK < iNbPKFlds && bIsUnique; iPK++)
                    {
                        bIsUnique = pkValues[iPK] ==
                            pkFDefs.ElementAt(iPK).GetValue(iLine, false);
                    }
                }
            }

            // Null when no duplicate is found or the rowset has no key fields.
            fldPK = bIsUnique && iNbPKFlds > 0 ? pkFDefs.ElementAt(0) : null;

            return !bIsUnique;
        }

        /// <summary>
        /// Default implementation: validates the active line and, for a new child line,
        /// checks that its primary key is unique in the rowset.
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="rs"></param>
        /// <param name="listErrors"></param>
        /// <returns></returns>
        public virtual bool ValidateRowsetLine(Controller controller, Rowset rs, List<FWError> listErrors)
        {
            // Errors are cleared first so only this validation's errors reach listErrors.
            rs.Application.Errors.Clear();
            bool bRes = rs.ValidActiveLine(ValidateOption.Both) == ErrorCode.errNoError;

            // this part controls the RowsetTree only
            if (bRes)
            {
                // Only new child lines are checked for duplicates; the root key is left to the
                // database.
                if (rs.LineState == LineState.LineState_Insert && rs != m_rsTree.RootRowset)
                {
                    Field fldPK;
                    bRes = EnsurePKIsUnique(rs, out fldPK);
                    if (!bRes)
                    {
                        m_app.Errors.Add(ErrorCode.RSERR_PK_TRANSACTION_DUPLICATE,
                                ErrorLevel.EL_VALIDATION_ERROR,
                                DalteRiaTranslator.DalteRiaText("AlreadyDefined"), "", ObjType.OBJTYPE_FIELD_DEF, fldPK.FieldDef);
                    }
                }
            }

            FWError.HandleDalteRiaErrors(listErrors, m_app.Errors);
            return bRes;
        }
       
        public bool UpdateNodeLine(
            Controller controller,
            ITransactionCache cacheTrans, ISelectionBufferCache cacheSB, 
            Rowset rs, FormCollection formCollection, 
            out bool bIsChanged, List<FWError> listErrors)
        {
            bIsChanged = false;

            bool bRes = UpdateFieldData(formCollection, rs.Fields, listErrors, out bIsChanged);

            if (bRes)
            {
                bRes = ValidateRowsetLine(controller, rs, listErrors);
            }

            if (bRes)
            {
                // The save button's presence in the form forces a commit whatever the cache mode.
                bool bSave = formCollection[DalteRia_Save_Button_Name] != null;
                if (bSave || bIsChanged)
                {
                    // In CacheAndDelay mode a change without save only reaches the cache.
                    if (bSave || m_eCacheMode == TransactionCacheModeE.CacheAndCommit)
                    {
                        bRes = CallCCRowsetTreeValidate(listErrors);
                        if (bRes)
                        {
                            bRes = m_dataAccess.SaveToDataSource(m_rsTree, listErrors);

                            if (bRes && cacheSB != null)
                            {
                                cacheSB.Invalidate();
                            }
                        }
                    }

                    // we may save to the cache whenever the user presses 'save' only or not
                    // (delayed commit scenario)
                    cacheTrans.SaveDataToCache(rs.RowsetTree);
                }
            }

            return bRes;
        }
        #endregion

        #region 'Default Framework objects' instantiation

        /// <summary>
        /// Application.DataConnection commit and rollback are handled there!
        /// </summary>
        protected class TransactionDataAccessDefault : ITransactionDataAccess
        {
            protected TransactionController m_controllerFather;

            public TransactionDataAccessDefault(TransactionController controllerFather)
            {
                m_controllerFather = controllerFather;
            }

            bool ITransactionDataAccess.ReadFromDataSource(RowsetTree rsTree, string[] arrKey, List<FWError> listErrors)
            {
                rsTree.Application.Errors.Clear();

                // A tree def whose SQL commands cannot be built throws instead of returning false.
                if (rsTree.RowsetTreeDef.BuildSqlCommand() != ErrorCode.errNoError)
                {
                    throw new Exception(
                        "Cannot build SQL Commands for RowsetTree: " +
                        rsTree.RowsetTreeDef.Name);
                }

                bool bRes = rsTree.ReadFromDbUsingPrimaryKey(arrKey, true) == ErrorCode.errNoError;

                int iErr = FWError.HandleDalteRiaErrors(listErrors, rsTree.Application.Errors);

                // A successful read with no root line is still a failure; Err_ItemNotFoundInDb is
                // added only if no toolkit error already explains it.
                if (bRes && rsTree.RootRowset.LineCount == 0)
                {
                    if (iErr == 0)
                    {
                        // to avoid processing for nothing since FW err is duplicate of DalteRia err
                        listErrors.Add(new FWError(ErrorCodeE.Err_ItemNotFoundInDb));
                    }

                    bRes = false;
                }

                return bRes;
            }

            bool ITransactionDataAccess.SaveToDataSource(RowsetTree rsTree, List<FWError> listErrors)
            {
                Application app = rsTree.Application;

                app.Errors.Clear();

                if (rsTree.RowsetTreeDef.BuildSqlCommand() != ErrorCode.errNoError)
                {
                    throw new Exception(
                        "Cannot build SQL Commands for RowsetTree: " +
                        rsTree.RowsetTreeDef.Name);
                }

                bool bRes = rsTree.UpdateToDb(false) == ErrorCode.errNoError;

                FWError.HandleDalteRiaErrors(listErrors, rsTree.Application.Errors);

                // Commit is followed by ResetState so saved lines no longer count as pending; a
                // failure rolls the whole connection back.
                if (bRes)
                {
                    app.DataConnection.Commit();
                    rsTree.ResetState();
                }
                else
                {
                    app.DataConnection.Rollback();
                }


                return bRes;
            }
        }
        #endregion
    }
}
