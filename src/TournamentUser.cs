/*
 * One tournament leaderboard entry; FriendsPlace compares its Id with the user's UID.
 */
using UnityEngine;

namespace GameData
{
    public class TournamentUser
    {
        public string Id;
        public Avatar Avatar;
        public string Name;
        public int Score;
    }
}
