/*
 * Checks that waking the plugin reads furry.tsv beside its assembly and rewrites the second column
 * of matching rows in the game's table. Both tables are built after the plugin wakes, so the swap
 * must happen while each table wakes.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using EasyDeliveryFurry;
using Xunit;

public class PluginTests
{
    // The table, the patches and the game's table live for the whole run, so the plugin wakes once.
    [Fact]
    public void StartReadsFurryTsvAndSwapsTextsInTheGameTable()
    {
        File.WriteAllLines(Path.Combine(
            Path.GetDirectoryName(typeof(Plugin).Assembly.Location), "furry.tsv"), new[]
        {
            "Hi\tOld",
            "Hi\tПри\\n вет",
            "",
            "Tab\tx\ty",
            "Line1\\n Line2\tСтрока1\\nСтрока2",
            "C:\\\\tmp\tпуть",
        });
        Wake(new Plugin());
        List<string> game = Table("Hi", "Hi", "Tab", "Line1\nLine2", "C:\\tmp");
        List<string> other = Table("Hi", "Hi");
        // The later Hi line wins, and the three-field Tab line changes nothing. A file \n with its
        // following space becomes a newline in keys, and a doubled backslash matches one.
        Assert.Equal(new[] { "Hi", "При\n вет", "Tab", "Строка1\nСтрока2", "путь" }, game);
        // Only the first table woken counts as the game's, so this one keeps its texts.
        Assert.Equal(new[] { "Hi", "Hi" }, other);
    }

    /// <summary>
    /// Returns the row list itself, so any change made during waking shows in it.
    /// </summary>
    private static List<string> Table(params string[] row)
    {
        var list = new List<string>(row);
        var table = new LocalizationDictionary();
        table.localizationDictionary = new Dictionary<string, List<string>> { { "key", list } };
        Wake(table);
        return list;
    }

    // Unity calls the private Awake.
    private static void Wake(object o)
    {
        o.GetType().GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(o, null);
    }
}
