using System;
using System.Collections.Generic;
using System.IO;
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;

namespace EasyDeliveryFurry
{
    [BepInPlugin(Guid, "EasyDeliveryFurryRU", "1.0.0")]
    public class Plugin : BaseUnityPlugin
    {
        public const string Guid = "soltefen.easydeliveryfurry";
        internal static ManualLogSource Log;
        internal static readonly Dictionary<string, string> furry =
            new Dictionary<string, string>();

        private void Awake()
        {
            Log = Logger;
            string path = Path.Combine(
                Path.GetDirectoryName(Info.Location), "furry.tsv");
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path,
                    System.Text.Encoding.UTF8))
                {
                    string[] kv = line.Split('\t');
                    // Lines without exactly one tab, such as blank lines, are skipped; a repeated
                    // key keeps the last value.
                    if (kv.Length == 2)
                    {
                        furry[Unescape(kv[0])] = Unescape(kv[1]);
                        // A second key with every space after a newline removed, so game text that
                        // differs from the file only by that space still matches. Only a key that
                        // this changes gets one.
                        if (Simple(Unescape(kv[0])) != Unescape(kv[0]))
                            furry[Simple(Unescape(kv[0]))] = Simple(Unescape(kv[1]));
                    }
                }
            }
            // Patching runs after the table is filled, whether or not the file was found.
            new Harmony(Guid).PatchAll(typeof(Plugin).Assembly);
            Log.LogInfo("готово: фуриных строк " + furry.Count);
        }

        private static string Unescape(string s)
        {
            // Each backslash pair is held aside as \0 and turned back last, so an escaped backslash
            // followed by n or t stays a backslash and the letter.
            return s.Replace("\\\\", "\0").Replace("\\n", "\n").Replace("\\t", "\t")
                    .Replace("\0", "\\");
        }

        private static string Simple(string s)
        {
            return s.Replace("\n ", "\n");
        }
    }

    [HarmonyPatch(typeof(LocalizationDictionary), "Awake")]
    internal static class TablePatch
    {
        private static void Postfix(LocalizationDictionary __instance)
        {
            var dict = __instance.localizationDictionary;
            // Runs only for the instance held in the static localization field, so other instances
            // are left unchanged.
            if (dict == null || LocalizationDictionary.localization
                != __instance)
                return;
            int hit = 0;
            foreach (var row in dict.Values)
            {
                // Column 0 of each row is skipped, so only the later columns of a row are ever
                // swapped.
                for (int i = 1; i < row.Count; i++)
                {
                    string f;
                    if (row[i] != null &&
                        Plugin.furry.TryGetValue(row[i], out f) && f != row[i])
                    {
                        row[i] = f;
                        hit++;
                    }
                }
            }
            Plugin.Log.LogInfo("заменено строк: " + hit);
        }
    }
}
