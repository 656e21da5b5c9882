/*
 * Checks that Level reads the same values from JSON-style input (long or double numbers, ArrayList
 * or List arrays) as from its own ToHashtable output. It also checks that missing keys take
 * defaults and that SetPrefs keeps the best results.
 */
using System.Collections;
using GameData;
using Xunit;

public class LevelTests
{
    [Fact]
    public void JsonFormReadsLikeItsOwnHashtable()
    {
        Hashtable json = new Hashtable
        {
            { "Id", 7L }, { "Width", 4d }, { "Height", 5L }, { "StartBox", 2d },
            { "Path", new ArrayList { 2L, 3L, 7d } }, { "ReverseStartBox", 0L },
            { "ReversePath", new System.Collections.Generic.List<object> { 7L, 3d } },
            { "Colors", new ArrayList { 1d, 2d } }, { "MoveBoxes", new ArrayList() },
        };
        Level level = new Level(json);
        // Round trip: the copy is built from the first level's own Hashtable, so both forms must
        // give equal values.
        Level copy = new Level(level.ToHashtable());

        foreach (Level read in new[] { level, copy })
        {
            Assert.Equal(new object[] { 7, 4, 5, 2, 0 }, new object[] { read.Id, read.Width, read.Height, read.StartBox, read.ReverseStartBox });
            Assert.Equal(new[] { 2, 3, 7 }, read.Path);
            Assert.Equal(new[] { 7, 3 }, read.ReversePath);
            Assert.Equal(new[] { 1, 2 }, read.Colors);
            Assert.Empty(read.MoveBoxes);
        }
    }

    [Fact]
    public void MissingKeysGiveDefaults()
    {
        Level level = new Level(new Hashtable { { "Id", 1 } });
        Assert.Equal(3, level.Width);
        Assert.Equal(3, level.Height);
        Assert.Equal(-1, level.ReverseStartBox);
        Assert.Empty(level.Path);
    }

    [Fact]
    public void PrefsKeepTheBestResults()
    {
        Level level = new Level();
        level.SetPrefs(new Hashtable { { "Star", 1 }, { "Steps", 9 }, { "BestSteps", 8 } });
        level.SetPrefs(new Hashtable { { "Star", 0 }, { "Steps", 12 }, { "BestSteps", 6 } });
        // A new level's results are expected to change nothing, so defaults never count as better.
        level.SetPrefs(new Level().GetPrefs());

        Hashtable prefs = level.GetPrefs();
        // Star keeps the higher 1 over 0, Steps the lower 9 over 12, and BestSteps the lower 6
        // over 8.
        Assert.Equal(1, prefs["Star"]);
        Assert.Equal(9, prefs["Steps"]);
        Assert.Equal(6, prefs["BestSteps"]);
    }
}
