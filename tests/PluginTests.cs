/*
 * Each test starts the example program as a child dotnet process with chosen arguments, then
 * checks its console output for the plugin's log, spawn and HUD lines.
 */
using System.Diagnostics;

// A process a run, as Harmony patches stay for the whole process.
[TestClass]
public class PluginTests
{
    /// <summary>
    /// Reading standard output to its end waits until the child closes it, so the whole run is
    /// captured.
    /// </summary>
    private static string Run(params string[] args) =>
        Process.Start(new ProcessStartInfo("dotnet", ["LethalNutcrackers.dll", .. args]) { RedirectStandardOutput = true }).StandardOutput.ReadToEnd();

    [TestMethod]
    public void LoadBindsEntityIdAndLogs()
    {
        // The child inherits this working directory, so its config lookup finds the file written
        // here.
        var config = Directory.CreateDirectory("BepInEx/config") + "/LethalNutcrackers.cfg";
        File.WriteAllText(config, "[Settings]\nEntityID = 4");
        var output = Run();
        File.Delete(config);
        Assert.Contains("Plugin LethalNutcrackers Patches Complete!, 1 Function Patched.\nSpawned enemy 4 ", output);
    }

    [TestMethod]
    public void SpawnsOnlyForHostOn61March()
    {
        Assert.Contains("enemy 9 at Vector3 { x = -4.3, y = -219.5, z = 66 }", Run());
        Assert.DoesNotContain("Spawned", Run("61 March", "client"));
        Assert.DoesNotContain("Spawned", Run("Another moon"));
    }

    [TestMethod]
    public void HudShowsLoadedAndFiresDisplay() => Assert.Contains("LethalNutcrackers v1.1.0 Loaded\nTrigger: display", Run());
}
