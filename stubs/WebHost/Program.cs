// Stand-in for IIS's part for the portal: a small HTTP server on 127.0.0.1 that hands each request to ASP.NET (System.Web.Hosting) in the portal's application domain.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
    /// <summary>
    /// Starts the portal: WebHost.exe PORTAL_FOLDER [--port N]. The folder holds the pages,
    /// web.config and bin/; requests to http://127.0.0.1:N/ are answered by ASP.NET.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string folder = null;
            int port = 8080;
            bool worker = false;
            int parent = 0;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length)
                    port = int.Parse(args[++i]);
                else if (args[i].StartsWith("--port="))
                    port = int.Parse(args[i].Substring(7));
                else if (args[i] == "--worker" && i + 1 < args.Length)
                {
                    worker = true;
                    parent = int.Parse(args[++i]);
                }
                else
                    folder = args[i];
            }
            if (folder == null || !Directory.Exists(folder))
            {
                Console.Error.WriteLine("usage: mono WebHost.exe PORTAL_FOLDER [--port N]");
                return 2;
            }
            folder = Path.GetFullPath(folder);
            return worker ? Work(folder, port, parent) : Supervise(folder, port);
        }

        /// <summary>
        /// Runs the server in a worker process and starts it again when it stops by a fault, as
        /// IIS starts a failed worker again (Mono can fail while it makes a new application domain).
        /// </summary>
        private static int Supervise(string folder, int port)
        {
            string self = typeof(Program).Assembly.Location;
            string runtime = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            bool viaRuntime = !string.Equals(Path.GetFileName(runtime), Path.GetFileName(self), StringComparison.OrdinalIgnoreCase);
            string arguments = "\"" + folder + "\" --port " + port + " --worker " + System.Diagnostics.Process.GetCurrentProcess().Id;
            int quickFailures = 0;
            while (true)
            {
                var info = new System.Diagnostics.ProcessStartInfo(viaRuntime ? runtime : self, viaRuntime ? "\"" + self + "\" " + arguments : arguments)
                {
                    UseShellExecute = false
                };
                DateTime started = DateTime.Now;
                using (var process = System.Diagnostics.Process.Start(info))
                {
                    process.WaitForExit();
                    if (process.ExitCode == 0 || process.ExitCode == 2)
                        return process.ExitCode;
                    Console.Error.WriteLine("The worker stopped (exit code " + process.ExitCode + "); starting it again.");
                }
                quickFailures = DateTime.Now - started < TimeSpan.FromSeconds(5) ? quickFailures + 1 : 0;
                if (quickFailures >= 5)
                {
                    Console.Error.WriteLine("The worker keeps failing at start; giving up.");
                    return 1;
                }
                Thread.Sleep(500);
            }
        }

        private static int Work(string folder, int port, int parent)
        {
            // The worker ends with the process that started it, at once: Mono's Environment.Exit can wait
            // for ever on the portal's domain when its folder was deleted meanwhile (seen spinning two cores).
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(1000);
                    try
                    {
                        if (System.Diagnostics.Process.GetProcessById(parent).HasExited)
                            System.Diagnostics.Process.GetCurrentProcess().Kill();
                    }
                    catch (ArgumentException)
                    {
                        System.Diagnostics.Process.GetCurrentProcess().Kill();
                    }
                }
            }) { IsBackground = true }.Start();
            portalFolder = folder;
            current = Host.Create(folder);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Serving " + folder + " on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(context, port));
            }
        }

        private static readonly object hostLock = new object();
        private static string portalFolder;
        private static Host current;

        /// <summary>
        /// Runs a request in the portal's domain. ASP.NET ends the domain when bin/ or web.config
        /// change (as under IIS); the next request then starts a new one.
        /// </summary>
        private static object[] Process(string verb, string rawUrl, string protocol, string[] names, string[] values, byte[] body,
            string remoteAddress, int remotePort, int port)
        {
            Host host;
            lock (hostLock)
                host = current;
            try
            {
                return host.Process(verb, rawUrl, protocol, names, values, body, remoteAddress, remotePort, port);
            }
            catch (AppDomainUnloadedException)
            {
                lock (hostLock)
                {
                    if (current == host)
                        current = Host.Create(portalFolder);
                    host = current;
                }
                return host.Process(verb, rawUrl, protocol, names, values, body, remoteAddress, remotePort, port);
            }
        }

        /// <summary>Passes one request to the portal's domain and writes its answer back.</summary>
        private static void Serve(HttpListenerContext context, int port)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            try
            {
                byte[] body = new byte[0];
                if (request.HasEntityBody)
                {
                    var ms = new MemoryStream();
                    request.InputStream.CopyTo(ms);
                    body = ms.ToArray();
                }
                var names = new string[request.Headers.Count];
                var values = new string[request.Headers.Count];
                for (int i = 0; i < names.Length; i++)
                {
                    names[i] = request.Headers.GetKey(i);
                    values[i] = request.Headers.Get(i);
                }
                object[] answer = Process(request.HttpMethod, request.RawUrl, "HTTP/" + request.ProtocolVersion,
                    names, values, body, request.RemoteEndPoint.Address.ToString(), request.RemoteEndPoint.Port, port);
                response.StatusCode = (int)answer[0];
                response.StatusDescription = (string)answer[1];
                var headers = (string[])answer[2];
                for (int i = 0; i + 1 < headers.Length; i += 2)
                {
                    string name = headers[i], value = headers[i + 1];
                    if (string.Equals(name, "Content-Length", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(name, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(name, "Connection", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(name, "Keep-Alive", StringComparison.OrdinalIgnoreCase))
                        continue;
                    if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase))
                        response.ContentType = value;
                    else if (string.Equals(name, "Location", StringComparison.OrdinalIgnoreCase))
                        response.RedirectLocation = value;
                    else
                        response.Headers.Add(name, value);
                }
                var data = (byte[])answer[3];
                response.ContentLength64 = data.Length;
                if (request.HttpMethod != "HEAD")
                    response.OutputStream.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(request.RawUrl + ": " + ex);
                try
                {
                    response.StatusCode = 500;
                }
                catch (InvalidOperationException)
                {
                }
            }
            finally
            {
                try
                {
                    response.Close();
                }
                catch (Exception)
                {
                }
            }
        }
    }

    /// <summary>Lives in the portal's application domain and runs its requests through HttpRuntime.</summary>
    public class Host : MarshalByRefObject
    {
        private static int domains;
        private string physicalDir;

        public Host()
        {
            // The domain probes the portal's bin/ only; this assembly is found by its path.
            string self = typeof(Host).Assembly.Location;
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
                new AssemblyName(e.Name).Name == typeof(Host).Assembly.GetName().Name ? Assembly.LoadFrom(self) : null;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Makes the portal's domain as ASP.NET's own application host makes it (base folder,
        /// web.config, bin/, the hosting data), then loads this host into it by file path.
        /// </summary>
        public static Host Create(string physicalDir)
        {
            if (!physicalDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                physicalDir += Path.DirectorySeparatorChar;
            string id = "portal-" + Math.Abs(physicalDir.GetHashCode()).ToString("x");
            var setup = new AppDomainSetup
            {
                ApplicationBase = physicalDir,
                ConfigurationFile = Path.Combine(physicalDir, "web.config"),
                DisallowCodeDownload = true,
                PrivateBinPath = "bin",
                PrivateBinPathProbe = "*",
                ApplicationName = id
            };
            // Each domain compiles and shadow-copies into its own folder: a new domain must not
            // overwrite the files the ended one still has mapped.
            int n = Interlocked.Increment(ref domains);
            string root = Path.Combine(Path.GetTempPath(), Environment.UserName + "-temp-aspnet-" + Math.Abs(physicalDir.GetHashCode()).ToString("x"));
            if (n == 1 && Directory.Exists(root))
            {
                try
                {
                    Directory.Delete(root, true);
                }
                catch (IOException)
                {
                }
            }
            string dynamicBase = Path.Combine(root, n.ToString());
            Directory.CreateDirectory(dynamicBase);
            setup.DynamicBase = dynamicBase;
            setup.CachePath = dynamicBase;
            // The domain's compiler output folder is a folder below the base named after the application.
            Directory.CreateDirectory(setup.DynamicBase);
            AppDomain domain = AppDomain.CreateDomain(id + "-" + n, null, setup);
            domain.SetData(".appDomain", "*");
            domain.SetData(".appPath", physicalDir);
            domain.SetData(".appVPath", "/");
            domain.SetData(".appId", id);
            domain.SetData(".domainId", id);
            domain.SetData(".hostingVirtualPath", "/");
            domain.SetData(".hostingInstallDir", Path.GetDirectoryName(typeof(object).Assembly.Location));
            domain.SetData("DataDirectory", Path.Combine(physicalDir, "App_Data"));
            domain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            MethodInfo setHosting = typeof(ApplicationHost).GetMethod("SetHostingEnvironment", BindingFlags.Static | BindingFlags.NonPublic);
            if (setHosting != null)
                domain.DoCallBack((CrossAppDomainDelegate)Delegate.CreateDelegate(typeof(CrossAppDomainDelegate), setHosting));
            var host = (Host)domain.CreateInstanceFromAndUnwrap(typeof(Host).Assembly.Location, typeof(Host).FullName);
            host.Init(physicalDir);
            return host;
        }

        public void Init(string physicalDir)
        {
            this.physicalDir = physicalDir;
            WorkerRequest.ReadDefaultDocuments(physicalDir);
        }

        /// <summary>Runs one request; the answer is status, description, header name/value pairs and body.</summary>
        public object[] Process(string verb, string rawUrl, string protocol, string[] headerNames, string[] headerValues, byte[] body,
            string remoteAddress, int remotePort, int localPort)
        {
            var wr = new WorkerRequest(physicalDir, verb, rawUrl, protocol, headerNames, headerValues, body, remoteAddress, remotePort, localPort);
            string redirect = wr.DefaultDocumentRedirect();
            if (redirect != null)
                return new object[] { 302, "Found", new[] { "Location", redirect }, new byte[0] };
            HttpRuntime.ProcessRequest(wr);
            wr.WaitForEnd();
            return new object[] { wr.Status, wr.StatusDescription, wr.ResponseHeaders.ToArray(), wr.ResponseBody.ToArray() };
        }
    }
}
