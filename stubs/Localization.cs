// Stand-in for the UI kit's localization, which is not in this repository: only Get. It reads the
// game's texts from Localization.csv beside the program, one "key,text" a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public static class Localization
{
    private static readonly Dictionary<string, string> Texts = File.ReadLines(Path.Combine(AppContext.BaseDirectory, "Localization.csv"))
        .Select(line => line.Split(',', 2))
        .ToDictionary(pair => pair[0], pair => pair[1]);

    /// <summary>
    /// The text for the key, or the key itself when it has no text.
    /// </summary>
    public static string Get(string key)
    {
        string text;
        return Texts.TryGetValue(key, out text) ? text : key;
    }
}
