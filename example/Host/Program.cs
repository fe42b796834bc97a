/*
 * Serves the web app from one console process. Main creates an ASP.NET application domain rooted
 * at the app folder, gets a proxy to an AppHost living in it, and then takes requests one at a
 * time. Serve buffers each request and flattens its headers into a string array that can cross the
 * domain boundary. AppHost.Process wraps the request in a WorkerRequest, runs it through
 * HttpRuntime and waits for it to end. The serializable Response comes back by value, and Serve
 * copies its status, headers and body to the listener's reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace DalteRia.Example.Host
{
    /// <summary>
    /// Serves the example web app: an HttpListener bound to 127.0.0.1 hands each request to ASP.NET
    /// through System.Web.Hosting.ApplicationHost.
    /// Usage: mono ExampleHost.exe [port [web app folder]]; the folder defaults to the parent of bin.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // A first argument that is not a number makes int.Parse throw before anything starts;
            // without a first argument the port is 8080.
            int iPort = args.Length > 0 ? int.Parse(args[0]) : 8080;
            // BaseDirectory is the bin folder, so ".." gives the web app folder above it.
            string strAppDir = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            // The new domain must be able to load the AppHost type, which ASP.NET looks for in the
            // app's bin folder or the GAC.
            AppHost host = (AppHost)ApplicationHost.CreateApplicationHost(typeof(AppHost), "/", strAppDir);
            HttpListener listener = new HttpListener();

            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", iPort));
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:{0}/ for {1}", iPort, strAppDir);

            // GetContext blocks until a request comes, and each request is served fully before the
            // next is taken, so requests never overlap.
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Serve(host, context);
                    context.Response.Close();
                }
                catch (Exception ex)
                {
                    // a client that left before the answer, or a failure of the host itself
                    Console.Error.WriteLine(ex.Message);
                    // Abort drops the connection instead of sending a half-built reply.
                    context.Response.Abort();
                }
            }
        }

        private static void Serve(AppHost host, HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            MemoryStream body = new MemoryStream();
            List<string> lstHeaders = new List<string>();

            // The whole body is read into memory, because WorkerRequest hands it to ASP.NET as
            // fully preloaded.
            request.InputStream.CopyTo(body);
            foreach (string strName in request.Headers.AllKeys)
            {
                lstHeaders.Add(strName);
                lstHeaders.Add(request.Headers[strName]);
            }

            // The query is passed without its leading '?', which GetRawUrl adds back.
            Response response = host.Process(request.HttpMethod, request.Url.AbsolutePath, request.Url.Query.TrimStart('?'),
                lstHeaders.ToArray(), body.ToArray());

            context.Response.StatusCode = response.Status;
            // The list is read two entries at a time. Content-Type goes to its own property, and
            // the headers HttpListener manages itself are dropped so that they are not set twice.
            for (int i = 0; i < response.Headers.Count; i += 2)
            {
                string strName = response.Headers[i], strValue = response.Headers[i + 1];
                if (string.Equals(strName, "Content-Type", StringComparison.OrdinalIgnoreCase))
                    context.Response.ContentType = strValue;
                else if (!string.Equals(strName, "Content-Length", StringComparison.OrdinalIgnoreCase) &&
                         !string.Equals(strName, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase) &&
                         !string.Equals(strName, "Connection", StringComparison.OrdinalIgnoreCase) &&
                         !string.Equals(strName, "Server", StringComparison.OrdinalIgnoreCase))
                    context.Response.Headers.Add(strName, strValue);
            }
            // The length is set from the whole body before writing, so the reply carries a
            // Content-Length rather than being chunked.
            context.Response.ContentLength64 = response.Body.Length;
            context.Response.OutputStream.Write(response.Body, 0, response.Body.Length);
        }
    }

    /// <summary>
    /// What ASP.NET answered, carried back from its application domain.
    /// </summary>
    [Serializable]
    public class Response
    {
        /// <summary>
        /// Stays 200 when ASP.NET never calls SendStatus.
        /// </summary>
        public int Status = 200;
        public List<string> Headers = new List<string>();
        /// <summary>
        /// Null until Process copies the collected output in, after the request has ended.
        /// </summary>
        public byte[] Body;
    }

    /// <summary>
    /// Lives in the web app's application domain and runs one request at a time.
    /// </summary>
    public class AppHost : MarshalByRefObject
    {
        /// <summary>
        /// A null lease keeps the proxy alive for the whole run; with the default lease, the object
        /// could be disconnected after an idle spell, and the next call would fail.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public Response Process(string strVerb, string strPath, string strQuery, string[] arrHeaders, byte[] arrBody)
        {
            WorkerRequest wr = new WorkerRequest(strVerb, strPath, strQuery, arrHeaders, arrBody);
            HttpRuntime.ProcessRequest(wr);
            // HttpRuntime.ProcessRequest can return before the request is done, so this waits
            // until EndOfRequest sets Done.
            wr.Done.WaitOne();
            // Read only after the end, so the body holds everything written through
            // SendResponseFromMemory and SendResponseFromFile.
            wr.Response.Body = wr.Output.ToArray();
            return wr.Response;
        }
    }

    /// <summary>
    /// Hands the verb, headers (cookies included) and body of the request to ASP.NET and collects
    /// its answer.
    /// </summary>
    public class WorkerRequest : SimpleWorkerRequest
    {
        private readonly string m_strVerb;
        private readonly string m_strPath;
        private readonly byte[] m_arrBody;
        /// <summary>
        /// Case-insensitive, as header names are; a name sent twice keeps its last value.
        /// </summary>
        private readonly Dictionary<string, string> m_dicHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public readonly Response Response = new Response();
        public readonly MemoryStream Output = new MemoryStream();
        public readonly ManualResetEvent Done = new ManualResetEvent(false);

        /// <summary>
        /// The base class gets the path without its leading '/', as an app-relative page, and gets
        /// TextWriter.Null because the overrides below take over all output.
        /// </summary>
        public WorkerRequest(string strVerb, string strPath, string strQuery, string[] arrHeaders, byte[] arrBody)
            : base(strPath.TrimStart('/'), strQuery, TextWriter.Null)
        {
            m_strVerb = strVerb;
            m_strPath = strPath;
            m_arrBody = arrBody;
            for (int i = 0; i < arrHeaders.Length; i += 2)
                m_dicHeaders[arrHeaders[i]] = arrHeaders[i + 1];
        }

        public override string GetHttpVerbName() { return m_strVerb; }
        public override string GetUriPath() { return m_strPath; }
        // the whole path is the file path (the base class cuts it at its first folder), so that static files are found
        public override string GetFilePath() { return m_strPath; }
        public override string GetPathInfo() { return string.Empty; }
        /// <summary>
        /// Rebuilds the URL: path /Default.aspx with query a=1 gives /Default.aspx?a=1, and an
        /// empty query adds no '?'.
        /// </summary>
        public override string GetRawUrl() { return m_strPath + (GetQueryString().Length > 0 ? "?" + GetQueryString() : ""); }
        public override string GetRemoteAddress() { return "127.0.0.1"; }
        public override string GetLocalAddress() { return "127.0.0.1"; }

        /// <summary>
        /// Turns ASP.NET's header index into the header's standard name and looks that name up;
        /// returns null when the request did not send it.
        /// </summary>
        public override string GetKnownRequestHeader(int index)
        {
            string strValue;
            return m_dicHeaders.TryGetValue(GetKnownRequestHeaderName(index), out strValue) ? strValue : null;
        }

        public override string GetUnknownRequestHeader(string name)
        {
            string strValue;
            return m_dicHeaders.TryGetValue(name, out strValue) ? strValue : null;
        }

        /// <summary>
        /// Only headers without a known index are listed here, so no header is reported both as
        /// known and as unknown.
        /// </summary>
        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> lst = new List<string[]>();
            foreach (KeyValuePair<string, string> header in m_dicHeaders)
                if (GetKnownRequestHeaderIndex(header.Key) < 0)
                    lst.Add(new string[] { header.Key, header.Value });
            return lst.ToArray();
        }

        /// <summary>
        /// The body is always wholly preloaded, so ASP.NET never asks to read more of it; an empty
        /// body has length 0.
        /// </summary>
        public override byte[] GetPreloadedEntityBody() { return m_arrBody; }
        public override int GetPreloadedEntityBodyLength() { return m_arrBody.Length; }
        public override int GetTotalEntityBodyLength() { return m_arrBody.Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }

        /// <summary>
        /// Only the status code is kept; the description is dropped.
        /// </summary>
        public override void SendStatus(int statusCode, string statusDescription) { Response.Status = statusCode; }

        public override void SendKnownResponseHeader(int index, string value)
        {
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            Response.Headers.Add(name);
            Response.Headers.Add(value);
        }

        public override void SendResponseFromMemory(byte[] data, int length) { Output.Write(data, 0, length); }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream fs = File.OpenRead(filename))
            {
                // A negative length means up to the end of the file: a 1000-byte file read from
                // offset 200 gives 800 bytes.
                byte[] arr = new byte[length < 0 ? fs.Length - offset : length];
                fs.Seek(offset, SeekOrigin.Begin);
                fs.Read(arr, 0, arr.Length);
                Output.Write(arr, 0, arr.Length);
            }
        }

        /// <summary>
        /// Releases the WaitOne in AppHost.Process, which would otherwise block forever.
        /// </summary>
        public override void EndOfRequest() { Done.Set(); }
    }
}
