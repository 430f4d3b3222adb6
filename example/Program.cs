// Plays the host's part: the loader creates the plug-in, the engine wakes it and a world's scene,
// the config manager sets the values given on the command line, and the loader unloads it.
using System;
using System.Reflection;
using BepInEx.Configuration;
using SaveFrequency;

var plugin = new Plugin();
Call(plugin, "Awake");
Print("Plug-in loaded");
Call(new ZNetScene(), "Awake");
Print("World loaded");
ConfigEntry<int>[] entries = { Configs.SaveFrequency, Configs.BackupFrequency, Configs.OldestBackupLifeTime };
for (int i = 0; i < args.Length && i < entries.Length; i++)
{
    entries[i].Value = int.Parse(args[i]);
    Print($"Setting {i + 1} set to {args[i]}");
}
Call(plugin, "OnDestroy");

static void Call(object target, string name) =>
    target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);

static void Print(string when) =>
    Console.WriteLine($"{when}: save interval {Game.m_saveInterval}, backup short {ZNet.m_backupShort}, backup long {ZNet.m_backupLong}, " +
        $"autowait {(Terminal.m_testList.TryGetValue("autowait", out var autowait) ? autowait : "unset")}");
