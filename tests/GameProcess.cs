using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

[assembly: DeleteTestData]

/// <summary>
/// The game started from the host as a player starts it, driven through standard input.
/// </summary>
public sealed class GameProcess : IDisposable
{
    /// <summary>
    /// Walks up from the build folder to the first one holding stubs/timeserver.py; every stub path
    /// is built from it.
    /// </summary>
    public static readonly string Root = FindRoot();
    private static readonly Lazy<string> timeServer = new Lazy<string>(StartTimeServer);

    private readonly Process process;
    private readonly StringBuilder output = new StringBuilder();
    private int read;

    /// <summary>The time server stand-in, started once for all tests.</summary>
    public static string TimeServerUrl
    {
        get { return timeServer.Value; }
    }

    /// <summary>An address where no time server answers.</summary>
    public const string NoServerUrl = "http://127.0.0.1:9/timestamp.php";

    public readonly string DataPath;

    /// <summary>
    /// Without a data path a new folder is used, which is deleted as the test ends; the process is
    /// ready for Send once this returns.
    /// </summary>
    public GameProcess(string dataPath = null, string timeServerUrl = null, string parseStore = null, string language = "en_US.UTF-8", params string[] args)
    {
        DataPath = dataPath ?? NewFolder();
        // The host path is quoted so spaces in it survive, but args are joined with single spaces
        // unquoted, so one arg holding a space reaches the game as two.
        var start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Host.dll") + "\" " + string.Join(" ", args))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            UseShellExecute = false
        };
        start.Environment["CATSGO_DATA"] = DataPath;
        start.Environment["TIME_SERVER_URL"] = timeServerUrl ?? TimeServerUrl;
        // The cloud file sits beside the data folder and is named after it, e.g. folder
        // catsgo-test-ab12 gives catsgo-test-ab12-cloud.json, the name DeleteTestDataAttribute
        // deletes.
        start.Environment["PARSE_STORE"] = parseStore ?? Path.Combine(DataPath, "..", Path.GetFileName(DataPath) + "-cloud.json");
        start.Environment["LANG"] = language;
        process = Process.Start(start);
        // Reads one char at a time because the prompt "> " ends no line: a line reader would block
        // on it. Background, so it never keeps the test run alive.
        new Thread(() =>
        {
            int c;
            while ((c = process.StandardOutput.Read()) >= 0)
                lock (output)
                    output.Append((char)c);
        }) { IsBackground = true }.Start();
        // The start-up text stays in Output, where tests look for it, but is not returned by the
        // first Send.
        WaitForPrompt();
    }

    /// <summary>A new data folder's path; the folder and its cloud file are deleted as the test ends.</summary>
    public static string NewFolder()
    {
        string path = Path.Combine(Path.GetTempPath(), "catsgo-test-" + Guid.NewGuid().ToString("N"));
        // Must run inside a test, after DeleteTestDataAttribute.Before has made the list;
        // otherwise there is no list to add to.
        DeleteTestDataAttribute.made.Value.Add(path);
        return path;
    }

    /// <summary>Everything printed so far.</summary>
    public string Output
    {
        get { lock (output) return output.ToString(); }
    }

    /// <summary>Sends one command and returns what the game printed until it asked for the next.</summary>
    public string Send(string command)
    {
        process.StandardInput.WriteLine(command);
        process.StandardInput.Flush();
        // After "quit" no prompt comes, so the game's exit ends the wait instead.
        return command == "quit" ? Exit() : WaitForPrompt();
    }

    /// <summary>Sends the commands one by one and returns all they printed.</summary>
    public string Run(params string[] commands)
    {
        return string.Concat(commands.Select(Send));
    }

    /// <summary>The screen position of the active object NAME, from the `screen` command.</summary>
    public (float x, float y) PositionOf(string name)
    {
        // Matches both a bare object "name @ x y" and a labelled one "name: ... @ x y"; the first
        // such line wins.
        var line = Send("screen").Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(name + " @ ") || l.StartsWith(name + ":") && l.Contains(" @ "));
        // The last " @ " is taken, so a label containing " @ " is skipped over.
        var parts = line.Substring(line.LastIndexOf(" @ ") + 3).Split(' ');
        return (float.Parse(parts[0]), float.Parse(parts[1]));
    }

    private string WaitForPrompt()
    {
        var deadline = DateTime.Now.AddSeconds(60);
        while (DateTime.Now < deadline)
        {
            lock (output)
            {
                // Only text after `read` counts, so a prompt already returned cannot end this
                // wait; the new text must end with "> " exactly.
                if (output.Length > read && output.ToString(read, output.Length - read).EndsWith("> "))
                    return Take();
            }
            // A game that ended, by quitting or crashing, returns what it printed instead of
            // waiting out the 60 seconds.
            if (process.HasExited)
                return Exit();
            Thread.Sleep(5);
        }
        throw new TimeoutException("the game did not answer:\n" + Output);
    }

    private string Exit()
    {
        // The pause lets the reader thread append the last characters it has yet to take from the
        // ended process.
        process.WaitForExit(60000);
        Thread.Sleep(50);
        lock (output)
            return Take();
    }

    /// <summary>
    /// Callers hold the lock on output; `read` moves to the end so the next wait sees only newer
    /// text.
    /// </summary>
    private string Take()
    {
        string text = output.ToString(read, output.Length - read);
        read = output.Length;
        return text;
    }

    /// <summary>Ends the game as a killed app would: nothing more is saved.</summary>
    public void Kill()
    {
        // Kill is skipped for a game that already quit; the wait makes sure the process has ended
        // before the test's folders are deleted.
        if (!process.HasExited)
            process.Kill();
        process.WaitForExit();
    }

    public void Dispose()
    {
        Kill();
    }

    private static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "stubs", "timeserver.py")))
            dir = dir.Parent;
        return dir.FullName;
    }

    private static string StartTimeServer()
    {
        // Port 0 lets the system pick a free port; the listener is stopped so the Python server
        // can bind the same port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs", "timeserver.py") + "\" " + port) { UseShellExecute = false });
        // The server is killed as the test process exits, since nothing else ends it.
        AppDomain.CurrentDomain.ProcessExit += (s, e) => server.Kill();
        string url = "http://127.0.0.1:" + port + "/timestamp.php";
        // Polls up to 100 times, 50 ms apart, until the server answers one request; the first
        // answer returns its address.
        for (int i = 0; i < 100; i++)
        {
            try
            {
                using (var client = new System.Net.Http.HttpClient())
                    client.GetStringAsync(url).Wait();
                return url;
            }
            catch (Exception)
            {
                Thread.Sleep(50);
            }
        }
        throw new InvalidOperationException("the time server stand-in did not start");
    }
}

/// <summary>Deletes the data folders and cloud files that a test made, as it ends.</summary>
[AttributeUsage(AttributeTargets.Assembly)]
public sealed class DeleteTestDataAttribute : Xunit.Sdk.BeforeAfterTestAttribute
{
    /// <summary>
    /// AsyncLocal, so each test's list follows only that test's own flow, even when tests run side
    /// by side.
    /// </summary>
    internal static readonly AsyncLocal<List<string>> made = new AsyncLocal<List<string>>();

    public override void Before(MethodInfo methodUnderTest)
    {
        made.Value = new List<string>();
    }

    public override void After(MethodInfo methodUnderTest)
    {
        // Directory.Delete throws on a missing folder, hence the check; File.Delete does not throw
        // for a missing file.
        foreach (string path in made.Value)
        {
            if (Directory.Exists(path))
                Directory.Delete(path, true);
            File.Delete(path + "-cloud.json");
        }
    }
}
