using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's stand-in and the game keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game through the example host, as a new player with a data folder of its own.</summary>
public abstract class HostTest : IDisposable
{
    protected readonly StringWriter output = new StringWriter();
    protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "fruit-test-" + Guid.NewGuid().ToString("N"));
    private readonly TextWriter console = Console.Out;

    protected HostTest()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", dataPath);
        Console.SetOut(output);
        Host.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(dataPath, true);
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands) Host.Run(command);
    }

    protected static GameObject Find(string name) { return GameObject.Find(name); }

    protected static string TextOf(string name) { return Find(name).GetComponent<Text>().text; }
}
