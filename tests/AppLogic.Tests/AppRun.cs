using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace AppLogic.Tests
{
    /// <summary>
    /// One built program (BoxServer or AppHost) run as a process, as its users run it: lines go to its stdin, and
    /// every line it writes (stdout and stderr) is kept to be waited for.
    /// </summary>
    public sealed class AppRun : IDisposable
    {
        private readonly Process m_Process;
        private readonly List<string> m_Lines = new List<string>();
        private readonly List<string> m_Out = new List<string>();
        private string m_DataDir;

        private AppRun(string project, string dll, string dataDir, params string[] args)
        {
            string dir = Bin(project);
            var start = new ProcessStartInfo("dotnet")
            {
                WorkingDirectory = dir,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            start.ArgumentList.Add(Path.Combine(dir, dll));
            foreach (string arg in args)
                start.ArgumentList.Add(arg);
            m_DataDir = dataDir;
            m_Process = Process.Start(start);
            m_Process.OutputDataReceived += (sender, e) => OnLine(e.Data, m_Out);
            m_Process.ErrorDataReceived += (sender, e) => OnLine(e.Data, null);
            m_Process.BeginOutputReadLine();
            m_Process.BeginErrorReadLine();
        }

        // Built outputs sit side by side: <root>/tests/AppLogic.Tests/bin/<Configuration>/net10.0/ and
        // <root>/<project>/bin/<Configuration>/net10.0/.
        private static string Bin(string project)
        {
            var bin = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd('/', '\\'));
            string root = Path.GetFullPath(Path.Combine(bin.FullName, "../../../../.."));
            return Path.Combine(root, project, "bin", bin.Parent.Name, bin.Name);
        }

        /// <summary>
        /// Starts stubs/BoxServer on its default ports and waits until all three ports take connections. SEED, if given,
        /// changes the text of its seed.json for this run (e.g. a shorter SMS cooldown).
        /// </summary>
        public static AppRun Server(Func<string, string> seed = null)
        {
            string dir = null;
            string[] args = new string[0];
            if (seed != null)
            {
                dir = Path.Combine(Path.GetTempPath(), "seed-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, "seed.json"), seed(File.ReadAllText(Path.Combine(Bin("stubs/BoxServer"), "seed.json"))));
                args = new[] { "17301", "17302", "17303", Path.Combine(dir, "seed.json") };
            }
            var server = new AppRun("stubs/BoxServer", "BoxServer.dll", dir, args);
            server.WaitFor(@"^\[server\] listening on");
            return server;
        }

        /// <summary>
        /// Starts AppHost with a new data folder, deleted again on Dispose; PREPARE, if given, first puts files into it
        /// (e.g. BoxServer.ini, which makes the app a debug build).
        /// </summary>
        public static AppRun App(Action<string> prepare = null)
        {
            string data = Path.Combine(Path.GetTempPath(), "apptest-" + Guid.NewGuid().ToString("N"));
            if (prepare != null)
            {
                Directory.CreateDirectory(data);
                prepare(data);
            }
            return new AppRun("AppHost", "AppHost.dll", data, data);
        }

        /// <summary>The app's data folder (Application.persistentDataPath).</summary>
        public string DataDir
        {
            get { return m_DataDir; }
        }

        /// <summary>Quits the app as a user does and starts it again on the same data folder, which the new run then owns.</summary>
        public AppRun Restart()
        {
            Send("quit");
            m_Process.WaitForExit(30000);
            string data = m_DataDir;
            m_DataDir = null;
            return new AppRun("AppHost", "AppHost.dll", data, data);
        }

        /// <summary>Waits until the program ends by itself (the app quits).</summary>
        public void WaitForExit(int seconds = 30)
        {
            Assert.True(m_Process.WaitForExit(seconds * 1000), "the program did not end");
        }

        public string[] Lines
        {
            get { lock (m_Lines) return m_Lines.ToArray(); }
        }

        public void Send(string line)
        {
            m_Process.StandardInput.WriteLine(line);
            m_Process.StandardInput.Flush();
        }

        /// <summary>Waits for a line the program writes (the server's console, the app's log), after its first FROM, that matches PATTERN.</summary>
        public Match WaitFor(string pattern, int seconds = 30, int from = 0)
        {
            Match found = null;
            Until(() => (found = Lines.Skip(from).Select(l => Regex.Match(l, pattern)).FirstOrDefault(m => m.Success)) != null, pattern, seconds);
            return found;
        }

        /// <summary>
        /// Logs in from the login dialog with PHONE (the seed's account by default) and the SMS code that SERVER prints,
        /// as a user does; returns the screen of the main dialog.
        /// </summary>
        public string[] Login(AppRun server, string phone = "13800000001")
        {
            const string dlg = "AppMainUICanvas/LoginDlg(Clone)/";
            Screen(dlg + "btnOk");
            int from = server.Lines.Length;
            Send("type " + dlg + "edtPhoneNo " + phone);
            Send("click " + dlg + "edtVeriCode/btnGetVeriCode");
            Match code = null;
            server.Until(() => (code = server.Lines.Skip(from).Select(l => Regex.Match(l, @"\[sms\] code (\d+) for " + phone + " ")).FirstOrDefault(m => m.Success)) != null, "SMS code for " + phone);
            Send("type " + dlg + "edtVeriCode " + code.Groups[1].Value);
            Send("click " + dlg + "btnOk");
            return Screen("AppMainDlg(Clone)");
        }

        /// <summary>The game main panel (My Game tab), as screen lines name it.</summary>
        public const string GameMain = "AppMainUICanvas/GameMain(Clone)/mainPanel/";

        /// <summary>
        /// From the main dialog after Login: opens My Game and picks the first version, section and server (the
        /// seed's s1 "一区"), which starts the game login with the current passport.
        /// </summary>
        public void ChooseGameServer()
        {
            Send("click AppMainUICanvas/AppMainDlg(Clone)/MainBottomPanel(Clone)/btnMyGame");
            Screen(GameMain + "offlineContent/chooseServerButton: [button]");
            Send("click " + GameMain + "offlineContent/chooseServerButton");
            Screen("ChooseVersionView(Clone)/btnVersion1/nameText: 官方正式版");
            Send("click AppMainUICanvas/ChooseVersionView(Clone)/btnVersion1");
            Screen("ChooseSectionView(Clone)/myScroller/Viewport/Content/ChooseSectionButton(Clone)/nameText: ");
            Send("click AppMainUICanvas/ChooseSectionView(Clone)/myScroller/Viewport/Content/ChooseSectionButton(Clone)#1");
            Screen("ChooseServerButton(Clone)/nameText: 一区");
            Send("click AppMainUICanvas/ChooseServerView(Clone)/myScroller/Viewport/Content/ChooseServerButton(Clone)#1");
        }

        /// <summary>Login with PHONE, then ChooseGameServer; returns the screen once the game main panel shows the role.</summary>
        public string[] LoginGame(AppRun server, string phone = "13800000001")
        {
            Login(server, phone);
            ChooseGameServer();
            return Screen(GameMain + "onlineContent/playerPanel/playerName: ");
        }

        /// <summary>Sends `screen` until a screen shows a line containing TEXT; returns that screen's lines.</summary>
        public string[] Screen(string text, int seconds = 30)
        {
            return Screen(lines => lines.Any(l => l.Contains(text)), text, seconds);
        }

        /// <summary>Sends `screen` until a screen's lines are as SHOWS wants them (WHAT says how); returns those lines.</summary>
        public string[] Screen(Func<string[], bool> shows, string what, int seconds = 30)
        {
            string[] screen = null;
            Until(() =>
            {
                int from;
                lock (m_Lines) from = m_Out.Count;
                Send("screen");
                for (int i = 0; i < 50; i++)
                {
                    string[] lines;
                    lock (m_Lines) lines = m_Out.Skip(from).ToArray();
                    int begin = Array.IndexOf(lines, "screen:");
                    int end = begin < 0 ? -1 : Array.IndexOf(lines, "end", begin);
                    if (end > begin)
                    {
                        screen = lines.Skip(begin + 1).Take(end - begin - 1).ToArray();
                        return shows(screen);
                    }
                    Thread.Sleep(20);
                }
                return false;
            }, "screen showing " + what, seconds);
            return screen;
        }

        private void Until(Func<bool> done, string what, int seconds = 30)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (m_Process.HasExited || clock.Elapsed.TotalSeconds > seconds)
                    Assert.Fail("no " + what + (m_Process.HasExited ? " (the process ended)" : "") + "; its last lines:\n"
                        + string.Join("\n", Lines.Skip(Math.Max(0, Lines.Length - 40))));
                Thread.Sleep(200);
            }
        }

        private void OnLine(string line, List<string> stdout)
        {
            if (line == null)
                return;
            lock (m_Lines)
            {
                m_Lines.Add(line);
                if (stdout != null)
                    stdout.Add(line);
            }
        }

        public void Dispose()
        {
            if (!m_Process.HasExited)
                m_Process.Kill(true);
            m_Process.WaitForExit();
            if (m_DataDir != null && Directory.Exists(m_DataDir))
                Directory.Delete(m_DataDir, true);
        }
    }
}
