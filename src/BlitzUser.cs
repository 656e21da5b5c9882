/*
 * One leaderboard entry for the win-count mode, as held in the Blitz arrays.
 */
using UnityEngine;

namespace GameData
{
    public class BlitzUser
    {
        public string Id;
        public Avatar Avatar;
        public string Name;
        public int Wins;
        public int DailyWins;
        public int League;
    }
}
