/*
 * Binds the settings and applies every Harmony patch in this assembly on load, and removes them on
 * unload. The configured values are copied into the game's save and backup fields after ZNetScene
 * wakes, and again on each setting change.
 */
using System.Reflection;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using Jotunn.Configs;
using Jotunn.Utils;
using UnityEngine;


namespace SaveFrequency
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInDependency(Jotunn.Main.ModGuid)]
    [NetworkCompatibility(CompatibilityLevel.NotEnforced, VersionStrictness.Minor)]
    public class Plugin : BaseUnityPlugin
    {
        public const string PluginGUID = "SaveFrequency";
        public const string PluginName = "SaveFrequency";
        public const string PluginVersion = "1.0.0";



        private static Harmony harmony;
        private void Awake()
        {
            // Configs are bound first because the patches read their values.
            Configs.SetupConfigs(Config);
            harmony = Harmony.CreateAndPatchAll(Assembly.GetExecutingAssembly(), PluginGUID);
        }



        private void OnDestroy()
        {
            harmony?.UnpatchSelf();
        }



        [HarmonyPatch(typeof(ZNetScene), "Awake")]
        public static class ZNetScene_Awake_Patch
        {
            public static void Postfix()
            {
                UpdateSaveSettings();
            }
        }



        public static void UpdateSaveSettings()
        {
            // Without a scene nothing is written, and values changed earlier are applied later by
            // the ZNetScene postfix.
            if (ZNetScene.instance != null)
            {
                Game.m_saveInterval = Configs.SaveFrequency.Value;
                ZNet.m_backupShort = Configs.BackupFrequency.Value;
                ZNet.m_backupLong = Configs.OldestBackupLifeTime.Value;

                // Indexing when the key already exists avoids the exception that Add throws on a
                // duplicate key.
                if (Terminal.m_testList.ContainsKey("autowait"))
                {
                    Terminal.m_testList["autowait"] = "0";
                }
                else
                {
                    Terminal.m_testList.Add("autowait", "0");
                }
            }
        }
    }
}
