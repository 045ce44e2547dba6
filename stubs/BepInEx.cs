// Stand-in for BepInEx, the plug-in host.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version) => this.GUID = GUID;
        public string GUID { get; }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { public Configuration.ConfigFile Config = new(); }

    public class PluginInfo { public BaseUnityPlugin Instance; }
}

namespace BepInEx.Bootstrap
{
    public static class Chainloader
    {
        public static Dictionary<string, PluginInfo> PluginInfos = new();

        public static void Load<T>() where T : BaseUnityPlugin, new()
        {
            var plugin = new T();
            PluginInfos[typeof(T).GetCustomAttribute<BepInPlugin>().GUID] = new PluginInfo { Instance = plugin };
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(plugin, null);
        }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T> { public T Value; }

    public class ConfigFile
    {
        private readonly Dictionary<(string, string), object> entries = new();

        /// <summary>
        /// Binding a key again replaces its entry with a fresh one at the default; BepInEx instead
        /// returns the entry already bound.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue) =>
            (ConfigEntry<T>)(entries[(section, key)] = new ConfigEntry<T> { Value = defaultValue });

        public bool TryGetEntry<T>(string section, string key, out ConfigEntry<T> entry) =>
            (entry = entries.GetValueOrDefault((section, key)) as ConfigEntry<T>) != null;
    }
}

namespace BepInEx.Logging
{
    public static class Logger { public static ManualLogSource CreateLogSource(string sourceName) => new(sourceName); }

    public class ManualLogSource(string sourceName)
    {
        private void Log(string level, object data) => Console.WriteLine($"[{level,-7}:{sourceName,10}] {data}");
        public void LogMessage(object data) => Log("Message", data);
        public void LogWarning(object data) => Log("Warning", data);
        public void LogInfo(object data) => Log("Info", data);
        public void LogDebug(object data) => Log("Debug", data);
    }
}
