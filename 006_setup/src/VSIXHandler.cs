/*
 * Wraps an Open Packaging Conventions package, the format a VSIX file uses. Setup can copy a
 * template to a temporary file, then add, replace, read and recompress files inside it by relative
 * name. CreateTmpFromTemplate is the entry point that copies the template, opens the copy
 * read-write and hands the open package to a new handler. The handler owns the package until Close
 * or Dispose flushes and closes it. Each file operation turns a relative name into a part URI
 * through GetUri, and writes pick a content type from the extension. After Close the package field
 * is null, so any later file operation meets a null package.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Packaging;
using System.IO;
using Microsoft.Win32;

namespace setup
{
    public class VSIXHandler : IDisposable
    {
        /// <summary>
        /// On success the temp file holds the copy and pack is open on it; on a failed copy pack
        /// stays null, strOutFileName is reset to null and false is returned.
        /// </summary>
        protected static bool CreateTmpVsixFromTemplate(string strSrcFileName, out Package pack, out string strOutFileName)
        {
            bool bRes = false;
            pack = null;

            strOutFileName = Path.GetTempFileName();
            if (SetupZoneIdentifier.SafeCopy(strSrcFileName, strOutFileName, (ILog)null))
            {
                // Clears any read-only or other attribute on the copy so that it can be opened
                // with write access.
                File.SetAttributes(strOutFileName, FileAttributes.Normal);
                pack = Package.Open(strOutFileName, FileMode.Open, FileAccess.ReadWrite);
                bRes = true;
            }
            else
            {
                strOutFileName = null;
            }

            return bRes;
        }

        /// <summary>
        /// Returns null when the copy fails; otherwise the caller owns the handler and must dispose
        /// it to flush changes into PackageFileName.
        /// </summary>
        public static VSIXHandler CreateTmpFromTemplate(string strSrcFileName)
        {
            VSIXHandler ret = null;
            if (CreateTmpVsixFromTemplate(strSrcFileName, out Package package, out string strOutFileName))
            {
                ret = new VSIXHandler(strOutFileName, package);
            }
            return ret;
        }
        /// <summary>
        /// The open package this handler writes to; null when no package was given and after Close.
        /// </summary>
        protected Package m_package;

        /// <summary>
        /// Builds a handler with no package: file operations on it would reach a null package, so
        /// it only serves Close and Dispose or a subclass that sets m_package.
        /// </summary>
        public VSIXHandler()
        {
            this.PackageFileName = null;
            this.m_package = null;
        }

        protected VSIXHandler(string strPackageFileName, Package pack)
        {
            PackageFileName = strPackageFileName;
            this.m_package = pack;
        }

        public virtual void Dispose()
        {
            Close();
        }

        // e.g. "/file1.txt"
        protected virtual Uri GetUri(string strFileRelName)
        {
            // The part name is given with '/' and no "./" prefix: Mono's PackUriHelper keeps both '\\'
            // and "./" in the part name, so the part would not be found.
            Uri ret =  PackUriHelper.CreatePartUri(new Uri(strFileRelName.TrimStart(new char[] { '/' }).Replace('\\', '/'), UriKind.Relative));
            return ret;
        }

        /// <summary>
        /// Path of the temporary package file; Close leaves this file on disk for the caller.
        /// </summary>
        public string PackageFileName { get; private set; }

        private string GetContentTypeFromExt(string strExt)
        {
            string ret;
            // Only the extension is lower-cased: Mono accepts the root name in capitals only.
            string regKey = "HKEY_CLASSES_ROOT\\" + strExt.ToLower();

            // The registry's Content Type for the extension wins; the table below applies only
            // when that value is missing or empty, and any extension not listed there becomes
            // application/octet-stream.
            ret = Registry.GetValue(regKey, "Content Type", null) as string;
            if (string.IsNullOrEmpty(ret))
            {
                switch (strExt.ToLower())
                {
                    case ".json": ret = "application/json";
                        break;
                    case ".js": ret = "application/javascript";
                        break;
                    case ".txt":
                    case ".pkgdef":
                    case ".cs":
                    case ".vb":
                    case ".csproj":
                    case ".vbproj": ret = "text/plain";
                        break;
                    case ".xml":
                    case ".vsixmanifest":
                    case ".vstemplate": ret = "text/xml";
                        break;
                    case ".htm":
                    case ".html": ret = "text/html";
                        break;
                    case ".rtf": ret = "application/rtf";
                        break;
                    case ".pdf": ret = "application/pdf";
                        break;
                    case ".png": ret = "image/png";
                        break;
                    case ".gif": ret = "image/gif";
                        break;
                    case ".jpg":
                    case ".jpeg": ret = "image/jpg";
                        break;
                    case ".tiff": ret = "image/tiff";
                        break;
                    case ".config":
                    case ".resx":
                    case ".settings": ret = "application/xml";
                        break;
                    case ".vsix":
                    case ".zip": ret = "application/zip";
                        break;
                    default: ret = "application/octet-stream";
                        break;
                }
            }
            return ret;
        }

        // e.g. strFileRelName = "/file1.txt"
        public virtual void AddFile(Stream streamFile, string strFileRelName, CompressionOption eCompression)
        {
            PackagePart packagePart;
            Uri partUri;

            string strExt = Path.GetExtension(strFileRelName);
            string strMimeType = GetContentTypeFromExt(strExt);
            partUri = GetUri(strFileRelName);
            // A part already at that name is deleted first, so adding a file twice replaces its
            // content instead of failing on a duplicate part.
            if (m_package.PartExists(partUri))
            {
                m_package.DeletePart(partUri);
            }

            packagePart = m_package.CreatePart(partUri, strMimeType, eCompression);

            Stream stream = packagePart.GetStream();
            byte[] buffer = new byte[4096];
            int bytesRead;
            // Copies in 4096-byte chunks until Read returns 0; the source is read from its current
            // position and is not closed here, so the caller keeps ownership of it.
            do
            {
                bytesRead = streamFile.Read(buffer, 0, buffer.Length);
                if (bytesRead != 0)
                { // destination stream may have already internal buffers
                    stream.Write(buffer, 0, bytesRead);
                }
            }
            while (bytesRead != 0);
            // Only the part stream is closed here; the package itself stays open until Close.
            stream.Close();
        }
        public virtual void AddFile(Stream streamFile, string strFileRelName)
        {
            AddFile(streamFile, strFileRelName, CompressionOption.Normal);
        }
        public virtual void AddFile(string strFileFullPath, string strFileRelName, CompressionOption eCompression)
        {
            using (Stream stream = System.IO.File.OpenRead(strFileFullPath))
            {
                AddFile(stream, strFileRelName, eCompression);
            }
        }
        public virtual void AddFile(string strFileFullPath, string strFileRelName)
        {
            AddFile(strFileFullPath, strFileRelName, CompressionOption.Normal);
        }

        public virtual void WriteFileBytes(byte[] arrData, string strFileRelName, CompressionOption eCompression)
        {
            using (MemoryStream stream = new MemoryStream(arrData))
            {
                AddFile(stream, strFileRelName, eCompression);
            }
        }
        public virtual void WriteFileBytes(byte[] arrData, string strFileRelName)
        {
            WriteFileBytes(arrData, strFileRelName, CompressionOption.Normal);
        }        
        public virtual void WriteFileText(string strFileContent, string strFileRelName)
        {
            // Text is stored as UTF-8 bytes, without a byte-order mark, at Normal compression.
            WriteFileBytes(Encoding.UTF8.GetBytes(strFileContent), strFileRelName);
        }

        public virtual byte[] ReadFileBytes(string strFileRelName)
        {
            byte[] arrData, bufferOut;
            int bufferSize, dataSize;

            // GetPart throws when no part has that name, so a missing file surfaces as an
            // exception rather than as a null result.
            PackagePart packagePart = m_package.GetPart(GetUri(strFileRelName));
            Stream stream = packagePart.GetStream(FileMode.Open, FileAccess.Read);
            using (stream)
            {
                // The array is sized from the stream length up front, and each chunk is copied at
                // the running offset dataSize, so reads of 4096, 4096 and 100 bytes fill offsets
                // 0, 4096 and 8192.
                arrData = new byte[stream.Length];
                bufferOut = new byte[4096];
                dataSize = 0;
                do
                {
                    bufferSize = stream.Read(bufferOut, 0, bufferOut.Length);
                    if (bufferSize != 0)
                    { // destination stream may have already internal buffers
                        Array.Copy(bufferOut, 0, arrData, dataSize, bufferSize);
                        dataSize += bufferSize;
                    }
                }
                while (bufferSize != 0);
            }

            return arrData;
        }
        public virtual void Close()
        {
            // The null check lets Close run more than once, for example from an explicit call and
            // then Dispose; later calls do nothing.
            if (m_package != null)
            {
                m_package.Flush();
                m_package.Close();
                m_package = null;
            }
        }

        /// <summary>
        /// Returns the length of the part's stream opened for reading; a missing part throws just
        /// as it does in ReadFileBytes.
        /// </summary>
        public long GetFileSize(string strFileRelName)
        {
            long ret;

            PackagePart packagePart = m_package.GetPart(GetUri(strFileRelName));
            using (Stream stream = packagePart.GetStream(FileMode.Open, FileAccess.Read))
            {
                ret = stream.Length;
            }

            return ret;
        }

        public void CompressPackage()
        {
            // The part URIs are copied into an array first because the loop deletes and recreates
            // parts, which must not happen while the package's part collection is being
            // enumerated.
            Uri[] packageUris = m_package.GetParts().Where(p => p.CompressionOption != CompressionOption.Maximum).Select(p => p.Uri).ToArray();
            foreach (Uri uri in packageUris)
            {
                // Each part is read, deleted and written back at Maximum compression. Its content
                // type is worked out again from the extension rather than kept. Because AddFile
                // and GetUri are virtual, a subclass's overrides also shape what is written here.
                string strFileRelName = uri.OriginalString;
                byte[] arrData = ReadFileBytes(strFileRelName);
                m_package.DeletePart(uri);
                WriteFileBytes(arrData, strFileRelName, CompressionOption.Maximum);
            }
        }
    }
}
