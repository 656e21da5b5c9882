/*
 * Checks achievement progress across engine starts. Progress must survive a change of culture,
 * complete and be reported, restart after a day for a one-day entry, clear on failure only for
 * NotFailed entries, and only rise from platform data. Each test clears PlayerPrefs first and
 * calls Engine.Start to reload, so keys written by hand act as saved progress.
 */
using System;
using System.Globalization;
using System.Linq;
using GameData;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

// The platform stand-in keeps what was reported for the whole run, so each test takes its own
// achievements.
public class AchievementTests
{
    public AchievementTests()
    {
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// Single throws unless exactly one entry has the name, so a renamed entry fails the test at
    /// once.
    /// </summary>
    private static Achievement Item(string name)
    {
        return Achievements.items.Single(item => item.Name == name);
    }

    [Fact]
    public void ProgressIsKeptCompletesAndIsReported()
    {
        Achievement achievement = Item("lng_achievement_2");
        Engine.Start();
        // The device's language changes between the progress and the next start.
        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        achievement.AddProgress(40);
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        Engine.Start();
        CultureInfo.CurrentCulture = culture;
        // The 40 written under en-US must read back under de-DE, so stored progress must not
        // depend on the culture.
        Assert.Equal(40, achievement.Value);

        achievement.AddProgress(60);
        Assert.True(Achievements.Completed(achievement.Id));
        Assert.False(Achievements.Completed("unknown"));
        IAchievement[] reported = null;
        Social.LoadAchievements(data => reported = data);
        // Reaching Target 100 with 40 plus 60 is reported to the platform as 100 percent.
        Assert.Equal(100, reported.Single(data => data.id == achievement.Id).percentCompleted);
    }

    [Fact]
    public void OneDayProgressStartsAgainAfterADay()
    {
        Achievement achievement = Item("lng_achievement_4");
        // Progress is stored under "ach_" plus the id, and a date under that key with "_d".
        PlayerPrefs.SetInt("ach_" + achievement.Id, 15);
        PlayerPrefs.SetString("ach_" + achievement.Id + "_d", DateTime.Now.AddDays(-2).ToString(CultureInfo.InvariantCulture));
        Engine.Start();
        achievement.AddProgress(3);
        // Two days after the stored date the saved 15 is dropped, so adding 3 gives 3.
        Assert.Equal(3, achievement.Value);

        PlayerPrefs.SetInt("ach_" + achievement.Id, 15);
        PlayerPrefs.SetString("ach_" + achievement.Id + "_d", DateTime.Now.AddHours(-1).ToString(CultureInfo.InvariantCulture));
        Engine.Start();
        achievement.AddProgress(1);
        // An hour after the stored date the 15 is kept: 15 + 1 = 16.
        Assert.Equal(16, achievement.Value);
    }

    [Fact]
    public void FailureClearsOnlyNotFailedAchievements()
    {
        Engine.Start();
        Achievement notFailed = Item("lng_achievement_5");
        Achievement other = Item("lng_achievement_3");
        notFailed.AddProgress(4);
        other.AddProgress(4);
        notFailed.SetFailed();
        other.SetFailed();
        Assert.Equal(0, notFailed.Value);
        Assert.Equal(4, other.Value);
    }

    [Fact]
    public void SetProgressStoresTheValue()
    {
        Engine.Start();
        Achievement achievement = Item("lng_achievement_8");
        achievement.SetProgress(4);
        Assert.Equal(4, achievement.Value);
        Assert.False(achievement.completed);
        achievement.SetProgress(10);
        Assert.True(achievement.completed);
        Engine.Start();
        Assert.Equal(10, achievement.Value);
    }

    [Fact]
    public void PlatformProgressRaisesButNeverLowers()
    {
        Achievement achievement = Item("lng_achievement_6");
        Social.ReportProgress(achievement.Id, 50, null);
        Engine.Start();
        // The platform's 50 percent of Target 50 comes back as 25 stars.
        Assert.Equal(25, achievement.Value);

        PlayerPrefs.SetInt("ach_" + achievement.Id, 40);
        Engine.Start();
        // The saved 40 beats the platform's 25, which is still reported from earlier in this test.
        Assert.Equal(40, achievement.Value);
    }
}
