/*
 * Wraps an int result code so it can be passed as an int, an ErrorCode or an ErrorResult.
 * Conversions are implicit both ways with int and implicit from ErrorCode. Turning it back into an
 * ErrorCode needs an explicit cast, because any int may be stored. The equality operators compare
 * the stored number against each of the three forms.
 */
namespace DalteRia
{
    /// <summary>
    /// The result of an engine operation: 0 when done, else an ErrorCode. Callers keep it as an
    /// int or compare it with an ErrorCode; both read the same value.
    /// </summary>
    public struct ErrorResult
    {
        /// <summary>
        /// The raw code; a default-constructed ErrorResult holds 0, the same value as errNoError.
        /// </summary>
        private readonly int m_iValue;

        public ErrorResult(int iValue)
        {
            m_iValue = iValue;
        }

        public static implicit operator int(ErrorResult r) { return r.m_iValue; }
        public static implicit operator ErrorResult(int i) { return new ErrorResult(i); }
        public static implicit operator ErrorResult(ErrorCode e) { return new ErrorResult((int)e); }
        /// <summary>
        /// Explicit because the stored int need not name a defined member; the cast keeps the
        /// number as it is.
        /// </summary>
        public static explicit operator ErrorCode(ErrorResult r) { return (ErrorCode)r.m_iValue; }

        public static bool operator ==(ErrorResult a, ErrorResult b) { return a.m_iValue == b.m_iValue; }
        public static bool operator !=(ErrorResult a, ErrorResult b) { return a.m_iValue != b.m_iValue; }
        public static bool operator ==(ErrorResult a, ErrorCode b) { return a.m_iValue == (int)b; }
        public static bool operator !=(ErrorResult a, ErrorCode b) { return a.m_iValue != (int)b; }
        public static bool operator ==(ErrorResult a, int b) { return a.m_iValue == b; }
        public static bool operator !=(ErrorResult a, int b) { return a.m_iValue != b; }

        /// <summary>
        /// Only a boxed ErrorResult can compare equal here; an ErrorCode or int passed as object
        /// does not, so use the == overloads for those.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ErrorResult && ((ErrorResult)obj).m_iValue == m_iValue;
        }

        public override int GetHashCode()
        {
            return m_iValue;
        }

        /// <summary>
        /// Defined codes print their member name, so 6 gives errUniqueKeyConstraint, while an
        /// undefined code such as 99 prints as the digits 99.
        /// </summary>
        public override string ToString()
        {
            return ((ErrorCode)m_iValue).ToString();
        }
    }
}
