/*
 * Checks that the plug-in writes its settings into the game's static save, backup and autowait
 * values when a world's scene wakes, and on setting changes only once a scene is awake. xUnit
 * builds a new class instance for each test, so every test starts with a freshly woken plug-in and
 * ends with Dispose unloading it.
 */
using System;
using System.Reflection;
using SaveFrequency;
using Xunit;

// Drives the plug-in as the loader, the engine and the game do: create it, wake it, wake a world's scene.
public class PluginTests : IDisposable
{
    private readonly Plugin plugin = new Plugin();

    public PluginTests() => Call(plugin, "Awake");

    public void Dispose()
    {
        Call(plugin, "OnDestroy");
        // Static state outlives the test instance, so clearing it stops one test's scene and
        // autowait entry from reaching the next.
        ZNetScene.instance = null;
        Terminal.m_testList.Clear();
    }

    private static void Call(object target, string name) =>
        target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);

    [Fact]
    public void WorldLoadAppliesTheSettings()
    {
        Call(new ZNetScene(), "Awake");
        Assert.Equal((900, 1800, 43200), (Game.m_saveInterval, ZNet.m_backupShort, ZNet.m_backupLong));
        Assert.Equal("0", Terminal.m_testList["autowait"]);
    }

    [Fact]
    public void SettingChangeAppliesOnlyInAWorld()
    {
        int before = Game.m_saveInterval;
        Configs.SaveFrequency.Value = 600;
        Assert.Equal(before, Game.m_saveInterval);
        Assert.Empty(Terminal.m_testList);

        Call(new ZNetScene(), "Awake");
        // Setting autowait to 1 beforehand shows that the change handler rewrites it to 0.
        Terminal.m_testList["autowait"] = "1";
        Configs.BackupFrequency.Value = 3600;
        Assert.Equal((600, 3600), (Game.m_saveInterval, ZNet.m_backupShort));
        Assert.Equal("0", Terminal.m_testList["autowait"]);
    }

    [Fact]
    public void UnloadRemovesTheWorldLoadPatch()
    {
        Call(plugin, "OnDestroy");
        // Resetting the interval to the game's default first means a patch still in place would
        // show up as a changed value.
        Game.m_saveInterval = 1800;
        Call(new ZNetScene(), "Awake");
        Assert.Equal(1800, Game.m_saveInterval);
    }

    [Fact]
    public void GenerateConfigKeySpacesTheWordsAndAddsTheUnit()
    {
        Assert.Equal("Save Frequency (in seconds)", Configs.GenerateConfigKey("SaveFrequency", "in seconds"));
        Assert.Equal("Save Frequency", Configs.GenerateConfigKey("SaveFrequency", ""));
    }
}
