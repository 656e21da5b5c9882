/*
 * Holds the game's fixed table of eight achievements, each with a platform id, a localization key,
 * a kind of count and a target. Load has every entry read its saved data. Engine.Start gives
 * Assign to Social.LoadAchievements after a successful sign-in, and Assign hands each platform
 * record to the entry with the same id, skipping records with no entry.
 */
using UnityEngine.SocialPlatforms;

namespace GameData
{
    public class Achievements
    {
        /// <summary>
        /// Ids and names are the ones Avatars gives its achievement quests.
        /// </summary>
        public static Achievement[] items = new Achievement[]
        {
            new Achievement { Id = "CgkI5cnPxs4PEAIQCQ", Name = "lng_achievement_1", Type = AchievementType.Wins, Target = 10 },
            new Achievement { Id = "CgkI5cnPxs4PEAIQDQ", Name = "lng_achievement_2", Type = AchievementType.Wins, Target = 100 },
            new Achievement { Id = "CgkI5cnPxs4PEAIQCg", Name = "lng_achievement_3", Type = AchievementType.Wins, Target = 1000 },
            new Achievement { Id = "CgkI5cnPxs4PEAIQDg", Name = "lng_achievement_4", Type = AchievementType.Wins, Target = 20, OneDay = true },
            new Achievement { Id = "CgkI5cnPxs4PEAIQDw", Name = "lng_achievement_5", Type = AchievementType.Wins, Target = 10, NotFailed = true },
            new Achievement { Id = "CgkI5cnPxs4PEAIQEg", Name = "lng_achievement_6", Type = AchievementType.Stars, Target = 50 },
            new Achievement { Id = "CgkI5cnPxs4PEAIQEQ", Name = "lng_achievement_7", Type = AchievementType.Tournament, Target = 1 },
            new Achievement { Id = "CgkI5cnPxs4PEAIQEA", Name = "lng_achievement_8", Type = AchievementType.Tournament, Target = 10 },
        };

        /// <summary>
        /// A linear search that returns null for an id not in the table, and Completed and Assign
        /// both test for that null. If an id repeats, the first entry wins.
        /// </summary>
        private static Achievement Find(string id)
        {
            foreach (Achievement item in items)
            {
                if (item.Id == id)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// False for an id that is not in the table.
        /// </summary>
        public static bool Completed(string id)
        {
            Achievement item = Find(id);
            return item != null && item.completed;
        }

        public static void Load()
        {
            foreach (Achievement item in items)
            {
                // Engine.Start runs this before signing in, so platform records given to Assign
                // meet entries that already hold their saved progress.
                item.LoadData();
            }
        }

        /// <summary>
        /// Hands each of the platform's achievements to the item with its id.
        /// </summary>
        public static void Assign(IAchievement[] data)
        {
            foreach (IAchievement achievement in data)
            {
                Achievement item = Find(achievement.id);
                if (item != null)
                {
                    item.Assign(achievement);
                }
            }
        }
    }
}
