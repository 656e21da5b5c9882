using UnityEngine;

namespace GameData
{
    public class Engine
    {
        public static User User;

        /// <summary>
        /// The full-build flag; this is the free build, so it stays false.
        /// </summary>
        public static bool IsFull;

        /// <summary>
        /// Loads the player and the achievements, then signs in and takes the platform's
        /// achievement progress.
        /// </summary>
        public static void Start()
        {
            User = new User();
            User.Load();
            Achievements.Load();
            Social.localUser.Authenticate(success =>
            {
                if (success)
                {
                    Social.LoadAchievements(Achievements.Assign);
                }
            });
        }
    }
}
