/*
 * Defines three integer settings under the General section, each in seconds, and forwards any
 * change of a setting in the file to Plugin.UpdateSaveSettings. SetupConfigs must run before these
 * entries are read, since they stay null until bound.
 */
using System;
using System.Linq;
using BepInEx.Configuration;
using Jotunn.Configs;
using UnityEngine;

namespace SaveFrequency
{
    public static class Configs
    {
        public static ConfigEntry<int> SaveFrequency;
        public static ConfigEntry<int> BackupFrequency;
        public static ConfigEntry<int> OldestBackupLifeTime;
        /// <summary>
        /// Binds the entries with defaults 900, 1800 and 43200 and display orders 0 to 2. It then
        /// subscribes to the file's change event so that later edits are re-applied to the game.
        /// </summary>
        public static void SetupConfigs(ConfigFile config)
        {
            SaveFrequency = config.Bind(
                "General",
                GenerateConfigKey("SaveFrequency", "in seconds"),
                900,
                new ConfigDescription("How often (in seconds) the game should be saved. Default game value = 1800 = 30 minutes.",
                    null,
                    SetOrder(0)
                )
            );

            BackupFrequency = config.Bind(
                "General",
                GenerateConfigKey("BackupFrequency", "in seconds"),
                1800,
                new ConfigDescription("How often (in seconds) the game save should be backed up. Default game value = 7200 = 2 hours.",
                    null,
                    SetOrder(1)
                )
            );

            OldestBackupLifeTime = config.Bind(
                "General",
                GenerateConfigKey("OldestBackupLifeTime", "in seconds"),
                43200,
                new ConfigDescription("How long (in seconds) the oldest backup should be kept for (therefore not overwritten). Default game value = 43200 = 12 hours.",
                    null,
                    SetOrder(2)
                )
            );

            config.SettingChanged += Config_SettingChanged;
        }


        public static string GenerateConfigKey(string key) { return GenerateConfigKey(key, null); }
        public static string GenerateConfigKey(string key, string unit)
        {
            // Puts a space before every uppercase letter and trims the leading one, so
            // SaveFrequency becomes Save Frequency, and with the unit in seconds it becomes Save
            // Frequency (in seconds).
            key = string.Concat(key.Select(x => Char.IsUpper(x) ? $" {x}" : x.ToString())).TrimStart(' ');
            if (!String.IsNullOrEmpty(unit))
            {
                key += $" ({unit})";
            }
            return key;
        }


        /// <summary>
        /// Sets the entry's position in the configuration manager list and, by default, marks it as
        /// editable by admins only.
        /// </summary>
        public static ConfigurationManagerAttributes SetOrder(int order, bool isAdminOnly = true)
        {
            return new ConfigurationManagerAttributes { Order = order, IsAdminOnly = isAdminOnly};
        }


        private static void Config_SettingChanged(object sender, SettingChangedEventArgs e)
        {
            Plugin.UpdateSaveSettings();
        }
    }
}
