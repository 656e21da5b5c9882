/*
 * Runs the game data once outside the engine. Engine.Start loads the player and achievements and
 * signs in. The script then counts a win, adds achievement progress, starts and scores a
 * tournament, reads a level and its results, and lists the avatars, printing each result. Last, it
 * saves the player.
 */
using System;
using System.Collections;
using GameData;

// Does what the game's own scripts do: start, then one use of each part.
Engine.Start();
Console.WriteLine("Player: " + Engine.User.Name + ", wins " + Engine.User.Wins + ", daily wins " + Engine.User.DailyWins);

Engine.User.AddWin();
Console.WriteLine("After a win: wins " + Blitz.Wins + ", daily wins " + Blitz.DailyWins + ", league " + Blitz.LeagueId);

Achievement achievement = Achievements.items[0];
achievement.AddProgress(1);
Console.WriteLine("Achievement " + Localization.Get(achievement.Name) + ": " + achievement.Value + " of " + achievement.Target + ", completed " + achievement.completed);

Tournament.StartNewTournament();
Tournament.Attempt++;
Tournament.Score = Tournament.CalculateScore(12.5f, 2, 1, 3);
Console.WriteLine("Tournament " + Tournament.Id + ": access " + Tournament.Access + ", score " + Tournament.Score + ", next attempt costs " + Tournament.Price + ", " + Tournament.TimeLeft + " s left");

Level level = new Level(new Hashtable { { "Id", 1 }, { "Width", 4 }, { "Height", 4 }, { "StartBox", 0 }, { "Path", new ArrayList { 0, 1, 5 } }, { "Colors", new ArrayList { 1, 2, 1 } } });
// As LevelTests expects, SetPrefs keeps the better of the stored and given results: the higher
// Star and the lower Steps and BestSteps.
level.SetPrefs(new Hashtable { { "Star", 1 }, { "Steps", 7 }, { "BestSteps", 5 } });
Hashtable results = level.GetPrefs();
Console.WriteLine("Level " + level.Id + ": " + level.Width + "x" + level.Height + ", path " + string.Join(" ", level.Path) + ", star " + results["Star"] + ", steps " + results["Steps"] + ", best " + results["BestSteps"]);

foreach (Avatar avatar in Avatars.items)
{
    // A locked avatar prints its Conditions instead, such as "Daily bonus" for the fifth one on a
    // fresh player.
    Console.WriteLine("Avatar " + avatar.Id + " " + avatar.Name + " (" + avatar.Texture.name + "): " + (avatar.Access ? "open" : avatar.Conditions));
}

Engine.User.Save();
