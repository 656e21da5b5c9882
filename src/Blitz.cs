/*
 * Holds static leaderboard state for the win-count mode and maps the user's total wins to a league
 * number.
 */
using UnityEngine;

namespace GameData
{
    public class Blitz
    {
        public static int[] LeagueWins = new int[20]
        {
            11996, 8231, 5648, 3875, 2659,
            1824, 1252, 859, 589, 404,
            277, 190, 131, 90, 61,
            42, 30, 20, 10, 00
        };

        public static int Wins
        {
            get { return Engine.User.Wins; }
        }

        public static int DailyWins
        {
            get { return Engine.User.DailyWins; }
        }

        public static int LeagueId
        {
            get
            {
                // Thresholds run from highest to lowest, so the first one the wins reach gives the
                // league. For example, 500 wins first passes 404 at index 9, giving league 10.
                // Because the last threshold is zero, any non-negative count matches.
                for (int i = 0; i < LeagueWins.Length; i++)
                {
                    if(LeagueWins[i] <= Engine.User.Wins)
                    {
                        return i + 1 ;
                    }
                }
                return 20;
            }
        }

        public static int UpdateTrack = 0;
        public static BlitzUser[] World = new BlitzUser[0];
        public static BlitzUser[] Daily = new BlitzUser[0];
        public static BlitzUser[] League = new BlitzUser[0];

        public static int WorldPlace = 0;
        public static int DailyPlace = 0;
        public static int LeaguePlace = 0;

    }
}
