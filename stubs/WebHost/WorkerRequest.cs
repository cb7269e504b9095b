// Stand-in for IIS's part for the portal: the request as ASP.NET reads it and the response as ASP.NET writes it, for one HTTP request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;

namespace WebHost
{
    /// <summary>
    /// One request for HttpRuntime: the URL is matched to the portal's files without regard to
    /// case (pages and folders were named on Windows); the response is gathered in memory.
    /// </summary>
    internal class WorkerRequest : HttpWorkerRequest
    {
        private static readonly string[] StandardDocuments = { "Default.aspx", "index.aspx", "index.html", "default.htm" };

        /// <summary>The folder's default pages: web.config's system.webServer/defaultDocument first, as IIS reads them.</summary>
        internal static string[] DefaultDocuments = StandardDocuments;

        internal static void ReadDefaultDocuments(string physicalDir)
        {
            var list = new List<string>();
            string config = Path.Combine(physicalDir, "web.config");
            if (File.Exists(config))
            {
                var doc = System.Xml.Linq.XDocument.Load(config);
                var files = doc.Root?.Element("system.webServer")?.Element("defaultDocument")?.Element("files");
                if (files != null)
                    foreach (var e in files.Elements())
                    {
                        string value = (string)e.Attribute("value");
                        if (e.Name.LocalName == "clear")
                            list.Clear();
                        else if (e.Name.LocalName == "add" && !string.IsNullOrEmpty(value))
                            list.Add(value.Replace('\\', '/'));
                    }
            }
            // The standard names are appended even after a clear element, unlike IIS, where clear
            // drops the inherited default documents.
            list.AddRange(StandardDocuments);
            DefaultDocuments = list.ToArray();
        }

        private readonly string physicalDir, verb, rawUrl, protocol, query, remoteAddress;
        private readonly int remotePort, localPort;
        private readonly byte[] body;
        private readonly Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly ManualResetEvent ended = new ManualResetEvent(false);
        private string uriPath, filePath, pathInfo;

        public int Status = 200;
        public string StatusDescription = "OK";
        public readonly List<string> ResponseHeaders = new List<string>();
        public readonly MemoryStream ResponseBody = new MemoryStream();

        public WorkerRequest(string physicalDir, string verb, string rawUrl, string protocol, string[] headerNames, string[] headerValues, byte[] body,
            string remoteAddress, int remotePort, int localPort)
        {
            this.physicalDir = physicalDir;
            this.verb = verb;
            this.rawUrl = rawUrl;
            this.protocol = protocol;
            this.body = body ?? new byte[0];
            this.remoteAddress = remoteAddress;
            this.remotePort = remotePort;
            this.localPort = localPort;
            for (int i = 0; i < headerNames.Length; i++)
                headers[headerNames[i]] = headers.ContainsKey(headerNames[i]) ? headers[headerNames[i]] + "," + headerValues[i] : headerValues[i];
            int q = rawUrl.IndexOf('?');
            string path = q < 0 ? rawUrl : rawUrl.Substring(0, q);
            query = q < 0 ? "" : rawUrl.Substring(q + 1);
            path = Uri.UnescapeDataString(path);
            if (!path.StartsWith("/"))
                path = "/" + path;
            Split(path);
        }

        #region Paths

        /// <summary>The on-disk name of a virtual path, each part matched without regard to case.</summary>
        private string Resolve(string virtualPath, out bool exists)
        {
            string current = physicalDir.TrimEnd(Path.DirectorySeparatorChar);
            var parts = virtualPath.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            var resolved = new List<string>();
            exists = true;
            foreach (string part in parts)
            {
                string name = part;
                if (exists && !File.Exists(Path.Combine(current, part)) && !Directory.Exists(Path.Combine(current, part)) && Directory.Exists(current))
                {
                    string match = Directory.EnumerateFileSystemEntries(current).Select(Path.GetFileName)
                        .FirstOrDefault(n => string.Equals(n, part, StringComparison.OrdinalIgnoreCase));
                    if (match != null)
                        name = match;
                    else
                        exists = false;
                }
                current = Path.Combine(current, name);
                resolved.Add(name);
            }
            return "/" + string.Join("/", resolved) + (virtualPath.EndsWith("/") && resolved.Count > 0 ? "/" : "");
        }

        /// <summary>Splits the path into the file's path and the rest (path info).</summary>
        private void Split(string path)
        {
            bool exists;
            string resolved = Resolve(path, out exists);
            uriPath = resolved;
            filePath = resolved;
            pathInfo = "";
            var parts = resolved.Split('/');
            string prefix = "";
            for (int i = 1; i < parts.Length; i++)
            {
                prefix += "/" + parts[i];
                if (parts[i].Contains(".") && File.Exists(MapPath(prefix)))
                {
                    filePath = prefix;
                    pathInfo = resolved.Substring(prefix.Length);
                    break;
                }
            }
        }

        /// <summary>A request for a folder goes to its default page.</summary>
        public string DefaultDocumentRedirect()
        {
            string dir = MapPath(filePath);
            if (!Directory.Exists(dir))
                return null;
            foreach (string doc in DefaultDocuments)
            {
                string target = filePath.TrimEnd('/') + "/" + doc;
                if (File.Exists(MapPath(target)))
                    return Resolve(target, out bool exists) + (query.Length > 0 ? "?" + query : "");
            }
            return null;
        }

        public override string MapPath(string virtualPath)
        {
            if (string.IsNullOrEmpty(virtualPath))
                return physicalDir;
            if (virtualPath.StartsWith("~"))
                virtualPath = virtualPath.Substring(1);
            bool exists;
            string resolved = Resolve(virtualPath, out exists);
            return Path.Combine(physicalDir, resolved.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }

        public override string GetUriPath() { return uriPath; }
        public override string GetFilePath() { return filePath; }
        public override string GetFilePathTranslated() { return MapPath(filePath); }
        public override string GetPathInfo() { return pathInfo; }
        public override string GetQueryString() { return query; }
        public override byte[] GetQueryStringRawBytes() { return Encoding.UTF8.GetBytes(query); }
        public override string GetRawUrl() { return rawUrl; }
        public override string GetAppPath() { return "/"; }
        public override string GetAppPathTranslated() { return physicalDir; }

        #endregion

        #region Request

        public override string GetHttpVerbName() { return verb; }
        public override string GetHttpVersion() { return protocol; }
        /// <summary>
        /// Always plain HTTP here, unlike IIS, which reports https and IsSecure true for a request
        /// over TLS.
        /// </summary>
        public override string GetProtocol() { return "http"; }
        public override bool IsSecure() { return false; }
        public override string GetRemoteAddress() { return remoteAddress; }
        public override int GetRemotePort() { return remotePort; }
        public override string GetRemoteName() { return remoteAddress; }
        /// <summary>
        /// Fixed loopback values in this stub, unlike IIS, which gives the address the request came
        /// in on and the server's host name.
        /// </summary>
        public override string GetLocalAddress() { return "127.0.0.1"; }
        public override int GetLocalPort() { return localPort; }
        public override string GetServerName() { return "127.0.0.1"; }

        public override string GetKnownRequestHeader(int index)
        {
            string value;
            return headers.TryGetValue(GetKnownRequestHeaderName(index), out value) ? value : null;
        }

        public override string GetUnknownRequestHeader(string name)
        {
            string value;
            return headers.TryGetValue(name, out value) ? value : null;
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            return headers.Where(h => GetKnownRequestHeaderIndex(h.Key) < 0).Select(h => new[] { h.Key, h.Value }).ToArray();
        }

        public override string GetServerVariable(string name)
        {
            switch (name)
            {
                case "SERVER_SOFTWARE": return "WebHost";
                case "HTTPS": return "off";
                case "AUTH_USER":
                case "LOGON_USER":
                case "REMOTE_USER":
                case "AUTH_TYPE": return "";
                // Any other variable, such as REMOTE_ADDR or SERVER_NAME, gives null in this stub,
                // unlike IIS, which fills the standard CGI server variables.
                default: return null;
            }
        }

        public override byte[] GetPreloadedEntityBody() { return body; }
        public override int GetPreloadedEntityBodyLength() { return body.Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int GetTotalEntityBodyLength() { return body.Length; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }
        /// <summary>
        /// Always true in this stub, unlike IIS, which reports false once the client has gone.
        /// </summary>
        public override bool IsClientConnected() { return true; }

        #endregion

        #region Response

        public override void SendStatus(int statusCode, string statusDescription)
        {
            Status = statusCode;
            StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            ResponseHeaders.Add(name);
            ResponseHeaders.Add(value);
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            ResponseBody.Write(data, 0, length);
        }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var f = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                Copy(f, offset, length);
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            using (var f = new FileStream(new Microsoft.Win32.SafeHandles.SafeFileHandle(handle, false), FileAccess.Read))
                Copy(f, offset, length);
        }

        private void Copy(Stream f, long offset, long length)
        {
            if (length < 0)
                length = f.Length - offset;
            f.Position = offset;
            var buffer = new byte[81920];
            while (length > 0)
            {
                int n = f.Read(buffer, 0, (int)Math.Min(buffer.Length, length));
                if (n <= 0)
                    break;
                ResponseBody.Write(buffer, 0, n);
                length -= n;
            }
        }

        /// <summary>
        /// Does nothing in this stub, unlike IIS, which sends the buffered output to the client;
        /// here the whole response stays in ResponseBody.
        /// </summary>
        public override void FlushResponse(bool finalFlush) { }

        public override void EndOfRequest()
        {
            ended.Set();
        }

        /// <summary>
        /// Does nothing in this stub, unlike IIS, which closes the client's connection.
        /// </summary>
        public override void CloseConnection() { }

        /// <summary>Waits until ASP.NET ends the request (ten minutes at most).</summary>
        public void WaitForEnd()
        {
            ended.WaitOne(TimeSpan.FromMinutes(10));
        }

        #endregion
    }
}
