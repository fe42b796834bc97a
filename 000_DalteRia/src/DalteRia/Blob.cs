using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DalteRia
{
    /// <summary>Binary data (an image, a text, a file) that travels to the database in numbered chunks.</summary>
    public class Blob : IDisposable
    {
        private byte[] m_data;

        internal Blob(BlobType eType, byte[] data)
        {
            Type = eType;
            m_data = data ?? new byte[0];
        }

        public BlobType Type { get; private set; }
        public int Size { get { return m_data.Length; } }
        public byte[] Data { get { return m_data; } }

        /// <summary>
        /// Writes the data with a statement run once per chunk: the chunk (Base64) goes to the
        /// data host variable and its number, from 1, to the sequence host variable. 0 when done.
        /// </summary>
        public int SaveToDb(SqlCommand cmd, string strDataParam, string strSeqParam, int iChunkSize)
        {
            int iSeq = 0;
            for (int iPos = 0; iPos < m_data.Length || iSeq == 0; iPos += iChunkSize)
            {
                int n = Math.Max(0, Math.Min(iChunkSize, m_data.Length - iPos));
                cmd.SetParameterValue(strDataParam, Convert.ToBase64String(m_data, iPos, n));
                cmd.SetParameterValue(strSeqParam, (++iSeq).ToString());
                int ret = cmd.Execute();
                if (ret != 0)
                    return ret;
            }
            return 0;
        }

        public int SaveToNativeFile(string strFile)
        {
            File.WriteAllBytes(strFile, m_data);
            return 0;
        }

        /// <summary>Puts the data on the clipboard: text for text blobs, else the data (and the image for pictures).</summary>
        public int SaveToClip()
        {
            if (Type == BlobType.TEXT || Type == BlobType.CONVERTED_RICHTEXT)
                Clipboard.SetText(Encoding.UTF8.GetString(m_data), Type == BlobType.CONVERTED_RICHTEXT ? TextDataFormat.Rtf : TextDataFormat.Text);
            else
            {
                // the data themselves (what Blobs.CreateFromClip reads back), an image too when they are one
                DataObject data = new DataObject(DataFormats.Serializable, m_data);
                using (MemoryStream ms = new MemoryStream(m_data))
                    try
                    {
                        data.SetImage(new System.Drawing.Bitmap(ms));
                    }
                    catch (ArgumentException)
                    {
                    }
                Clipboard.SetDataObject(data, true);
            }
            return 0;
        }

        public void Dispose()
        {
            m_data = new byte[0];
        }
    }
}
