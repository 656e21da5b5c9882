/*
 * Checks the player's wins, daily wins and league, and the tournament's access, price, score,
 * friends' place and time left. Both classes clear PlayerPrefs and call Engine.Start in their
 * constructor, so every test begins with a new player. The xUnit assembly attribute turns off
 * parallel runs for every test class in the assembly, not only these.
 */
using System;
using System.Globalization;
using GameData;
using UnityEngine;
using Xunit;

// GameData keeps static state (PlayerPrefs, Engine.User, Tournament): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlayerTests
{
    public PlayerTests()
    {
        PlayerPrefs.DeleteAll();
        Engine.Start();
    }

    [Fact]
    public void WinsAreCountedAndKeptByTheNextStart()
    {
        Assert.Equal("Player", Engine.User.Name);
        Assert.Equal(0, Blitz.Wins);
        // The user id is expected to be the device id, which the stub gives as the machine name.
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, Engine.User.UID);

        // The device's language changes between the wins and the next start.
        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        Engine.User.AddWin();
        Engine.User.AddWin();
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        Engine.Start();
        CultureInfo.CurrentCulture = culture;

        Assert.Equal(2, Blitz.Wins);
        // Both wins fall on today's date, so the daily count equals the total.
        Assert.Equal(2, Blitz.DailyWins);
    }

    [Fact]
    public void DailyWinsStartAgainOnAnotherDate()
    {
        string yearAgo = DateTime.UtcNow.AddYears(-1).ToString("d", CultureInfo.InvariantCulture);
        PlayerPrefs.SetInt("pdw", 5);
        PlayerPrefs.SetString("pd", yearAgo);
        Engine.User.Load();
        Assert.Equal(0, Engine.User.DailyWins);

        Engine.User.DailyWins = 5;
        // AddWin on a stale Day starts the daily count again at 1 rather than 6.
        Engine.User.Day = DateTime.UtcNow.AddYears(-1);
        Engine.User.AddWin();
        Assert.Equal(1, Engine.User.DailyWins);
    }

    [Fact]
    public void LeagueFollowsWinThresholds()
    {
        Engine.User.Wins = 0;
        // The league runs down from 20 with no wins: 10 wins reach 19 and 11996 reach 1.
        Assert.Equal(20, Blitz.LeagueId);
        Engine.User.Wins = 10;
        Assert.Equal(19, Blitz.LeagueId);
        Engine.User.Wins = 11996;
        Assert.Equal(1, Blitz.LeagueId);
    }
}

public class TournamentTests
{
    public TournamentTests()
    {
        PlayerPrefs.DeleteAll();
        Engine.Start();
    }

    [Fact]
    public void NewTournamentGivesAccessAndAttemptPrices()
    {
        Assert.False(Tournament.Access);
        Tournament.StartNewTournament();
        Assert.True(Tournament.Access);
        Assert.Equal(0, Tournament.Attempt);
        Assert.Equal(0, Tournament.Score);
        Assert.Equal(0, Tournament.Price);

        Tournament.Attempt = 2;
        // The first attempt is free, and attempt 2 is expected to cost 30.
        Assert.Equal(30, Tournament.Price);
    }

    [Fact]
    public void ScoreFollowsItsFormula()
    {
        // 2 * 300 + 1000 + (3000 - 150) + (3000 - 100) + (3000 - 3 * 20)
        Assert.Equal(10290, Tournament.CalculateScore(1.5f, 2, 1, 3));
    }

    [Fact]
    public void FriendsPlaceIsThePlayersPosition()
    {
        Tournament.Friends = new[] { new TournamentUser { Id = "a" }, new TournamentUser { Id = Engine.User.UID } };
        // The place is the player's 1-based position in Friends as text, or "--" when the player
        // is absent.
        Assert.Equal("2", Tournament.FriendsPlaceTostring());

        Tournament.Friends = new[] { new TournamentUser { Id = "a" } };
        Assert.Equal("--", Tournament.FriendsPlaceTostring());
    }

    // Runs at whatever date the clock gives; .ci/run runs it once more at the end of a year.
    [Fact]
    public void TimeLeftEndsWhenTheIdChanges()
    {
        DateTime now = DateTime.UtcNow;
        DateTime change = now.Date.AddDays(1);
        // The id is year * 100 + day of year / TournamentDays with integer division. The loop
        // walks to the first UTC midnight giving another id, which can be the first day of the
        // next year.
        while (change.Year * 100 + change.DayOfYear / Tournament.TournamentDays == Tournament.Id)
        {
            change = change.AddDays(1);
        }
        // TimeLeft must match, within a second, the seconds from now to that midnight.
        Assert.InRange(Tournament.TimeLeft - (change - now).TotalSeconds, -1, 1);
    }
}
