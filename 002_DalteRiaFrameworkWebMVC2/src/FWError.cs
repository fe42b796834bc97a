/*
 * Turns framework error codes, repository errors and serializable errors into one serializable
 * framework error type. The code constructor passes the code as the error number with fatal level,
 * source "Framework" and an empty message, then builds the message by switching on that number and
 * checking the parameter count each code requires. The other two constructors copy an existing
 * error and never build a message. HandleDalteRiaErrors moves every error out of a repository
 * error collection into a list of framework errors and empties the collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalteRia.Toolkit;

namespace DalteRia.Framework.Web.MVC2
{
    /////////////////////////////////////////////////////////////////////////////////
    /// @class  FWError
    ///
    /// @brief  A custom error class for the ASP.NET Framework.
    /////////////////////////////////////////////////////////////////////////////////
    [Serializable]
    public class FWError : SerializableError
    {
        /////////////////////////////////////////////////////////////////////////////////
        /// @fn FWError             
        ///
        /// @brief  Creates a framwork-specific error based on the specified error code.
        ///
        /// @param  eErrCode    The error code.
        /// @param  arrParams   Parameters used for constructing a message. The error
        ///                     code specifies how many parameters are needed. If the 
        ///                     parameters passed do not match the expected, then an exception is thrown.
        /////////////////////////////////////////////////////////////////////////////////
        public FWError( ErrorCodeE eErrCode, params String[] arrParams ) :
            base( ErrorLevel.FATAL_ERROR, (int)eErrCode, String.Empty, "Framework", (ObjType)(-1), null )
        {
            // The message is filled in after the base constructor has stored the code as Number,
            // because GetErrorMessage switches on Number. A wrong parameter count or a code with
            // no case throws, so the object is never built.
            Msg = GetErrorMessage( arrParams );
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn FWError             
        ///
        /// @brief  Creates a Framework error based on the specified repError.
        ///
        /// @param  repError    The RepError.
        /////////////////////////////////////////////////////////////////////////////////
        public FWError( Error repError ): base( repError )
        {
        }

        /// <summary>
        /// Copies every field of the source error, so the new error has the same level, number,
        /// message, source, object type and object name.
        /// </summary>
        public FWError( SerializableError err ): base( err.Level, err.Number, err.Msg, err.Source, err.ObjType, err.ObjName)
        {
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @property   IsFrameworError
        ///
        /// @brief  Gets a value indicating whether this instance is framwork error.
        /////////////////////////////////////////////////////////////////////////////////
        public Boolean IsFrameworError
        {
            // A negative Number is the only test. The code constructor sets Number from the enum
            // value, so the result depends on the values in ErrorCodeE.
            get { return this.Number < 0; }
        }

        /// <summary>
        /// Applies to the error codes that take a fixed number of parameters. The count must match
        /// exactly.
        /// </summary>
        private void ValidateParameterCount( String[] arrParams, Int32 iParamCount )
        {
            if( arrParams.Length != iParamCount )
            {
                // For example, passing two parameters where one is required gives "arrParams must
                // contain exactly 1 parameter(s)".
                throw new ArgumentException(String.Format("arrParams must contain exactly {0} parameter(s)", iParamCount ));
            }
        }

        /// <summary>
        /// Returns the message text for the code in Number. It either returns a non-null string or
        /// throws.
        /// </summary>
        private String GetErrorMessage( String[] arrParams )
        {
            String strRetValue = null;
            // Number holds the int passed to the base constructor, so casting it back gives the
            // original ErrorCodeE value.
            switch( (ErrorCodeE)Number )
            {
                case ErrorCodeE.Err_NodeNameInvalid:
                    ValidateParameterCount( arrParams, 1 );
                    // A String[] converts to the object[] parameter of String.Format, so each
                    // element fills a placeholder in order. For example, { "Customer" } gives
                    // "Unable to find the node: Customer".
                    strRetValue = String.Format( "Unable to find the node: {0}", arrParams );
                    break;
                case ErrorCodeE.Err_CannotFindPK:
                    ValidateParameterCount( arrParams, 1 );
                    strRetValue = String.Format( "Unable to find the primary key: {0}", arrParams );
                    break;
                case ErrorCodeE.Err_NoParentKeyForCreate:
                    ValidateParameterCount( arrParams, 0 );
                    strRetValue = "Attempt to create a non-root element without specifying its parent key";
                    break;
                case ErrorCodeE.Err_ItemNotFoundInDb:
                    ValidateParameterCount( arrParams, 0 );
                    strRetValue = "The item is not found";
                    break;
                case ErrorCodeE.Err_CannotLoadSelectionBuffer:
                    // Takes either three parameters (Rep++ code, DB code, DB message) or a single
                    // free-form message. For example, { "12", "-803", "dup" } fills all three
                    // placeholders, while { "timeout" } is appended after the fixed sentence.
                    if( arrParams.Length == 3 )
                    {
                        strRetValue = String.Format( "Cannot load the selection buffer from the DB. Rep++ Error Code: {0}. DB Error Code: {1}. DB Error Message: {2}", arrParams );
                    }
                    else if( arrParams.Length == 1 )
                    {
                        strRetValue = String.Format( "Cannot load the selection buffer from the DB. {0}", arrParams );
                    }
                    else
                    {
                        // Any count other than 1 or 3 is never 3 here, so this call always throws.
                        // That means strRetValue can't be left null for this code.
                        ValidateParameterCount( arrParams, 3 );
                    }
                    break;
                case ErrorCodeE.Err_SelectionBufferNotSupported:
                    ValidateParameterCount( arrParams, 0 );
                    strRetValue = "This application does not have a selection buffer";
                    break;
                case ErrorCodeE.Err_CannotDelete:
                    ValidateParameterCount( arrParams, 0 );
                    strRetValue = "Cannot delete a line";
                    break;
                case ErrorCodeE.Err_CannotAddLine:
                    ValidateParameterCount( arrParams, 0 );
                    strRetValue = "Cannot add a new line";
                    break;
                case ErrorCodeE.Err_NoPK:
                    ValidateParameterCount( arrParams, 0 );
                    strRetValue = "No key was specified";
                    break;
                // Takes the same one-or-three parameter forms as the selection-buffer case, and
                // any other count throws in the same way.
                case ErrorCodeE.Err_CannotLoadTransaction:
                    if( arrParams.Length == 3 )
                    {
                        strRetValue = String.Format( "Cannot load the transaction from the DB. Rep++ Error Code: {0}. DB Error Code: {1}. DB Error Message: {2}", arrParams );
                    }
                    else if( arrParams.Length == 1 )
                    {
                        strRetValue = String.Format( "Cannot load the transaction from the DB. {0}", arrParams );
                    }
                    else
                    {
                        ValidateParameterCount( arrParams, 3 );
                    }
                    break;
                // Takes the same one-or-three parameter forms, with "save" wording. A count of 0,
                // 2 or 4 throws through the else branch.
                case ErrorCodeE.Err_CannotSaveTransaction:
                    if( arrParams.Length == 3 )
                    {
                        strRetValue = String.Format( "Cannot save the transaction to the DB. Rep++ Error Code: {0}. DB Error Code: {1}. DB Error Message: {2}", arrParams );
                    }
                    else if( arrParams.Length == 1 )
                    {
                        strRetValue = String.Format( "Cannot save the transaction to the DB. {0}", arrParams );
                    }
                    else
                    {
                        ValidateParameterCount( arrParams, 3 );
                    }
                    break;
                case ErrorCodeE.Err_InvalidPK:
                    ValidateParameterCount( arrParams, 0 );
                    strRetValue = "The key specified is invalid";
                    break;
                case ErrorCodeE.Err_UserCancelled:
                    // With no parameters the default sentence is used. Otherwise the first
                    // parameter becomes the whole message and any further parameters are ignored.
                    if( arrParams.Length == 0 )
                    {
                        strRetValue = "The user cancelled the operation";
                    }
                    else
                    {
                        strRetValue = arrParams[0];
                    }
                    break;
                // This code and the next two have no count check, so any parameters passed are
                // ignored.
                case ErrorCodeE.Err_OpCanceledNoErr:
                    strRetValue = "An operation was canceled and no errors were specified";
                    break;
                case ErrorCodeE.Err_OpAcceptedWithErr:
                    strRetValue = "An operation was accepted and an error was specified";
                    break;
                case ErrorCodeE.Err_ActionNotAuthorized:
                    strRetValue = "The requested action is not authorized in this context";
                    break;
                case ErrorCodeE.Err_NodeIsAlreadyRoot:
                    ValidateParameterCount( arrParams, 1 );
                    strRetValue = String.Format("The specified node is already a root node: {0}", arrParams );
                    break;
                case ErrorCodeE.Err_CannotFindSearchMathod:
                    ValidateParameterCount( arrParams, 1 );
                    strRetValue = String.Format("The requested search method does not exist: {0}", arrParams );
                    break;
                case ErrorCodeE.Err_CannotFindField:
                    ValidateParameterCount( arrParams, 1 );
                    strRetValue = String.Format("The requested field does not exist: {0}", arrParams );
                    break;
                case ErrorCodeE.Err_CannotFindRowsetDef:
                    ValidateParameterCount( arrParams, 1 );
                    strRetValue = String.Format("Unable to find the rowset definition: {0}", arrParams );
                    break;
                case ErrorCodeE.Err_CannotGetNextSeq:
                    ValidateParameterCount( arrParams, 1 );
                    strRetValue = String.Format("The node has no parent node: {0}", arrParams );
                    break;
                // Any code without a case, including values cast from other numbers, throws a
                // plain Exception rather than ArgumentException.
                default:
                    throw new Exception( "Unkown error code.");
            }
            return strRetValue;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn HandleDalteRiaErrors          
        ///
        /// @brief  Moves Rep++ erros to a list of framework errors and clears the error inputErrors.
        ///
        /// @param          listErrors  List to add errors into.
        /// @param          errs        Error inputErrors to take messages from and clear.
        ///
        /// @return The number of errors messages handled.
        /////////////////////////////////////////////////////////////////////////////////
        public static Int32 HandleDalteRiaErrors( List<FWError> listErrors, Errors errs )
        {
            // Counts the errors as they are added, so the result equals the number of FWError
            // objects appended to listErrors.
            Int32 iCountErrors = 0;
            foreach( Error err in errs )
            {
                // Uses the Error constructor, so each copy keeps the repository error's data and
                // no message is rebuilt.
                listErrors.Add( new FWError( err ) );
                iCountErrors++;
            }
            // The collection is cleared only after the loop has copied every error, so nothing in
            // errs is lost, and the caller's collection comes back empty.
            errs.Clear();
            // For example, an errs holding three errors adds three entries to listErrors, returns
            // 3 and leaves errs empty. An empty errs returns 0 and adds nothing.
            return iCountErrors;
        }

    }
}
