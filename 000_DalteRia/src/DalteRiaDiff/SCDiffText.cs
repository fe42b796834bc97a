using System;
using System.Collections.Generic;

namespace DalteRiaDiff
{
    /// <summary>
    /// Text diff: the texts are cut into lines on '\n' (or into words on white space) and the
    /// shortest edit script between the two item lists (Myers) is turned into blocks in ascending
    /// order. A run of removed items followed or preceded by added ones with no common item
    /// between them is one Changed block. An empty text has no line.
    /// </summary>
    public class SCDiffText
    {
        public SCDiffText()
        {
        }

        public List<SCDiffChange> GetDiffText(string strTextLeft, string strTextRight, bool bWordByWordDiff)
        {
            string[] arrLeft = SplitText(strTextLeft, bWordByWordDiff);
            string[] arrRight = SplitText(strTextRight, bWordByWordDiff);
            bool[] arrLeftKept;
            bool[] arrRightKept;
            List<SCDiffChange> arrChanges = new List<SCDiffChange>();
            int iLeft = 0, iRight = 0;

            FindCommonItems(arrLeft, arrRight, out arrLeftKept, out arrRightKept);
            while (iLeft < arrLeft.Length || iRight < arrRight.Length)
            {
                if (iLeft < arrLeft.Length && iRight < arrRight.Length && arrLeftKept[iLeft] && arrRightKept[iRight])
                {
                    iLeft++;
                    iRight++;
                    continue;
                }
                int iLeftFirst = iLeft, iRightFirst = iRight;
                while (iLeft < arrLeft.Length && !arrLeftKept[iLeft])
                    iLeft++;
                while (iRight < arrRight.Length && !arrRightKept[iRight])
                    iRight++;
                if (iLeft > iLeftFirst && iRight > iRightFirst)
                    arrChanges.Add(new SCDiffChange(BlockOperation.Changed, iLeftFirst, iLeft - 1, iRightFirst, iRight - 1));
                else if (iLeft > iLeftFirst)
                    arrChanges.Add(new SCDiffChange(BlockOperation.Deleted, iLeftFirst, iLeft - 1, iRight, iRight));
                else
                    arrChanges.Add(new SCDiffChange(BlockOperation.Inserted, iLeft, iLeft, iRightFirst, iRight - 1));
            }
            return arrChanges;
        }

        private static string[] SplitText(string strText, bool bWordByWordDiff)
        {
            if (string.IsNullOrEmpty(strText))
                return new string[0];
            if (bWordByWordDiff)
                return strText.Split(new char[] { ' ', '\t', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            return strText.Split('\n');
        }

        /// <summary>
        /// Marks the items of a longest common subsequence, found by Myers' greedy O((N+M)D)
        /// search. Before step d the frontier diagonals -d-1..d+1 are kept, to walk the path back.
        /// </summary>
        private static void FindCommonItems(string[] arrLeft, string[] arrRight, out bool[] arrLeftKept, out bool[] arrRightKept)
        {
            int n = arrLeft.Length, m = arrRight.Length, o = n + m + 1;
            int[] v = new int[2 * o + 1];
            List<int[]> arrTrace = new List<int[]>();
            int d, k, x, y;

            arrLeftKept = new bool[n];
            arrRightKept = new bool[m];
            for (d = 0; ; d++)
            {
                int[] vKept = new int[2 * d + 3];
                Array.Copy(v, o - d - 1, vKept, 0, vKept.Length);
                arrTrace.Add(vKept);
                for (k = -d; k <= d; k += 2)
                {
                    if (k == -d || (k != d && v[o + k - 1] < v[o + k + 1]))
                        x = v[o + k + 1];
                    else
                        x = v[o + k - 1] + 1;
                    y = x - k;
                    while (x < n && y < m && string.Equals(arrLeft[x], arrRight[y], StringComparison.Ordinal))
                    {
                        x++;
                        y++;
                    }
                    v[o + k] = x;
                    if (x >= n && y >= m)
                        break;
                }
                if (k <= d)
                    break;
            }

            // Back from (n, m): step d came from diagonal k+1 (an added item) or k-1 (a removed
            // one), then the common items ran along diagonal k.
            x = n;
            y = m;
            for (; d > 0; d--)
            {
                int[] vPrev = arrTrace[d];
                k = x - y;
                bool bAdded = k == -d || (k != d && vPrev[k + d] < vPrev[k + d + 2]);
                int kPrev = bAdded ? k + 1 : k - 1;
                int xStart = vPrev[kPrev + d + 1];
                int xMid = bAdded ? xStart : xStart + 1;
                for (; x > xMid; x--, y--)
                {
                    arrLeftKept[x - 1] = true;
                    arrRightKept[y - 1] = true;
                }
                x = xStart;
                y = xStart - kPrev;
            }
            for (; x > 0; x--, y--)
            {
                arrLeftKept[x - 1] = true;
                arrRightKept[y - 1] = true;
            }
        }
    }
}
