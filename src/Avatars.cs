/*
 * Defines the fixed roster of 28 avatars as a static array whose index equals each avatar's id.
 * User relies on this when it looks an avatar up by its stored index. Each entry pairs a
 * localization key with an AvatarQuest. Entries with empty quests are free, those marked
 * DailyBonus are tied to the daily bonus, and eight are tied to platform achievements. Each of
 * those eight carries a localization key for the achievement's name, which Avatar.Conditions
 * shows.
 */
using UnityEngine;


namespace GameData
{
    public class Avatars
    {
        /// <summary>
        /// Order matters here. User.Avatar returns items[_avatar], and Avatar textures use Id + 1.
        /// Inserting or reordering entries therefore changes which avatar a saved index selects and
        /// which icon and chip files load. A new entry should take an id equal to its index.
        /// Tournament.WinnerAvatar also starts from items[0].
        /// </summary>
        public static Avatar[] items = new Avatar[]
        {
            new Avatar(00, "lng_character_1") { Quest = new AvatarQuest()},
            new Avatar(01, "lng_character_2") { Quest = new AvatarQuest()},
            new Avatar(02, "lng_character_3") { Quest = new AvatarQuest()},
            new Avatar(03, "lng_character_4") { Quest = new AvatarQuest()},
            new Avatar(04, "lng_character_5") { Quest = new AvatarQuest{DailyBonus = true}},
            new Avatar(05, "lng_character_6") { Quest = new AvatarQuest()},
            new Avatar(06, "lng_character_7") { Quest = new AvatarQuest{DailyBonus = true}},
            new Avatar(07, "lng_character_8") { Quest = new AvatarQuest{DailyBonus = true}},
            new Avatar(08, "lng_character_9") { Quest = new AvatarQuest{DailyBonus = true}},
            new Avatar(09, "lng_character_10"){ Quest = new AvatarQuest{AchievementId = "CgkI5cnPxs4PEAIQCQ", AchievementKey = "lng_achievement_1"}},
            new Avatar(10, "lng_character_11"){ Quest = new AvatarQuest{AchievementId = "CgkI5cnPxs4PEAIQDQ", AchievementKey = "lng_achievement_2"}},
            new Avatar(11, "lng_character_12"){ Quest = new AvatarQuest{AchievementId = "CgkI5cnPxs4PEAIQCg", AchievementKey = "lng_achievement_3"}},
            new Avatar(12, "lng_character_13"){ Quest = new AvatarQuest{AchievementId = "CgkI5cnPxs4PEAIQDg", AchievementKey = "lng_achievement_4"}},
            new Avatar(13, "lng_character_14"){ Quest = new AvatarQuest{AchievementId = "CgkI5cnPxs4PEAIQDw", AchievementKey = "lng_achievement_5"}},
            new Avatar(14, "lng_character_15"){ Quest = new AvatarQuest{AchievementId = "CgkI5cnPxs4PEAIQEg", AchievementKey = "lng_achievement_6"}},
            new Avatar(15, "lng_character_16"){ Quest = new AvatarQuest{AchievementId = "CgkI5cnPxs4PEAIQEQ", AchievementKey = "lng_achievement_7"}},
            new Avatar(16, "lng_character_17"){ Quest = new AvatarQuest{AchievementId = "CgkI5cnPxs4PEAIQEA", AchievementKey = "lng_achievement_8"}},
            new Avatar(17, "lng_character_18") { Quest = new AvatarQuest {DailyBonus = true }},
            new Avatar(18, "lng_character_19") { Quest = new AvatarQuest {DailyBonus = true }},
            new Avatar(19, "lng_character_20") { Quest = new AvatarQuest {DailyBonus = true }},
            new Avatar(20, "lng_character_21") { Quest = new AvatarQuest {DailyBonus = true }},
            new Avatar(21, "lng_character_22") { Quest = new AvatarQuest {DailyBonus = true }},
            new Avatar(22, "lng_character_23") { Quest = new AvatarQuest {DailyBonus = true }},
            new Avatar(23, "lng_character_24") { Quest = new AvatarQuest {DailyBonus = true }},
            new Avatar(24, "lng_character_25") { Quest = new AvatarQuest {DailyBonus = true }},
            new Avatar(25, "lng_character_26") { Quest = new AvatarQuest {DailyBonus = true }},
            new Avatar(26, "lng_character_27") { Quest = new AvatarQuest {DailyBonus = true }},
            new Avatar(27, "lng_character_28") { Quest = new AvatarQuest {DailyBonus = true }},
        };
    }
}
