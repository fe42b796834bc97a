namespace DalteRiaDiff
{
    /// <summary>
    /// One block of a text diff. Positions are zero-based item (line or word) indexes into the
    /// two texts and ranges are inclusive. A Deleted block has no right range: RightFirstPos and
    /// RightLastPos both give the index in the right text where the deleted items would stand;
    /// an Inserted block likewise gives that index in the left text.
    /// </summary>
    public class SCDiffChange
    {
        private readonly BlockOperation m_operation;
        private readonly int m_iLeftFirstPos;
        private readonly int m_iLeftLastPos;
        private readonly int m_iRightFirstPos;
        private readonly int m_iRightLastPos;

        public SCDiffChange(BlockOperation operation, int iLeftFirstPos, int iLeftLastPos, int iRightFirstPos, int iRightLastPos)
        {
            m_operation = operation;
            m_iLeftFirstPos = iLeftFirstPos;
            m_iLeftLastPos = iLeftLastPos;
            m_iRightFirstPos = iRightFirstPos;
            m_iRightLastPos = iRightLastPos;
        }

        public BlockOperation Operation { get { return m_operation; } }
        public int LeftFirstPos { get { return m_iLeftFirstPos; } }
        public int LeftLastPos { get { return m_iLeftLastPos; } }
        public int RightFirstPos { get { return m_iRightFirstPos; } }
        public int RightLastPos { get { return m_iRightLastPos; } }
    }
}
