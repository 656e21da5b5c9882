/*
 * Holds the unlock requirement for one avatar: an achievement id, a full-version flag, a fish
 * price or a daily bonus.
 */
namespace GameData
{
    public class AvatarQuest
    {
        public string AchievementId;
        public string AchievementKey;
        public bool FullVersion;
        public int FishPrice;
        public bool DailyBonus;

        public bool Achievement { get {return !string.IsNullOrEmpty(AchievementId);}}

        /// <summary>
        /// Free only with no achievement, no fish price and no daily bonus, and, when FullVersion
        /// is set, only if the full version is owned.
        /// </summary>
        public bool Access { get { return string.IsNullOrEmpty(AchievementId) && ((FullVersion && Engine.IsFull || !FullVersion) && FishPrice == 0 && !DailyBonus); } }

        public bool Completed
        {
            get
            {
                if (!string.IsNullOrEmpty(AchievementId))
                {
                    return Achievements.Completed(AchievementId);
                }
                return false;
            }
        }

    }
}
