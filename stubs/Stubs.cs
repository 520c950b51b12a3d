// Stand-ins for hosts no registry serves: the loader BepInEx (with its Harmony's PatchAll(Type)), the engine, the game.
using System;
using System.Reflection;
using HarmonyLib;
using Microsoft.Extensions.Configuration;
using TMPro;
using Unity.Netcode;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) => GUID = guid;
        public string GUID;
    }

    public abstract class BaseUnityPlugin
    {
        protected BaseUnityPlugin() => Config = new($"BepInEx/config/{GetType().GetCustomAttribute<BepInPlugin>().GUID}.cfg");
        public Configuration.ConfigFile Config { get; }
        public LogSource Logger { get; } = new();
    }

    /// <summary>
    /// This stub writes the message bare to the console, unlike BepInEx, which adds a level and
    /// source prefix.
    /// </summary>
    public class LogSource { public void LogInfo(object data) => Console.WriteLine(data); }
}

namespace BepInEx.Configuration
{
    public class ConfigFile(string path)
    {
        private readonly IConfiguration values = new ConfigurationBuilder().AddIniFile(System.IO.Path.GetFullPath(path), true).Build();

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue) =>
            new() { Value = values[section + ":" + key] is string value ? (T)Convert.ChangeType(value, typeof(T)) : defaultValue };
    }

    public class ConfigEntry<T> { public T Value; }
}

namespace HarmonyLib
{
    public static class HarmonyExtensions { public static void PatchAll(this Harmony harmony, Type type) => harmony.CreateClassProcessor(type).Patch(); }
}

namespace UnityEngine
{
    /// <summary>
    /// This record prints as "Vector3 { x = ... }", unlike Unity's bracketed form, and the tests
    /// match that text.
    /// </summary>
    public record struct Vector3(float x, float y, float z);

    public class Animator { public void SetTrigger(string name) => Console.WriteLine("Trigger: " + name); }
}

namespace TMPro
{
    public class TextMeshProUGUI { public string text { set => Console.WriteLine(value); } }
}

namespace Unity.Netcode
{
    public class NetworkManager { public bool IsHost; }
}

public class SelectableLevel { public string PlanetName; }

public class RoundManager
{
    public static RoundManager Instance;
    public NetworkManager NetworkManager;
    public SelectableLevel currentLevel;

    public void SpawnEnemyServerRpc(Vector3 spawnPosition, float yRot, int enemyType) => Console.WriteLine($"Spawned enemy {enemyType} at {spawnPosition}");
}

public class StartOfRound { public void StartGame() { } }

public class HUDManager
{
    private TextMeshProUGUI deviceChangeText = new();
    private Animator deviceChangeAnimator = new();

    private void Awake() { }
}
