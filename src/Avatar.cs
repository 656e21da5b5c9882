/*
 * Describes a selectable character by numeric id and localization key, and derives its unlock
 * state and condition text from its AvatarQuest. Textures are loaded by file numbers equal to id
 * plus one, leaving number zero for the default chip.
 */
using UnityEngine;

namespace GameData
{
    public class Avatar
    {
        private readonly int _id;
        private readonly string _name;
        public AvatarQuest Quest;

        public Avatar(int id, string name)
        {
            _id = id;
            _name = name;
        }

        public int Id { get { return _id; } }
        public string Name { get { return Localization.Get(_name); } }

        public string Conditions
        {
            get
            {
                // The daily bonus is checked first, so a quest with both flags shows only the
                // daily text; with neither flag the text is empty.
                if (Quest.DailyBonus)
                {
                    return Localization.Get("lng_user_daily");
                }
                else if (Quest.Achievement)
                {
                    return Localization.Get("lng_user_achievement") + " " + Localization.Get(Quest.AchievementKey);
                }
                return string.Empty;
            }
        }

        public Texture2D Texture { get { return ResolutionSwitchController.LoadTexture("ico/ico_" + (_id+1)); } }
        public Texture2D ChipTexture { get { return ResolutionSwitchController.LoadTexture("chip/chip_" + (_id + 1)); } }
        public Texture2D DefaultChipTexture { get { return ResolutionSwitchController.LoadTexture("chip/chip_0"); } }

        public bool Access
        {
            // Unlocked if the quest is free, its achievement is completed, or a nonzero avatar_
            // flag was stored. The setter writes only that flag, so setting false cannot lock a
            // free or completed avatar.
            get { return Quest.Access || Quest.Completed || PlayerPrefs.GetInt("avatar_" + _id, 0) != 0; }
            set { PlayerPrefs.SetInt("avatar_" + _id, value ? 1 : 0); }
        }

        
    }
}
