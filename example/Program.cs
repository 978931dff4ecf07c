// Does the part of BepInEx, Unity and the game: starts the plugin, wakes the game's text table
// filled from the file named by the one argument, and prints its rows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using EasyDeliveryFurry;

Wake(new Plugin());
var table = new LocalizationDictionary();
table.localizationDictionary = new Dictionary<string, List<string>>();
foreach (string line in File.ReadAllLines(args[0]))
{
    // The first field is the row's key and also its column 0.
    var row = new List<string>(line.Replace("\\n", "\n").Split('\t'));
    table.localizationDictionary[row[0]] = row;
}
Wake(table);
foreach (var row in table.localizationDictionary.Values)
    Console.WriteLine(string.Join("\t", row).Replace("\n", "\\n"));

// Unity calls the private Awake.
static void Wake(object o)
{
    o.GetType().GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(o, null);
}
