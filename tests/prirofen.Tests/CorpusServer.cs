/*
 * Builds the environment that every test in the "corpus server" collection shares: it generates
 * the sample corpora with a Python script, serves them over HTTP on a free local port, and moves
 * the working directory and Globals paths into the generated folder. The constructor must finish
 * before any test runs and Dispose runs after the last one, both through the xUnit collection
 * fixture. TestMainForm gives the tests a main window that loads the sample ini without the
 * settings dialog, and helpers that set the list controls and return the result or message. Test
 * parallelization is disabled for the assembly because the tests share the working directory,
 * Globals and the preferences file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace prirofen.Tests
{
    /// <summary>
    /// Computes the sample corpora with stubs/corpus-server/make_corpora.py into a folder of its
    /// own, serves them on 127.0.0.1 and points the program at them, as the start command does.
    /// The working directory is Root/work/bin, so the index cache ("../../") lands in Root.
    /// </summary>
    public class CorpusServer : IDisposable
    {
        /// <summary>
        /// The process id makes the folder unique to one test run.
        /// </summary>
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "prirofen-tests-" + Process.GetCurrentProcess().Id);
        public static readonly string Bin = Path.Combine(Root, "work", "bin");
        /// <summary>
        /// Goes five folders up from the test binaries to reach the stubs folder in the source
        /// tree.
        /// </summary>
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
        public string WebDirectory { get; private set; }
        private Process server;

        public CorpusServer()
        {
            Directory.CreateDirectory(Bin);
            // The generator must finish before the server starts, because the server shares the
            // www folder it writes.
            Run("python3", "\"" + Path.Combine(Stubs, "corpus-server", "make_corpora.py") + "\" \"" + Bin + "\"").WaitForExit();
            // FreePort lets the system pick an unused port and then releases it, so the server can
            // bind it a moment later.
            int port = FreePort();
            server = Run("python3", "-m http.server --bind 127.0.0.1 " + port + " --directory \"" + Path.Combine(Bin, "www") + "\"");
            WebDirectory = "http://127.0.0.1:" + port + "/";
            // Polls up to 100 times, 100 ms apart, so the server gets about ten seconds to answer;
            // the loop ends quietly even if it never does.
            for (int i = 0; i < 100 && !Answers(WebDirectory); i++) Thread.Sleep(100);

            // Set only after the processes start, with their paths given in full, so the relative
            // Globals paths below resolve under Bin.
            Environment.CurrentDirectory = Bin;
            Globals.DependencyDir = "dependencies/";
            Globals.IniDir = Globals.DependencyDir + "prirofencorpusdetails/";
            Directory.CreateDirectory(Globals.DependencyDir + "temp/");
            // The preferences file starts with only webDirectory, so every other preference falls
            // back to its default.
            File.WriteAllText(PreferencesFile, "webDirectory\t" + WebDirectory + "\n");
        }

        public static string PreferencesFile
        {
            // The file name depends on the machine's simplified name, the same name the program
            // uses for its own preferences.
            get { return Path.Combine(Bin, "dependencies", "temp", Globals.GetSimplifiedComputerName() + ".ini"); }
        }

        public static string SampleIni
        {
            get { return Globals.IniDir + "sample.ini"; }
        }

        private static Process Run(string file, string arguments)
        {
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            var process = Process.Start(info);
            // Both streams are redirected and read asynchronously into empty handlers, so the
            // child never stops on a full output pipe.
            process.ErrorDataReceived += (s, e) => { };
            process.OutputDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        internal static int FreePort()
        {
            // Port 0 asks the system for any free loopback port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static bool Answers(string url)
        {
            try
            {
                // Any response, even an error page body, counts as an answer; only a WebException
                // means the server is not up yet.
                using (var client = new WebClient()) client.DownloadString(url);
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            // The server may already have exited, and Kill on an exited process throws, hence the
            // check.
            if (!server.HasExited) server.Kill();
            // The working directory leaves Root first, since Root is then deleted with everything
            // in it.
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(Root, true);
        }
    }

    /// <summary>
    /// The main window without its settings dialog: the tests call LoadCorpora, the method the
    /// Load handler calls after the dialog.
    /// </summary>
    public class TestMainForm : MainForm
    {
        /// <summary>
        /// The empty override stops the base Load handler, so the settings dialog never opens
        /// during tests.
        /// </summary>
        protected override void OnLoad(EventArgs e) { }

        /// <summary>
        /// Shows the form, then loads the sample corpora the same way the Load handler would after
        /// its dialog.
        /// </summary>
        public static TestMainForm Open()
        {
            var form = new TestMainForm();
            form.Show();
            form.LoadCorpora(CorpusServer.SampleIni);
            return form;
        }

        /// <summary>
        /// A null message means the list was computed; the LexList then sits in the Tag of the
        /// active list box.
        /// </summary>
        internal LexList GetList(string word, string threshold, int interpretation = 0)
        {
            Assert.Null(GetListMessage(word, threshold, interpretation));
            return (LexList)activeList.Tag;
        }

        /// <summary>
        /// Sets the word, the threshold and the interpretation index in the same controls a user
        /// would, then runs GetList; it returns null on success or the message the form would show.
        /// </summary>
        internal string GetListMessage(string word, string threshold, int interpretation = 0)
        {
            cboWord.Text = word;
            txtThreshold.Text = threshold;
            cboInterpretation.SelectedIndex = interpretation;
            return GetList();
        }
    }

    /// <summary>
    /// Ties the CorpusServer fixture to the "corpus server" collection, so one server instance
    /// serves every class marked with that collection.
    /// </summary>
    [CollectionDefinition("corpus server")]
    public class CorpusServerCollection : ICollectionFixture<CorpusServer> { }
}
