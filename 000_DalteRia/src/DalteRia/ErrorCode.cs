/*
 * Numbers the results that engine operations report. ErrorResult converts these values to and from
 * ints, and Errors.Add accepts them in place of a raw number.
 */
namespace DalteRia
{
    // The framework's ErrorCode enum.
    public enum ErrorCode
    {
        /// <summary>
        /// Zero is the only success value, and a default ErrorResult also holds it.
        /// </summary>
        errNoError = 0,
        errGeneralException = 1,
        errOutOfMemory = 2,
        errProgOrModAlreadyExist = 3,
        errSectNotFound = 4,
        errSysNotFound = 5,
        errUniqueKeyConstraint = 6,
        geECREATOR = 7,
        InvalidUserOrPwd = 8,
        IncorrectPassword = 9,
        RSERR_CANT_CHANGE_PK = 10,
        RSERR_PK_TRANSACTION_DUPLICATE = 11,
        Err_JoinFldNoMatch = 12,
        Err_CannotInterpretRemotingResults = 13,
        NotFound = 14,
        ValueRequired = 15,
        InvalidValue = 16,
        ConnectionFailed = 17,
        ProgramNotFound = 18,
        LoginCancelled = 19
    }
}
