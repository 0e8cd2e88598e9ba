// Does the preloader's part and no more: points the plugins folder into the game folder given as
// argument, reads TargetDLLs, runs Initialize() and patches each assembly that TargetDLLs names.
using System;
using System.IO;
using System.Linq;
using BepInEx;
using MarketplaceUpdater;
using Mono.Cecil;

if (args.Length != 1)
{
    Console.Error.WriteLine("usage: UpdaterExample <game folder>");
    return 1;
}
string game = Path.GetFullPath(args[0]);
Paths.PluginPath = Path.Combine(game, "BepInEx", "plugins");

string[] targets = UpdaterPatcher.TargetDLLs.ToArray();
Console.WriteLine($"TargetDLLs: [{string.Join(", ", targets)}]");
UpdaterPatcher.Initialize();

foreach (string target in targets)
{
    string path = Directory.EnumerateFiles(game, target, SearchOption.AllDirectories).FirstOrDefault();
    if (path == null) { Console.WriteLine($"{target} not found under {game}"); continue; }
    using (AssemblyDefinition assembly = AssemblyDefinition.ReadAssembly(path))
        UpdaterPatcher.Patch(assembly);
    Console.WriteLine($"Patched {path}");
}

if (Directory.Exists(Paths.PluginPath))
    foreach (string file in Directory.EnumerateFiles(Paths.PluginPath, "*", SearchOption.AllDirectories))
        Console.WriteLine($"{Path.GetRelativePath(Paths.PluginPath, file)} ({new FileInfo(file).Length} bytes)");
return 0;
