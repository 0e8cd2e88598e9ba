/*
 * Tests of UpdaterPatcher.Initialize against a fresh temporary plugins folder, capturing console
 * output to check its log. Each test instance creates its own folder and points Paths.PluginPath
 * at it; Dispose deletes the folder and clears the download variable. Helpers build test DLLs from
 * the embedded copy: Bundled reads it, and WithFileVersion writes variants with another file
 * version. PatcherWithoutBundledCopy loads a stripped patcher so the download path runs, served by
 * a local HttpListener on a free port.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Loader;
using System.Threading.Tasks;
using BepInEx;
using MarketplaceUpdater;
using Mono.Cecil;
using Xunit;

// Paths.PluginPath, the console and the download setting are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class UpdaterTests : IDisposable
{
    const string Dll = "evrovel.Marketplace.dll";
    /// <summary>
    /// A new Guid per test instance keeps each folder apart, so leftovers of one test never reach
    /// the next.
    /// </summary>
    readonly string plugins = Path.Combine(Path.GetTempPath(), "updater-tests-" + Guid.NewGuid().ToString("N"));

    public UpdaterTests()
    {
        Directory.CreateDirectory(plugins);
        Paths.PluginPath = plugins;
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("MARKETPLACE_DOWNLOAD_URL", null);
        Directory.Delete(plugins, true);
    }

    [Fact]
    public void PendingUpdateReplacesTheDllInTheFolderThatHoldsIt()
    {
        string dir = Directory.CreateDirectory(Path.Combine(plugins, "SomeFolder")).FullName;
        File.WriteAllBytes(Path.Combine(dir, Dll), WithFileVersion("1.0.0.0"));
        byte[] pending = WithFileVersion("9.0.0.0");
        File.WriteAllBytes(Path.Combine(dir, "evrovel.Marketplace.pending.dll"), pending);

        Run(UpdaterPatcher.Initialize);

        Assert.Equal(pending, File.ReadAllBytes(Path.Combine(dir, Dll)));
        Assert.False(File.Exists(Path.Combine(dir, "evrovel.Marketplace.pending.dll")));
        // Only SomeFolder remains, so no new mod folder is created when a DLL already exists.
        Assert.Equal(new[] { dir }, Directory.GetDirectories(plugins));
    }

    [Fact]
    public void WithNoDllTheBundledCopyIsInstalledIntoACreatedFolder()
    {
        // OtherMod does not count as the mod's folder, so Initialize creates kg_Marketplace
        // instead.
        Directory.CreateDirectory(Path.Combine(plugins, "OtherMod"));

        string log = Run(UpdaterPatcher.Initialize);

        Assert.Equal(Bundled(), File.ReadAllBytes(Path.Combine(plugins, "kg_Marketplace", Dll)));
        Assert.Contains("Bootstrap via embedded resource succeeded", log);
        // A second run finds the installed DLL and reports it instead of installing again.
        Assert.Contains("Mod DLL present", Run(UpdaterPatcher.Initialize));
    }

    [Fact]
    public void AnOlderDllIsUpgradedAndANewerEqualOrUnreadableOneIsLeftAlone()
    {
        string path = Path.Combine(Directory.CreateDirectory(Path.Combine(plugins, "kg_Marketplace")).FullName, Dll);
        foreach (var (onDisk, upgraded) in new[] {
            (WithFileVersion("1.4.9.0"), true), (WithFileVersion("1.5.0.0"), false),
            (WithFileVersion("1.10.0.0"), false), (new byte[] { 1, 2, 3 }, false) })
        {
            File.WriteAllBytes(path, onDisk);
            Run(UpdaterPatcher.Initialize);
            Assert.Equal(upgraded ? Bundled() : onDisk, File.ReadAllBytes(path));
        }
    }

    [Theory]
    [InlineData("my-marketplace")]
    [InlineData("evrovel.Things")]
    [InlineData("KG_Mods")]
    [InlineData("Pack-lorvelor")]
    public void AModFolderIsFoundByName(string name)
    {
        // AAA_OtherMod sorts before every named folder, so the named folder is picked by its name,
        // not by position.
        Directory.CreateDirectory(Path.Combine(plugins, "AAA_OtherMod"));
        Directory.CreateDirectory(Path.Combine(plugins, name));

        string log = Run(UpdaterPatcher.Initialize);

        Assert.Contains("Using existing mod folder: " + name, log);
        Assert.Equal(Bundled(), File.ReadAllBytes(Path.Combine(plugins, name, Dll)));
        // Two folders remain, so no kg_Marketplace folder is made beside the named one.
        Assert.Equal(2, Directory.GetDirectories(plugins).Length);
    }

    [Theory]
    [InlineData(HttpStatusCode.OK, 150000, true)]
    [InlineData(HttpStatusCode.OK, 99999, false)]
    [InlineData(HttpStatusCode.NotFound, 0, false)]
    public void WithoutTheBundledCopyTheDllIsDownloadedFromTheSetAddress(HttpStatusCode status, int size, bool installed)
    {
        // The (byte)i cast wraps at 256, so the body is a repeating 0 to 255 pattern of the given
        // length.
        byte[] served = Enumerable.Range(0, size).Select(i => (byte)i).ToArray();
        int port = FreePort();
        using var server = new HttpListener();
        server.Prefixes.Add($"http://localhost:{port}/");
        server.Start();
        int requests = 0;
        Task.Run(() =>
        {
            while (server.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once the listener is disposed at the end of the test, and the
                // catch then ends the loop.
                try { context = server.GetContext(); } catch { return; }
                requests++;
                context.Response.StatusCode = (int)status;
                context.Response.OutputStream.Write(served);
                context.Response.Close();
            }
        });
        Environment.SetEnvironmentVariable("MARKETPLACE_DOWNLOAD_URL", $"http://localhost:{port}/{Dll}");

        string log = Run(PatcherWithoutBundledCopy());

        string path = Path.Combine(plugins, "kg_Marketplace", Dll);
        Assert.True(requests > 0);
        // 150000 bytes are installed and 99999 are not, so a size floor lies between those
        // lengths; a 404 is rejected regardless of body size.
        if (installed)
            Assert.Equal(served, File.ReadAllBytes(path));
        else
        {
            Assert.False(File.Exists(path));
            Assert.Contains($"Download manually from http://localhost:{port}/", log);
        }
    }

    [Fact]
    public void AMissingPluginsFolderIsReportedAndNothingIsMade()
    {
        Paths.PluginPath = Path.Combine(plugins, "missing");

        string log = Run(UpdaterPatcher.Initialize);

        Assert.Contains("[Warning", log);
        Assert.Contains("Plugins dir not found", log);
        // Nothing is created inside plugins, including the missing folder itself.
        Assert.Empty(Directory.GetFileSystemEntries(plugins));
    }

    static string Run(Action initialize)
    {
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        // Console.Out is restored in finally, so a throwing Initialize cannot leave later output
        // redirected.
        try { initialize(); } finally { Console.SetOut(console); }
        return log.ToString();
    }

    static byte[] Bundled()
    {
        using Stream stream = typeof(UpdaterPatcher).Assembly.GetManifestResourceStream(Dll);
        var bytes = new MemoryStream();
        stream.CopyTo(bytes);
        return bytes.ToArray();
    }

    // A copy of the bundled DLL with another file version (and its own module id, so no two copies match).
    static byte[] WithFileVersion(string version)
    {
        using var assembly = AssemblyDefinition.ReadAssembly(new MemoryStream(Bundled()));
        CustomAttribute attribute = assembly.CustomAttributes.Single(a => a.AttributeType.Name == "AssemblyFileVersionAttribute");
        attribute.ConstructorArguments[0] = new CustomAttributeArgument(attribute.ConstructorArguments[0].Type, version);
        assembly.MainModule.Mvid = Guid.NewGuid();
        var bytes = new MemoryStream();
        assembly.Write(bytes);
        return bytes.ToArray();
    }

    // The patcher as built without the bundled copy: its own assembly with the resource taken out,
    // loaded beside it; BepInEx and Mono.Cecil stay the ones this test uses.
    Action PatcherWithoutBundledCopy()
    {
        string dir = Directory.CreateDirectory(plugins + "-patcher").FullName;
        string path = Path.Combine(dir, "MarketplaceUpdater.dll");
        using (var assembly = AssemblyDefinition.ReadAssembly(typeof(UpdaterPatcher).Assembly.Location))
        {
            assembly.MainModule.Resources.Clear();
            assembly.Write(path);
        }
        // The context is collectible, so Unload can release the stripped copy once it has run.
        var context = new AssemblyLoadContext(null, isCollectible: true);
        var initialize = context.LoadFromAssemblyPath(path).GetType(typeof(UpdaterPatcher).FullName).GetMethod("Initialize");
        return () =>
        {
            // The finally unloads the context and deletes the folder after the first run, so the
            // returned action can be used only once.
            try { initialize.Invoke(null, null); }
            finally { context.Unload(); Directory.Delete(dir, true); }
        };
    }

    static int FreePort()
    {
        // Binding to port 0 makes the system pick a free port; stopping the listener releases it
        // for the HttpListener.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}
