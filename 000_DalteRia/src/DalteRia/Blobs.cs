using System;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DalteRia
{
    /// <summary>Creates blobs from files, the clipboard or the database.</summary>
    public class Blobs
    {
        private readonly Application m_app;

        internal Blobs(Application app)
        {
            m_app = app;
        }

        public Blob CreateFromNativeFile(string strFile, BlobType eType, out int iReturnCode)
        {
            iReturnCode = 0;
            try
            {
                return new Blob(eType, File.ReadAllBytes(strFile));
            }
            catch (IOException)
            {
                iReturnCode = (int)ErrorCode.errGeneralException;
                return null;
            }
        }

        /// <summary>A blob of the clipboard's blob data (Blob.SaveToClip), image or text (or rich text); null when the clipboard has none.</summary>
        public Blob CreateFromClip(BlobType eType, out int iReturnCode)
        {
            iReturnCode = 0;
            byte[] data = Clipboard.GetData(DataFormats.Serializable) as byte[];
            if (data != null)
                return new Blob(eType, data);
            System.Drawing.Image image = Clipboard.ContainsImage() ? Clipboard.GetImage() : null;
            if (image != null)
                using (MemoryStream ms = new MemoryStream())
                {
                    image.Save(ms, ImageFormat.Png);
                    return new Blob(eType, ms.ToArray());
                }
            if (Clipboard.ContainsText())
                return new Blob(eType, Encoding.UTF8.GetBytes(Clipboard.GetText(eType == BlobType.CONVERTED_RICHTEXT ? TextDataFormat.Rtf : TextDataFormat.Text)));
            iReturnCode = (int)ErrorCode.NotFound;
            return null;
        }

        /// <summary>Reads a blob with a query whose rows are the chunks in order (first column, Base64); iCount gets their number.</summary>
        public Blob CreateFromDb(SqlCommand cmd, out int iCount)
        {
            iCount = 0;
            SqlCursor cur;
            if (cmd.Execute(out cur) != 0)
                return null;
            using (MemoryStream ms = new MemoryStream())
            {
                using (cur)
                    while (cur.Fetch() == 0)
                    {
                        byte[] chunk = null;
                        if (cur.GetColumnRawValue(0, ref chunk) == 0)
                            ms.Write(chunk, 0, chunk.Length);
                        iCount++;
                    }
                return new Blob(BlobType.Blob_Other, ms.ToArray());
            }
        }
    }
}
