using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine and its own PlayerPrefs file, builds its scenes through the
/// player's own scene code and drives them with the player's commands.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly StringWriter log = new StringWriter();
    readonly StringWriter screen = new StringWriter();
    readonly TextWriter console = Console.Out;
    readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
    protected readonly Program player;

    protected GameTest()
    {
        EngineHost.Reset();
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Environment.SetEnvironmentVariable("PLAYER_PREFS", prefs);
        Console.SetOut(log);
        UnityEngine.Random.InitState(3);
        Scenes.Register();
        player = new Program(screen);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        EngineHost.Reset();
        File.Delete(prefs);
    }

    /// <summary>Builds a scene and runs its first frame; a quiet stage spawns nothing by itself.</summary>
    protected void Load(string scene, bool quiet = false)
    {
        EngineHost.LoadNow(scene);
        if (quiet)
        {
            foreach (string name in new[] { "FuelSpawner", "ShieldSpawner", "DroneSpawner", "MeteorSpawner" })
                GameObject.Find(name).SetActive(false);
            GameControl.instance.spawner = null;
        }
        EngineHost.RunFrame();
    }

    protected void Run(params string[] lines)
    {
        foreach (string line in lines) player.Run(line);
    }

    protected string Show()
    {
        screen.GetStringBuilder().Clear();
        player.Run("show");
        return screen.ToString();
    }

    protected static Rocket Rocket { get { return GameControl.instance.rocket; } }

    protected static GameObject Spawn(string pool, float dx, float dy)
    {
        return ObjectPooler.Instance.SpawnFromPool(pool, Rocket.transform.position + new Vector3(dx, dy), Quaternion.identity);
    }

    protected static int InPlay(string name)
    {
        return EngineHost.Objects.Count(o => o.activeInHierarchy && o.name == name + "(Clone)");
    }

    protected static string[] Played { get { return AudioManager.instance.GetComponent<AudioSource>().played.ToArray(); } }

    /// <summary>Runs frames until the run is over, at most the given seconds.</summary>
    protected static void FlyUntilOver(float seconds)
    {
        for (int i = 0; i < seconds * 60 && GameControl.instance.currentState != GameControl.GameState.over; i++) EngineHost.RunFrame();
        EngineHost.RunFrame();
    }
}
