using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Growth2020;
using libTORTEZO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Growth2020.Tests
{
    static class Helpers
    {
        /// <summary>
        /// Points the data folder (ApplicationData, under Mono $XDG_CONFIG_HOME) at a new empty
        /// temporary folder and returns the program's data folder inside it.
        /// </summary>
        public static string FreshDataFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "growth-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
            return Path.Combine(root, Presets.PATH_CODE);
        }

        /// <summary>A first-run engine with its database open and its page built.</summary>
        public static Engine StartedEngine(bool backup = true)
        {
            FreshDataFolder();
            Engine engine = new Engine(new WebBrowser(), Presets.PUBLIC, Presets.PATH_CODE, Presets.SHIPPED_DNA);
            engine.Config.Data.BackupEveryRecord = backup;
            Assert.True(engine.InitializeFirstRun());
            Assert.True(engine.StartDatabase());
            Assert.True(engine.Start());
            return engine;
        }

        public static string Json(string name, string sex = "F", string dob = "20010305", string id = "X1", string comment = "")
        {
            return "{\"indicator-class:proband:name\": \"" + name + "\", \"indicator-class:proband:sex\": \"" + sex +
                "\", \"indicator-class:proband:dob\": \"" + dob + "\", \"indicator-class:proband:id\": \"" + id +
                "\", \"indicator-class:proband:comment\": \"" + comment + "\"}";
        }

        public static byte[] SignedPackage(int version, string key, int padding = 0)
        {
            DNA D = new DNA();
            D.Version = version;
            D.Js = "function appShowInitialScreen() {}";
            byte[] noise = new byte[padding];
            new Random(version).NextBytes(noise);
            D.CSS = Convert.ToBase64String(noise);
            using (Signer S = new Signer(key))
            {
                return S.createSignedByteArray(D.toGzippedXMLByteArray());
            }
        }

        public static string PrivateKey()
        {
            return File.ReadAllText(Path.Combine(Diagnostics.InstallPath, "private.key.xml"));
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Runs the answer on the next form of type T that opens, from inside its modal loop.
        /// Disposing the returned timer withdraws an answer that was not needed.
        /// </summary>
        public static Timer Answer<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        answer((T)f);
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Mono's WebBrowser has no document, so a call into the page script ends in a
        /// NullReferenceException after the C# side has done its part.
        /// </summary>
        public static void CallPage(Action call)
        {
            try
            {
                call();
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>Pumps messages until the condition holds or a few seconds have passed.</summary>
        public static void PumpUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
