/*
 * Holds the local player's profile and counters and persists them in PlayerPrefs under short keys.
 * Load restores the fields and resets daily wins when the stored day is not today in UTC. AddWin
 * applies the same day check before counting a win, then saves. UID falls back to the device
 * identifier when none is set.
 */
using UnityEngine;
using System;
using System.Globalization;

namespace GameData
{
    public class User
    {
        private string _uid;
        /// <summary>
        /// Index into Avatars.items, saved under pa.
        /// </summary>
        private int _avatar;

        public string Name;
        public int Wins;
        public int DailyWins;
        public DateTime Day;
        public int Lose;

        public int Achivements;
		public int ResetCount;
		public int HelpCount;
        public string[] Friends = new string[0];

        public string UID
        {
            get { return string.IsNullOrEmpty(_uid) ? SystemInfo.deviceUniqueIdentifier : _uid;}
            set { _uid = value; }
        }

        public Avatar Avatar 
        { 
            get {return Avatars.items[_avatar];} 
            // Stores the avatar's Id, which equals its array index for every entry in
            // Avatars.items, so the getter finds the same avatar.
            set { _avatar = value.Id; }
        }

        public void Save()
        {
            PlayerPrefs.SetInt("pw", Wins);
            PlayerPrefs.SetInt("pl", Lose);
            PlayerPrefs.SetString("pn", Name);
            PlayerPrefs.SetInt("pa", _avatar);
            PlayerPrefs.SetInt("pdw", DailyWins);
            
			PlayerPrefs.SetInt ("ResetCount", ResetCount);
			PlayerPrefs.SetInt ("HelpCount", HelpCount);

			// Stored as a short date string in the invariant culture and read back in it, so a change
			// of the device's culture between save and load does not change the date.
			PlayerPrefs.SetString("pd", Day.ToString("d", CultureInfo.InvariantCulture));
            PlayerPrefs.Save();
        }

        public void Load()
        {
            _avatar = PlayerPrefs.GetInt("pa", 0);
            // These defaults apply on a first run with no saved keys.
            Name = PlayerPrefs.GetString("pn", "Player");
            Wins = PlayerPrefs.GetInt("pw", 0);
            DailyWins = PlayerPrefs.GetInt("pdw", 0);
            Lose = PlayerPrefs.GetInt("pl", 0);
            
			ResetCount = PlayerPrefs.GetInt ("ResetCount", 0);
			HelpCount = PlayerPrefs.GetInt ("HelpCount", 0);

			if(PlayerPrefs.HasKey("pd"))
            {
                Day = DateTime.Parse( PlayerPrefs.GetString("pd"), CultureInfo.InvariantCulture);
            }
            else
            {
                // With no stored day, today is used, so the reset below is skipped.
                Day = DateTime.UtcNow;
            }

            // A stored day other than today's date resets daily wins.
            if(Day.Date != DateTime.UtcNow.Date)
            {
                Day = DateTime.UtcNow;
                DailyWins = 0;
                // Saves right away, so the new day and zeroed count are stored even if no win
                // follows.
                Save();
            }
        }

        public void AddWin()
        {
            Wins ++;

            // Resets before the increment, so the first win on a new day leaves DailyWins at 1.
            if (Day.Date != DateTime.UtcNow.Date)
            {
                Day = DateTime.UtcNow;
                DailyWins = 0;
            }

            DailyWins ++;
            Save();
        }
    }
}
