using System;
using System.IO;

/// <summary>
/// The game run inside the test through the host's commands, for what only a test's own call opens. Its state
/// is static and shared by the tests of the "in-process game" collection: each starts from what the last left.
/// </summary>
public sealed class InProcessGame : IDisposable
{
    /// <summary>
    /// Kept so Dispose can give the console back its own writer.
    /// </summary>
    private readonly TextWriter console = Console.Out;
    private readonly StringWriter output = new StringWriter();

    public InProcessGame(string data)
    {
        Console.SetOut(output);
        Environment.SetEnvironmentVariable("CATSGO_DATA", data);
        Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        ConnectionManager.timeServerUrl = GameProcess.TimeServerUrl;
        // The cloud file sits beside the data folder, as GameProcess names it.
        Parse.ParseClient.storePath = data + "-cloud.json";
        Host.Boot(new string[0]);
    }

    /// <summary>Runs one command, after the test's own call if given, and returns what the game printed.</summary>
    public string Run(string command, Action before = null)
    {
        // Only text written after this point is returned, since the writer keeps everything since
        // the start.
        int from = output.GetStringBuilder().Length;
        before?.Invoke();
        Host.Execute(command);
        return output.ToString().Substring(from);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }
}
