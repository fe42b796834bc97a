using System;
using System.Web.Mvc;

namespace DalteRia.Framework.Web.MVC2
{
    /// <summary>
    /// Framework error codes; all are negative.
    /// </summary>
    public enum ErrorCodeE
    {
        /// <summary>
        /// Problem if the name doesn't corrent in the Model or Rowset cache
        /// </summary>
        Err_NodeNameInvalid = -1,
        /// <summary>
        /// Problem when the key is not found to find rows
        /// </summary>
        Err_CannotFindPK = -2,
        /// <summary>
        /// Problem to create a new child rowset if the parentKey not be transmited
        /// </summary>
        Err_NoParentKeyForCreate = -3,
        /// <summary>
        /// Problem when the key is not found in db
        /// </summary>
        Err_ItemNotFoundInDb = -4,
        /// <summary>
        /// Problem when the selection buffer is not loaded
        /// </summary>
        Err_CannotLoadSelectionBuffer = -5,
        /// <summary>
        /// Problem if the Selection Buffer does not have a primary key to select a line
        /// </summary>
        Err_SelectionBufferNotSupported = -6,
        /// <summary>
        /// Problem when a line is not deleted in transaction
        /// </summary>
        Err_CannotDelete = -7,
        /// <summary>
        /// Problem when a line is not inserted in transaction
        /// </summary>
        Err_CannotAddLine = -8,
        /// <summary>
        /// Problem: pk can't not be null
        /// </summary>
        Err_NoPK = -9,
        /// <summary>
        /// Problem appears during load of transaction with rowset tree
        /// </summary>
        Err_CannotLoadTransaction = -10,
        /// <summary>
        /// Message indicate that the transaction is not saved because some problems appear during save to db
        /// appear in the manager
        /// </summary>
        Err_CannotSaveTransaction = -11,
        /// <summary>
        /// Problem with the key in the current row[] when change primary key
        /// </summary>
        Err_InvalidPK = -12,
        /// <summary>
        /// User cancelled
        /// </summary>
        Err_UserCancelled = -13,
        /// <summary>
        /// The operation was cancelled without any error being reported.
        /// </summary>
        Err_OpCanceledNoErr = -14,
        /// <summary>
        /// The operation was accepted although errors were reported.
        /// </summary>
        Err_OpAcceptedWithErr = -15,
        /// <summary>
        /// Not authorized to act
        /// </summary>
        Err_ActionNotAuthorized = -16,
        /// <summary>
        /// NODE is already the root, can't save a root as child
        /// </summary>
        Err_NodeIsAlreadyRoot = -17,
        /// <summary>
        /// Problem appear during search of the search method in the app
        /// </summary>
        Err_CannotFindSearchMathod = -18,
        /// <summary>
        /// Problem appear during search of the field
        /// </summary>
        Err_CannotFindField = -19,
        /// <summary>
        /// No node of the rowset tree has the requested name
        /// </summary>
        Err_CannotFindRowsetDef = -20,
        /// <summary>
        /// The node has no parent to go to
        /// </summary>
        Err_CannotGetNextSeq = -21
    }
}
