using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in engine is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One run of the game through the host example, with its own PlayerPrefs file and the
/// printed lines captured.</summary>
public sealed class Session : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid() + ".prefs");
    readonly TextWriter console = Console.Out;
    StringWriter output = new StringWriter();
    public Host Host;

    public Session(SystemLanguage language = SystemLanguage.English, RuntimePlatform platform = RuntimePlatform.Android)
    {
        Console.SetOut(output);
        Host = new Host(prefs, language, platform);
    }

    public string Output { get { return output.ToString(); } }

    /// <summary>Runs host commands, each of which must be known.</summary>
    public Session Do(params string[] lines)
    {
        foreach (string line in lines) Assert.True(Host.Do(line), line);
        return this;
    }

    /// <summary>Forgets what was printed so far.</summary>
    public Session Mark()
    {
        output.GetStringBuilder().Clear();
        return this;
    }

    /// <summary>Quits and launches again on the same PlayerPrefs file.</summary>
    public Session Relaunch(SystemLanguage language = SystemLanguage.English, RuntimePlatform platform = RuntimePlatform.Android)
    {
        Do("quit");
        Host = new Host(prefs, language, platform);
        return this;
    }

    /// <summary>From the title through loading and New Game to the first view of the play scene.</summary>
    public Session ToPlay()
    {
        return Do("wait 10.5", "click UI StartOptions.StartButtonClicked", "wait 1", "tap Opening_us");
    }

    /// <summary>Seeds Random so that the next Range(0, max) gives the wanted value.</summary>
    public Session Roll(int max, int wanted)
    {
        for (int seed = 0; ; seed++)
        {
            UnityEngine.Random.InitState(seed);
            if (UnityEngine.Random.Range(0, max) != wanted) continue;
            UnityEngine.Random.InitState(seed);
            return this;
        }
    }

    public static GameObject Find(string name) { return Player.FindAny(name); }

    public static T Component<T>(string name) { return Find(name).GetComponent<T>(); }

    public static bool Shown(string name) { return Component<Renderer>(name).enabled; }

    public static bool Active(string name) { return Find(name).activeInHierarchy; }

    public static AnalyticsManager Counters { get { return UnityEngine.Object.FindObjectOfType<AnalyticsManager>(); } }

    public static StartOptions Options { get { return Component<StartOptions>("UI"); } }

    /// <summary>A private field of the play scene's GameMain.</summary>
    public static T Game<T>(string field)
    {
        GameMain game = Component<GameMain>("GameMain");
        return (T)typeof(GameMain).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(game);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Assert.Empty(Player.Exceptions);
        File.Delete(prefs);
    }
}
