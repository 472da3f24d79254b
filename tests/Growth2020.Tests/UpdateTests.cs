/*
 * Serves HTTP on a local port for each test. The constructor starts an HttpListener and a
 * background thread that answers each request with the bytes stored in _Files under the request
 * path, or with 404; Dispose closes the listener, which ends the thread. Tests fill _Files, then
 * ask Loader for a package version or a web page and check what it accepts, refuses or throws. The
 * last test saves an update through Engine and loads it at a new start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using libTORTEZO;
using Xunit;
using static Growth2020.Tests.Helpers;

namespace Growth2020.Tests
{
    /// <summary>Package updates and web pages through Loader, against a listener on this machine.</summary>
    public class UpdateTests : IDisposable
    {
        const string SITE = "http://localhost:18020/";
        /// <summary>
        /// Keys are absolute request paths such as /dna/c.dna; tests write entries while the server
        /// thread reads them.
        /// </summary>
        readonly Dictionary<string, byte[]> _Files = new Dictionary<string, byte[]>();
        readonly HttpListener _Listener = new HttpListener();

        public UpdateTests()
        {
            _Listener.Prefixes.Add(SITE);
            _Listener.Start();
            new Thread(() =>
            {
                try
                {
                    for (; ; )
                    {
                        // This blocks until a request arrives; after Close it throws, and the
                        // catch below turns that into the end of the thread.
                        HttpListenerContext c = _Listener.GetContext();
                        byte[] body;
                        if (_Files.TryGetValue(c.Request.Url.AbsolutePath, out body))
                        {
                            c.Response.OutputStream.Write(body, 0, body.Length);
                        }
                        else
                        {
                            c.Response.StatusCode = 404;
                        }
                        // Closing the response sends the body or the 404 and frees the connection
                        // before the next GetContext.
                        c.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _Listener.Close();
        }

        byte[] Fetch(int version)
        {
            // The * in the address is replaced by the version's file name, so version 2 is fetched
            // from /dna/c.dna.
            return Loader.LoadFromNetBlockingOrException(SITE + "dna/*", version, Presets.PUBLIC);
        }

        [Fact]
        public void OnlyALargeEnoughPackageOfTheAskedVersionWithTheProgramSignatureIsTaken()
        {
            // Only this package, version 2 and built with the larger size argument, is returned
            // byte for byte.
            byte[] good = SignedPackage(2, PrivateKey(), 120000);
            Assert.True(good.Length >= 100000);
            _Files["/dna/c.dna"] = good;
            Assert.Equal(good, Fetch(2));

            // A package of default size, or version 3 served in place of version 2, is answered
            // with null rather than an exception.
            _Files["/dna/c.dna"] = SignedPackage(2, PrivateKey());
            Assert.Null(Fetch(2));
            _Files["/dna/c.dna"] = SignedPackage(3, PrivateKey(), 120000);
            Assert.Null(Fetch(2));
            // A package built without PrivateKey() fails the signature check and throws.
            _Files["/dna/c.dna"] = SignedPackage(2, null, 120000);
            Assert.Throws<Exception>(() => Fetch(2));
            // Nothing is stored under version 3's file name, so the server's 404 comes out as a
            // WebException.
            Assert.Throws<WebException>(() => Fetch(3));
        }

        [Fact]
        public void WebPagesComeBackWithoutScriptBlocks()
        {
            _Files["/feed.html"] = Encoding.UTF8.GetBytes("<p>a</p><script>x()</script><SCRIPT type=\"text/javascript\">\ny()\n</SCRIPT><p>b</p>");
            // Every script block is dropped, whatever the case of its tag, its attributes or the
            // line breaks inside it. A page the server answers with 404 gives null.
            Assert.Equal("<p>a</p><p>b</p>", Loader.LoadWebPage(SITE + "feed.html"));
            Assert.Null(Loader.LoadWebPage(SITE + "missing.html"));
        }

        [Fact]
        public void ASavedUpdateIsLoadedAtTheNextStart()
        {
            Engine engine = StartedEngine();
            // The saved package goes into the data folder as c.dna, the name of version 2, and a
            // new Engine over the same folder loads it in place of the shipped version 1.
            engine.SaveNewDNAAndUpdateConfigFile(SignedPackage(2, PrivateKey(), 120000), 2);
            engine.NotifyClose();
            Assert.True(File.Exists(engine.Config.getFileNameInMyDataPath("c.dna")));

            Engine next = new Engine(new System.Windows.Forms.WebBrowser(), Presets.PUBLIC, Presets.PATH_CODE, Presets.SHIPPED_DNA);
            Assert.True(next.tryToLoadConfigAndDNA());
            Assert.Equal(2, next.DNA.Version);
        }
    }
}
