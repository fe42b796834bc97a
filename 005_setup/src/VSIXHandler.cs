using System;
using System.IO;
using System.IO.Packaging;
using System.Text;
using Microsoft.Win32;
using setup;
using System.Linq;

namespace setup
{
    /// <summary>
    /// Abstraction for a virtual Visual Studio Extension Package (VSIX file format), already open or newly created.
    /// See "VSIX Deployment API" from the Visual Studio SDK documentation.
    /// Under the covers, it is an Open Packaging Convention file, ZIP based, with access via the System.IO.Packaging API.
    /// </summary>
    public class VSIXHandler : IDisposable
    {
        /// <summary>Full path to the VSIX file contained within the current VSIXHandler object</summary>
        public string PackageFileName { get; private set; }

        /// <summary>Open Packaging Convention package containing all the files of a VSIX file</summary>
        protected Package m_package = null;

        /// <summary>Create a neutral object defaulting to no package file</summary>
        public VSIXHandler()
        {
            // A handler built this way has no package, so every member except Close and Dispose
            // will fail until a package is assigned.
            PackageFileName = null;
            m_package = null;
        }

        /// <summary>[Protected] Create a VSIXHandler object based on a given package file and package; to be used by the factory methods</summary>
	    protected VSIXHandler(string strPackageFileName, Package pack)
        {
            PackageFileName = strPackageFileName;
            m_package = pack;
        }

        /// <summary>Create a temporary copy from a source file, and open it, as a temporary VSIX not yet initialized</summary>
        /// <remarks>The package is initially read-write, and it should be written upon explicit call to <c>Close()</c>.</remarks>
	    protected static bool CreateTmpVsixFromTemplate(string strSrcFileName, out Package pack, out string strOutFileName)
        {
            bool bRes = false;

            pack = null;

            // GetTempFileName creates an empty file, which the copy then overwrites; on copy
            // failure that empty file stays on disk.
            strOutFileName = Path.GetTempFileName();

            if (SetupZoneIdentifier.SafeCopy(strSrcFileName, strOutFileName, null))
            {
                // Clears attributes such as read-only inherited from the template so the package
                // can be opened read-write.
                File.SetAttributes(strOutFileName, FileAttributes.Normal);
                pack = Package.Open(strOutFileName, FileMode.Open, FileAccess.ReadWrite);
                bRes = true;
            }
            else
                strOutFileName = null;

            return bRes;         
        }

        /// <summary>Create a temporary VSIX from a source file which is an empty VSIX</summary>
        public static VSIXHandler CreateTmpFromTemplate(string strSrcFileName)
        {
            VSIXHandler pOutVSIX = null;
            Package pack;
            string strOutFileName;

            // Returns null instead of throwing when the template could not be copied, so callers
            // must check the result.
            if (CreateTmpVsixFromTemplate(strSrcFileName, out pack, out strOutFileName))
                pOutVSIX = new VSIXHandler(strOutFileName, pack);

            return pOutVSIX;
        }

        /// <summary>Implementation of System.IDisposable that calls Close</summary>
        public virtual void Dispose()
        {
            Close();
        }

        /// <summary>[Protected] By default, PackUriHelper.CreatePartUri doesn't support subfolders: it strips all folders, and dies with dupes within files of a different case</summary>
	    protected virtual Uri GetUri(string strFileRelName)
        {
            // Prefixing ".\" and trimming leading slashes keeps subfolders in the part name; for
            // example "/a/b.txt" becomes the part "/a/b.txt".
            Uri oFileRelUri = PackUriHelper.CreatePartUri(new Uri(@".\" + strFileRelName.TrimStart('/'), UriKind.Relative));

            return oFileRelUri;
        }

        /// <summary>[Private] Return MIME type of a file extension, assuming Visual Studio is installed to lookup the HKCR (HKEY_CLASSES_ROOT) Windows registry hive</summary>
	    private string GetContentTypeFromExt(string strExt)
        {
		    string strContentType;
		    // The key is lowercased so ".PNG" and ".png" find the same registry entry.
		    string strRegKey = (@"HKEY_CLASSES_ROOT\" + strExt).ToLower();
		    // Attempt 1: Registry
		    strContentType = Registry.GetValue(strRegKey, "Content Type", null) as string;
		    // Falls back to a fixed table when the registry has no Content Type value; unknown
		    // extensions end up as application/octet-stream.
		    if (string.IsNullOrEmpty(strContentType))
		    {
			    // Attempt 2: Hardcoded
			    switch(strExt.ToLower())
			    {
                case ".json":
				    strContentType = "application/json";
                    break;
                case ".js":
                    strContentType = "application/javascript";
                    break;
                case ".txt": case ".pkgdef": case ".cs": case ".vb": case ".csproj": case ".vbproj":
				    strContentType = "text/plain";
				    break;
			    case ".xml": case ".vsixmanifest": case ".vstemplate":
				    strContentType = "text/xml";
				    break;
			    case ".htm": case ".html":
				    strContentType = "text/html";
				    break;
			    case ".rtf":
				    strContentType = "application/rtf";
				    break;
			    case ".pdf":
				    strContentType = "application/pdf";
				    break;
			    case ".png":
				    strContentType = "image/png";
				    break;
			    case ".gif":
				    strContentType = "image/gif";
				    break;
			    case ".jpg": case ".jpeg":
				    strContentType = "image/jpg";
				    break;
			    case ".tiff":
				    strContentType = "image/tiff";
				    break;
			    case ".config": case ".resx": case ".settings":
				    strContentType = "application/xml";
				    break;
			    case ".vsix": case ".zip":
				    strContentType = "application/zip";
				    break;
			    default:
				    strContentType = "application/octet-stream";
				    break;
			    }
		    }
		    return strContentType;
	    }

        /// <summary>Adds a new file to the VSIX package</summary>
	    public virtual void AddFile(Stream streamFile, string strFileRelName, CompressionOption eCompression)
        {
		    string strExt = Path.GetExtension(strFileRelName);
		    string strContentType = GetContentTypeFromExt(strExt);
    		
            // Create a part inside the VSIX based on the file name
    		
		    Uri oFileRelUri = GetUri(strFileRelName);
    		
		    // Replacing an existing part makes AddFile act as an overwrite; CreatePart would throw
		    // if the URI were still present.
		    if (m_package.PartExists(oFileRelUri)) m_package.DeletePart(oFileRelUri);
    		
		    PackagePart oVSIXPart = m_package.CreatePart(oFileRelUri, strContentType, eCompression);
    		
		    // Create the IO stream to do the copy

		    Stream streamVSIXFile = oVSIXPart.GetStream();

		    // Copy the data

		    const int iBufSize = 4096;
		    byte[] buffer = new byte[iBufSize];
		    int bytesRead = 0;

		    // Copies until the source reports end of stream; reading starts at the source's
		    // current position, so a stream already read to the end adds an empty part.
		    while ((bytesRead = streamFile.Read(buffer, 0, buffer.Length)) != 0)
		    {
			    streamVSIXFile.Write(buffer, 0, bytesRead);
		    }

		    // Close the stream
		    streamVSIXFile.Close();
        }

        /// <summary>Adds a new file to the VSIX package (with Normal compression)</summary>
        public virtual void AddFile(Stream streamFile, string strFileRelName)
        {
            this.AddFile(streamFile, strFileRelName, CompressionOption.Normal);
        }

        /// <summary>Adds a new file to the VSIX package</summary>
        public virtual void AddFile(string strFileFullPath, string strFileRelName, CompressionOption eCompression)
        {
            Stream streamFile = File.OpenRead(strFileFullPath);

            using(streamFile)
    		    AddFile(streamFile, strFileRelName, eCompression);
        }

        /// <summary>Adds a new file to the VSIX package (with Normal compression)</summary>
        public virtual void AddFile(string strFileFullPath, string strFileRelName)
        {
            this.AddFile(strFileFullPath, strFileRelName, CompressionOption.Normal);
        }

        /// <summary>Writes a new file into a given location within the VSIX package</summary>
	    public virtual void WriteFileBytes(byte[] arrData, string strFileRelName, CompressionOption eCompression)
        {
		    MemoryStream streamData = new MemoryStream(arrData);

            using(streamData)
                AddFile(streamData, strFileRelName, eCompression);
        }

        /// <summary>Version with Normal compression</summary>
	    public virtual void WriteFileBytes(byte[] arrData, string strFileRelName)
        {
            WriteFileBytes(arrData, strFileRelName, CompressionOption.Normal);
        }

        /// <summary>Overload for enabling a line of text to be written with a simpler call</summary>
        public virtual void WriteFileText(string strFileContent, string strFileRelName)
        {
            // Text is stored as UTF-8 with Normal compression.
            WriteFileBytes(UTF8Encoding.UTF8.GetBytes(strFileContent), strFileRelName);
        }

        /// <summary>Extracts file from package and return it as a byte array</summary>
	    public virtual byte[] ReadFileBytes(string strFileRelName)
        {
            PackagePart oVSIXPart = m_package.GetPart(GetUri(strFileRelName));
		    byte[] buffer;
		    int bytesRead;
		    Stream streamVSIXFile = oVSIXPart.GetStream(FileMode.Open, FileAccess.Read);

            using (streamVSIXFile)
            {
		        // The whole part is buffered in memory; Length gives the uncompressed size, and a
		        // part larger than an int can hold would fail here.
		        buffer = new byte[streamVSIXFile.Length];

		        const int iBufSize = 4096;
		        byte[] readerbuffer = new byte[iBufSize];
		        int all = 0;
		        // Reads in 4096-byte chunks until Read returns zero, appending at offset all, so
		        // the result is exactly Length bytes for a well-formed part.
		        while (0 != (bytesRead = streamVSIXFile.Read(readerbuffer, 0, readerbuffer.Length)))
		        {
			        Array.Copy(readerbuffer, 0, buffer, all, bytesRead);
			        all += bytesRead;
		        }
            }
		    return buffer;
        }

        /// <summary>Flush package to disk and close; also called by the Dispose implementation</summary>
	    public virtual void Close()
        {
            // Close is idempotent: after the first call m_package is null, so Dispose after Close
            // does nothing.
            if (m_package != null)
            {
                //Flush and close the package
                m_package.Flush();
                m_package.Close();
                // After Close every member that uses m_package will throw, since the package is
                // not reopened.
                m_package = null;
            }
        }

		/// <summary>Return the file size of a VSIX file member</summary>
		public long GetFileSize(string strFileRelName)
		{
			long lSize;
			PackagePart partFile = m_package.GetPart(GetUri(strFileRelName));
			using (Stream stmFile = partFile.GetStream(FileMode.Open, FileAccess.Read))
			{
				// Reports the uncompressed size of the entry, not its compressed size inside the
				// ZIP.
				lSize = stmFile.Length;
			}
			return lSize;
		}

        /// <summary>Compress already written files with (slower) maximum level of compression, not done by default due to speed</summary>
		public void CompressPackage()
		{
            // Compression done through the API is not optimal, except if copying files through streams, but then
            // timestamps are lost, so this consists in decompressing files at maximum level and recompressing them this way at writing time.
            foreach(Uri uriPart in m_package.GetParts().Where(p => (p.CompressionOption != CompressionOption.Maximum)).Select(p => p.Uri).ToArray())
            {
                // The part URI is passed back as a relative name; GetUri trims the leading slash
                // and rebuilds the same part URI.
                string strPartPath = uriPart.OriginalString;
                byte[] arrPartBytes = ReadFileBytes(strPartPath);
                // The part is deleted before rewriting so CreatePart sees no existing part, even
                // though AddFile would also delete it.
                m_package.DeletePart(uriPart);
                // Entries rewritten here go through AddFile again, so their content type is
                // recomputed from the extension rather than kept from the old part.
                WriteFileBytes(arrPartBytes, strPartPath, CompressionOption.Maximum);
            }
		}
    }
}
