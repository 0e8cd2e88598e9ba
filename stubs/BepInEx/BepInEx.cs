/*
 * Stand-in for the BepInEx host, not a rebuild of it: only the members the Marketplace updater
 * calls. The host (here the example program or a test) sets Paths.PluginPath; a log source writes
 * each line to the console with its level and source name.
 */
using System;

namespace BepInEx
{
    public static class Paths
    {
        public static string PluginPath { get; set; }
    }
}

namespace BepInEx.Logging
{
    public static class Logger
    {
        public static ManualLogSource CreateLogSource(string sourceName) => new ManualLogSource(sourceName);
    }

    public class ManualLogSource
    {
        readonly string sourceName;

        public ManualLogSource(string sourceName) { this.sourceName = sourceName; }

        public void LogInfo(object data) => Write("Info", data);
        public void LogWarning(object data) => Write("Warning", data);
        public void LogError(object data) => Write("Error", data);

        void Write(string level, object data) => Console.WriteLine($"[{level,-7}:{sourceName}] {data}");
    }
}
