/*
 * Keeps static tournament state. Weekly periods are derived from the UTC date. The player's
 * access, attempt count, score and tournament id live in PlayerPrefs, alongside the leaderboard
 * arrays and the per-challenge counters that feed CalculateScore. Access stores the current period
 * Id, so it turns false by itself when the period changes. StartNewTournament grants access for
 * the current period and zeroes attempts and score, and StartNewChalange clears the challenge
 * counters before a run.
 */
using System;
using UnityEngine;

namespace GameData
{
    public class Tournament
    {
        public const int TournamentDays = 7;
        public const int AttemptPriceStart = 20;
        public const int AttemptPriceCount = 5;

        public static int UpdateTrack = 0;
        public static TournamentUser[] World = new TournamentUser[0];
        public static TournamentUser[] Friends = new TournamentUser[0];

        public static string WinnerName;
        public static string WinnerId;
        public static Avatar WinnerAvatar = Avatars.items[0];

        public static int Place;
        public static bool IsWinner
        {
            get
            {
                return Engine.User.UID == WinnerId;
            }
        }

        public static int Id
        {
            get
            {
                DateTime date = DateTime.UtcNow;
                // Year times 100 plus the period index. For example, day 45 gives 45 / 7 = 6, so
                // the Id is year times 100 plus 6. Days 364 to 366 all give index 52.
                return date.Year * 100 + date.DayOfYear / TournamentDays;
            }
        }

        public static int TimeLeft
        {
            get
            {
                DateTime date = DateTime.UtcNow;
                // Day 1 to 6 is index 0, so the first period ends when day 7 begins; the last
                // period of a year ends on 1 January, when Id changes too.
                int tournamentIndex = date.DayOfYear / TournamentDays;
                DateTime tournamentEnd = new DateTime(date.Year, 1, 1);
                // Adds (index + 1) * 7 - 1 days to 1 January. For example, day 45 (index 6) adds
                // 48 days, ending at the start of day 49, where the index becomes 7.
                tournamentEnd = tournamentEnd.AddDays((tournamentIndex + 1) * TournamentDays - 1);
                if (tournamentEnd.Year > date.Year)
                {
                    tournamentEnd = new DateTime(date.Year + 1, 1, 1);
                }
                // Seconds until the end of the period, truncated toward zero.
                return (int)(tournamentEnd - date).TotalSeconds;
            }
        }

        public static bool Access
        {
            get 
            { 
                // True only when the stored value equals the current period Id, so access granted
                // in an earlier period reads false.
                return PlayerPrefs.GetInt("taccess", 0) == Id;
            }
            set
            {
                // Setting false stores 0, which no Id equals because the year part is nonzero.
                PlayerPrefs.SetInt("taccess", value ? Id : 0);
                PlayerPrefs.Save();
            }
        }

        public static int Attempt
        {
            get
            {
                return PlayerPrefs.GetInt("tattempt", 0);
            }
            set
            {
                PlayerPrefs.SetInt("tattempt", value);
                PlayerPrefs.Save();
            }
        }

        public static int Score
        {
            get
            {
                return PlayerPrefs.GetInt("tscore", 0);
            }
            set
            {
                PlayerPrefs.SetInt("tscore", value);
                PlayerPrefs.Save();
            }
        }

        public static int TournamentId
        {
            get
            {
                return PlayerPrefs.GetInt("tid", 0);
            }
            set
            {
                PlayerPrefs.SetInt("tid", value);
                PlayerPrefs.Save();
            }
        }

        public static string PlaceTostring()
        {
            // Zero means no place yet, shown as two dashes.
            if(Place == 0)
            {
                return "--";
            }    
            return Place.ToString();
        }

        public static int FriendsPlace
        {
            get
            {
                // One-based position of the user's UID in Friends, or 0 when it is absent.
                for (int i = 0; i < Friends.Length; i++)
                {
                    if(Friends[i].Id == Engine.User.UID)
                    {
                        return i + 1;
                    }
                }
                return 0;
            }
        }

        public static string FriendsPlaceTostring()
        {
            if (FriendsPlace == 0)
            {
                return "--";
            }
            return FriendsPlace.ToString();
        }

        public static int ChalangeIndex = 0;
        public static int ChalangeScore = 0;
        public static float ChalangeTime = 0f;
        public static int ChalangeRestarts = 0;
        public static int ChalangeBackMoves = 0;

        public static int CalculateScore(float time, int deltaStep, int restarts, int backward)
        {
            // Adds 1000, plus 300 per deltaStep, plus three terms that each start at 3000: time
            // costs 1 per hundredth of a second, each restart costs 100, and each back move costs
            // 20. For example, time 10, deltaStep 2, restarts 1 and backward 5 give 600 + 1000 +
            // 2000 + 2900 + 2900 = 9400. No term is clamped, so large inputs can push it negative.
            return deltaStep * 300 + 1000 + (3000 - (int) (time * 100)) + (3000 - restarts * 100) + (3000 - backward * AttemptPriceStart);
        }

        public static void StartNewChalange()
        {
            ChalangeTime = 0f;
            ChalangeIndex = 0;
            ChalangeScore = 0;
            ChalangeRestarts = 0;
            ChalangeBackMoves = 0;
        }

        public static void StartNewTournament()
        {
            // Writes the keys directly, storing what the Access, Attempt and Score setters would
            // store, then saves once.
            PlayerPrefs.SetInt("taccess", Id);
            PlayerPrefs.SetInt("tattempt", 0);
            PlayerPrefs.SetInt("tscore", 0);
            PlayerPrefs.Save();
        }

        public static int Price 
        {
            get
            {
                // The first attempt is free; later ones cost 20 plus 5 per attempt, so Attempt 2
                // costs 30.
                if (Attempt == 0)
                {
                    return 0;
                }
                return AttemptPriceStart + Attempt * AttemptPriceCount;
            }
        }

        public static bool FirendsAvilable
        {
            get
            {
                return Friends.Length > 0;
            }
        }
    }
}
