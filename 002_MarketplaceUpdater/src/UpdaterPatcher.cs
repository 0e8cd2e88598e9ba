/*
 * Makes sure the Marketplace mod assembly exists in the BepInEx plugins folder before plugins
 * load, without patching any game assembly. Initialize picks a target folder, promotes a pending
 * copy left there, and replaces an on-disk DLL whose AssemblyFileVersion is lower than the copy
 * embedded as a manifest resource. If no DLL remains, it writes the embedded copy or, failing
 * that, downloads one. The helpers share one resource name and one log source, and they report
 * problems by returning null or false rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using BepInEx;
using BepInEx.Logging;
using Mono.Cecil;

namespace MarketplaceUpdater
{
    /// <summary>
    /// Shaped as a BepInEx preloader patcher, with TargetDLLs, Patch and Initialize, so the update
    /// runs before any plugin assembly is loaded.
    /// </summary>
    public static class UpdaterPatcher
    {
        private const string DOWNLOAD_URL = "https://downloads.example/games/valheim/downloads/evrovel.Marketplace.dll";
        private const string MOD_DLL_NAME = "evrovel.Marketplace.dll";
        /// <summary>
        /// A file with this name beside the DLL is promoted in place of the DLL at the next start.
        /// </summary>
        private const string PENDING_DLL_NAME = "evrovel.Marketplace.pending.dll";

        // The MARKETPLACE_DOWNLOAD_URL environment variable, when set, points the download elsewhere.
        private static string DownloadUrl =>
            Environment.GetEnvironmentVariable("MARKETPLACE_DOWNLOAD_URL") is string url && url.Length > 0 ? url : DOWNLOAD_URL;

        private static readonly ManualLogSource Log = Logger.CreateLogSource("evrovel.Marketplace.Updater");

        /// <summary>
        /// An empty list means no assemblies are handed to Patch, so all of the work happens in
        /// Initialize.
        /// </summary>
        public static IEnumerable<string> TargetDLLs => new string[] { };

        public static void Patch(AssemblyDefinition assembly) { }

        public static void Initialize()
        {
            try
            {
                string pluginPath = Paths.PluginPath;
                // With no usable plugins folder there is nowhere to place the DLL, so the whole
                // update is skipped.
                if (string.IsNullOrEmpty(pluginPath) || !Directory.Exists(pluginPath))
                {
                    Log.LogWarning($"Plugins dir not found at {pluginPath}, skipping update");
                    return;
                }

                // The search covers the plugins root and its immediate subfolders only. A failed
                // listing leaves the root as the only candidate.
                List<string> searchDirs = new List<string> { pluginPath };
                try
                {
                    searchDirs.AddRange(Directory.GetDirectories(pluginPath));
                }
                catch { }

                // Find where the dll/pending already is, or create a proper folder for it
                string targetDir = null;
                // The root is listed first, so it wins over a subfolder. For example, a pending
                // file in the root and a DLL in a subfolder selects the root.
                foreach (string dir in searchDirs)
                {
                    string dllPath = Path.Combine(dir, MOD_DLL_NAME);
                    string dirPendingPath = Path.Combine(dir, PENDING_DLL_NAME);
                    if (File.Exists(dllPath) || File.Exists(dirPendingPath))
                    {
                        targetDir = dir;
                        break;
                    }
                }

                if (targetDir == null)
                {
                    // Try to find any folder that looks like a Marketplace mod directory
                    foreach (string dir in searchDirs)
                    {
                        // The root is skipped because only subfolder names are matched against the
                        // patterns.
                        if (dir == pluginPath) continue;
                        string name = Path.GetFileName(dir) ?? "";
                        // For example, a folder named "kg_Marketplace" matches both the substring
                        // rule and the prefix rule.
                        if (name.IndexOf("Marketplace", StringComparison.OrdinalIgnoreCase) >= 0 ||
                            name.StartsWith("evrovel.", StringComparison.OrdinalIgnoreCase) ||
                            name.StartsWith("kg_", StringComparison.OrdinalIgnoreCase) ||
                            name.IndexOf("LorveLor", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            targetDir = dir;
                            Log.LogInfo($"Using existing mod folder: {name}");
                            break;
                        }
                    }
                }

                if (targetDir == null)
                {
                    // Create our own folder
                    targetDir = Path.Combine(pluginPath, "kg_Marketplace");
                    // This fallback name matches the "kg_" prefix rule, so later starts find the
                    // same folder even before a DLL exists in it.
                    Log.LogInfo($"No existing mod folder found, will create {targetDir}");
                }

                if (!Directory.Exists(targetDir))
                {
                    Directory.CreateDirectory(targetDir);
                }

                string modDllPath = Path.Combine(targetDir, MOD_DLL_NAME);
                string pendingPath = Path.Combine(targetDir, PENDING_DLL_NAME);

                if (File.Exists(pendingPath))
                {
                    try
                    {
                        if (File.Exists(modDllPath))
                        {
                            // The old DLL is deleted first because File.Move throws when the
                            // destination exists. If the delete succeeds but the move fails, no
                            // DLL remains and the bootstrap below runs.
                            File.Delete(modDllPath);
                        }
                        File.Move(pendingPath, modDllPath);
                        Log.LogInfo("Applied pending update");
                    }
                    catch (Exception ex)
                    {
                        Log.LogError($"Could not apply pending update: {ex.Message}");
                    }
                }

                // Cross-version upgrade: if a stale DLL with an older embedded version
                // is left on disk, replace it with the embedded (bundled) copy.
                if (File.Exists(modDllPath))
                {
                    Version diskVer = TryReadFileVersion(modDllPath);
                    Version embVer = TryReadEmbeddedFileVersion();
                    // An upgrade needs both versions to parse and the embedded one to be strictly
                    // higher. Disk 1.2.0 with embedded 1.3.0 is overwritten; equal versions are
                    // kept.
                    if (diskVer != null && embVer != null && embVer > diskVer)
                    {
                        Log.LogWarning($"Disk DLL is {diskVer}, embedded is {embVer}. Overwriting with embedded.");
                        if (TryExtractEmbedded(modDllPath))
                        {
                            Log.LogInfo($"Upgraded disk DLL to embedded version {embVer}");
                        }
                        else
                        {
                            Log.LogError("Failed to overwrite disk DLL with embedded");
                        }
                    }
                }

                // This branch is reached when no DLL was ever present, or when promotion deleted
                // the old DLL without moving the new one in.
                if (!File.Exists(modDllPath))
                {
                    Log.LogWarning($"evrovel.Marketplace.dll not found at {modDllPath}, attempting bootstrap...");
                    if (TryExtractEmbedded(modDllPath))
                    {
                        FileInfo fi = new FileInfo(modDllPath);
                        // Integer division truncates, so a 150000-byte file is reported as 146 KB.
                        Log.LogInfo($"Bootstrap via embedded resource succeeded ({fi.Length / 1024} KB). DLLSync will update to latest on server connect.");
                    }
                    else
                    {
                        Log.LogWarning("Embedded resource not found, trying HTTP download as fallback");
                        if (TryDownload(DownloadUrl, modDllPath))
                        {
                            FileInfo fi = new FileInfo(modDllPath);
                            Log.LogInfo($"HTTP bootstrap succeeded ({fi.Length / 1024} KB)");
                        }
                        else
                        {
                            Log.LogError("All bootstrap methods failed — mod will not load this session");
                            Log.LogError($"Download manually from {DownloadUrl} and place at: {modDllPath}");
                        }
                    }
                }
                else
                {
                    FileInfo fi = new FileInfo(modDllPath);
                    Log.LogInfo($"Mod DLL present at {modDllPath} ({fi.Length / 1024} KB)");
                }
            }
            catch (Exception ex)
            {
                // This catch keeps any exception from leaving Initialize, so a failure is only
                // logged.
                Log.LogError($"Updater unhandled error: {ex}");
            }
        }

        // Read AssemblyFileVersion attribute from a .dll file using Cecil.
        // Returns null if the file is missing or attribute is absent.
        private static Version TryReadFileVersion(string path)
        {
            try
            {
                // Cecil reads the metadata without loading the assembly into the runtime.
                // Disposing it releases the file before TryExtractEmbedded may overwrite it.
                using (AssemblyDefinition asm = AssemblyDefinition.ReadAssembly(path))
                {
                    foreach (CustomAttribute attr in asm.CustomAttributes)
                    {
                        // The first attribute whose argument parses as a Version is returned.
                        // Non-string or unparseable arguments fall through to the next attribute.
                        if (attr.AttributeType.FullName == "System.Reflection.AssemblyFileVersionAttribute"
                            && attr.ConstructorArguments.Count > 0)
                        {
                            string v = attr.ConstructorArguments[0].Value as string;
                            if (Version.TryParse(v, out Version parsed)) return parsed;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogWarning($"Could not read file version from {path}: {ex.Message}");
            }
            return null;
        }

        /// <summary>
        /// Same attribute scan as TryReadFileVersion, applied to the embedded resource stream. It
        /// returns null when the resource is absent.
        /// </summary>
        private static Version TryReadEmbeddedFileVersion()
        {
            try
            {
                Assembly asm = typeof(UpdaterPatcher).Assembly;
                // The resource must be named exactly like the DLL file, and manifest resource
                // names are case-sensitive.
                using (Stream stream = asm.GetManifestResourceStream(MOD_DLL_NAME))
                {
                    if (stream == null) return null;
                    using (AssemblyDefinition def = AssemblyDefinition.ReadAssembly(stream))
                    {
                        foreach (CustomAttribute attr in def.CustomAttributes)
                        {
                            if (attr.AttributeType.FullName == "System.Reflection.AssemblyFileVersionAttribute"
                                && attr.ConstructorArguments.Count > 0)
                            {
                                string v = attr.ConstructorArguments[0].Value as string;
                                if (Version.TryParse(v, out Version parsed)) return parsed;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogWarning($"Could not read embedded file version: {ex.Message}");
            }
            return null;
        }

        private static bool TryExtractEmbedded(string dest)
        {
            try
            {
                Assembly asm = typeof(UpdaterPatcher).Assembly;
                using (Stream stream = asm.GetManifestResourceStream(MOD_DLL_NAME))
                {
                    if (stream == null)
                    {
                        Log.LogWarning($"Embedded resource '{MOD_DLL_NAME}' not found in updater assembly");
                        return false;
                    }
                    // Stream.Read may return fewer bytes than asked for, so the loop keeps reading
                    // until the buffer is full or the stream returns zero.
                    byte[] buffer = new byte[stream.Length];
                    int read = 0;
                    while (read < buffer.Length)
                    {
                        int n = stream.Read(buffer, read, buffer.Length - read);
                        if (n == 0) break;
                        read += n;
                    }
                    // WriteAllBytes replaces any existing file at dest, which the version upgrade
                    // relies on.
                    File.WriteAllBytes(dest, buffer);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.LogError($"Failed to extract embedded DLL: {ex.Message}");
                return false;
            }
        }

        private static bool TryDownload(string url, string dest)
        {
            // The protocol flags are set before either client is created, so both download
            // attempts use them.
            ConfigureSecurityProtocol();

            try
            {
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(60);
                    // Result waits synchronously for up to the 60-second timeout. A failure
                    // surfaces as an exception caught below, which moves on to WebClient.
                    byte[] data = client.GetByteArrayAsync(url).Result;
                    // Anything under 100000 bytes is rejected before writing, so nothing reaches
                    // disk. This path returns false without trying WebClient.
                    if (data == null || data.Length < 100000)
                    {
                        Log.LogWarning($"Downloaded file suspiciously small ({data?.Length ?? 0} bytes)");
                        return false;
                    }
                    File.WriteAllBytes(dest, data);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.LogWarning($"HttpClient failed: {ex.Message}, trying WebClient fallback");
            }

            try
            {
                using (WebClient wc = new WebClient())
                {
                    // WebClient writes straight to dest, so the size check runs afterwards and the
                    // undersized file is deleted.
                    wc.DownloadFile(url, dest);
                    FileInfo fi = new FileInfo(dest);
                    if (fi.Length < 100000)
                    {
                        Log.LogWarning($"Downloaded file suspiciously small ({fi.Length} bytes)");
                        fi.Delete();
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex2)
            {
                Log.LogError($"WebClient also failed: {ex2.Message}");
                return false;
            }
        }

        /// <summary>
        /// These ServicePointManager settings are process-wide, so they also apply to other network
        /// code running in the same process.
        /// </summary>
        private static void ConfigureSecurityProtocol()
        {
            try
            {
                ServicePointManager.SecurityProtocol =
                    SecurityProtocolType.Tls |
                    SecurityProtocolType.Tls11 |
                    SecurityProtocolType.Tls12;
            }
            catch (Exception ex)
            {
                Log.LogWarning($"Could not set SecurityProtocol: {ex.Message}");
            }

            try
            {
                // A failure to raise the connection limit is ignored, because the download can
                // proceed without it.
                ServicePointManager.DefaultConnectionLimit = 10;
            }
            catch { }
        }
    }
}
