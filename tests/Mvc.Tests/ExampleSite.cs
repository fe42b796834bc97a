/*
 * Runs the example web application in a child mono process on a free loopback port, shared once by
 * every test of the Example collection and stopped at the end. The constructor clears the
 * example's databases, picks the port, starts the host and waits for its first output line before
 * it publishes BaseUrl. Clients from NewClient each hold their own cookies, and the extension
 * methods turn the async HTTP calls into blocking ones for the tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace Mvc.Tests
{
    /// <summary>
    /// Starts the example web app on its host (mono example/bin/ExampleHost.exe) on a free port of
    /// 127.0.0.1 for the tests of the collection, and stops it afterwards.
    /// </summary>
    public class ExampleSite : IDisposable
    {
        private readonly Process m_host;
        public readonly string BaseUrl;

        public ExampleSite()
        {
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test binaries to the folder holding DalteRia.sln, the root under
            // which the example lives.
            while (!File.Exists(Path.Combine(strDir, "DalteRia.sln")))
                strDir = Path.GetDirectoryName(strDir);
            string strAppDir = Path.Combine(strDir, "example");
            // the example makes its databases anew on its first start
            foreach (string strFile in Directory.GetFiles(Path.Combine(strAppDir, "App_Data"), "*.lite"))
                File.Delete(strFile);

            // Port 0 lets the system choose a free port. The listener is stopped at once so the
            // host can bind the same port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int iPort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            // The host takes the port and the example folder as its arguments, and both paths are
            // quoted in case they contain spaces.
            ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(strAppDir, "bin", "ExampleHost.exe"), iPort, strAppDir))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            m_host = Process.Start(psi);
            // Error output is forwarded line by line as it arrives.
            m_host.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.Error.WriteLine(e.Data); };
            m_host.BeginErrorReadLine();
            // Blocks until the host writes its first line. Anything other than a line starting
            // with Listening, including end of output, aborts the fixture.
            string strLine = m_host.StandardOutput.ReadLine();
            if (strLine == null || !strLine.StartsWith("Listening"))
                throw new Exception("The example host did not start: " + strLine);
            BaseUrl = string.Format("http://127.0.0.1:{0}", iPort);
        }

        /// <summary>
        /// A browser of its own: a client that keeps the session's cookies and does not follow
        /// redirections.
        /// </summary>
        public HttpClient NewClient()
        {
            // Each client has its own CookieContainer, so each keeps a separate session.
            // AllowAutoRedirect is false so tests can inspect redirect responses themselves.
            return new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
            {
                BaseAddress = new Uri(BaseUrl),
                Timeout = TimeSpan.FromSeconds(60)
            };
        }

        public void Dispose()
        {
            // Kill is called only if the host is still running.
            if (!m_host.HasExited)
                m_host.Kill();
            m_host.Dispose();
        }
    }

    /// <summary>
    /// Every test class marked [Collection("Example")] shares the single ExampleSite instance.
    /// </summary>
    [CollectionDefinition("Example")]
    public class ExampleCollection : ICollectionFixture<ExampleSite>
    {
    }

    public static class HttpClientExtensions
    {
        /// <summary>
        /// Blocks on the request and the body. A non-success status fails the test with the URL,
        /// the status code and the body.
        /// </summary>
        public static string Get(this HttpClient client, string strUrl)
        {
            HttpResponseMessage response = client.GetAsync(strUrl).Result;
            string strBody = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, strUrl + ": " + (int)response.StatusCode + "\n" + strBody);
            return strBody;
        }

        /// <summary>
        /// Takes alternating names and values. An odd count makes the last name read past the array
        /// and throw IndexOutOfRangeException. The form is sent URL-encoded, and the response is
        /// returned unchecked.
        /// </summary>
        public static HttpResponseMessage Post(this HttpClient client, string strUrl, params string[] arrNameValues)
        {
            List<KeyValuePair<string, string>> lst = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < arrNameValues.Length; i += 2)
                lst.Add(new KeyValuePair<string, string>(arrNameValues[i], arrNameValues[i + 1]));
            return client.PostAsync(strUrl, new FormUrlEncodedContent(lst)).Result;
        }

        public static string Text(this HttpResponseMessage response)
        {
            return response.Content.ReadAsStringAsync().Result;
        }
    }
}
