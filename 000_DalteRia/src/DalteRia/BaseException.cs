using System;

namespace DalteRia
{
    /// <summary>The framework's exception, the one its callers catch around engine calls.</summary>
    public class BaseException : ApplicationException
    {
        public BaseException(string strMessage) : base(strMessage)
        {
        }
    }
}
