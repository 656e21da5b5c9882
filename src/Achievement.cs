/*
 * Tracks one achievement's integer progress toward a target, keeps it in PlayerPrefs under keys
 * built from Id, and reports it to the Unity Social platform. AddProgress and SetProgress change
 * Value. CheckProgress then marks completion and reports the percentage, and SaveData writes Value
 * and stamps LastReport with the current time. Assign merges a platform record into local state,
 * raising Value only when the platform's percentage is higher. LoadData restores Value and
 * LastReport from the same keys SaveData writes.
 */
using UnityEngine;
using System;
using System.Globalization;
using UnityEngine.SocialPlatforms;

namespace GameData
{
    public class Achievement
    {
        public string Id;
        public string Name;
        public AchievementType Type;
        public bool OneDay;
        public bool NotFailed;

        public int Value;
        public int Target;
        
        public bool completed;
        public DateTime LastReport;

        public string SocialId
        {
            get { return Id;}   
        }

        public float Progress
        {
            // Fraction of the target reached. For example, Value 3 of Target 4 gives 0.75; the
            // float cast keeps this from being integer division.
            get { return (float)Value / Target; }
        }

        public void AddProgress(int value)
        {
            // Once completed, progress calls change nothing and do not save, so LastReport is not
            // restamped.
            if (completed)
            {
                return;
            }
            // Runs before the addition, so a one-day achievement whose last save is a day or more
            // old restarts from zero and then counts this value.
            CheckData();
            Value += value;
            CheckProgress();
            SaveData();
        }

        public void SetProgress(int value)
        {
            if(completed)
            {
                return;
            }
            Value = value;
            CheckProgress();
            SaveData();
        }

        public void SetFailed()
        {
            // Zeroes progress only for achievements flagged NotFailed; the save runs either way,
            // which refreshes LastReport.
            if (NotFailed)
            {
                Value = 0;
            }
            SaveData();
        }

        public void Assign(IAchievement data)
        {
            completed = data.completed;
            // Keeps the later of the local and platform report dates.
            LastReport = data.lastReportedDate > LastReport ? data.lastReportedDate : LastReport;

            // Platform percent from 0 to 100 becomes a fraction. For example, 50 percent with
            // Target 10 sets Value to 5 when local progress is below one half.
            double value = data.percentCompleted / 100d;

            if (Progress < value)
            {
                Value = (int)(Target * value);    
            }
        }

        public void ResetAchievement()
        {
            Value = 0; 
            SaveData();
        }

        private void CheckProgress()
        {
            // A Progress of 1 or more sets completed; nothing in this class clears it again.
            if(Progress >= 1f)
            {
                completed = true;
            }
            if(Social.localUser.authenticated)
            {
                // Reports a percentage, so 0.75 becomes 75; no callback is passed.
                Social.ReportProgress(Id,   Progress * 100f, null);    
            }
            
        }

        private void CheckData()
        {
            if(OneDay)
            {
                // LastReport is set to now on every save, so a gap of 24 hours or more between
                // saves resets progress.
                if((DateTime.Now - LastReport).TotalDays >= 1)
                {
                    Value = 0;
                    Debug.Log("CheckData failed");
                }
                Debug.Log("Achieve target: " + Target + " LastValue: " + Value);
            }
        }

        internal void LoadData()
        {
            Value = PlayerPrefs.GetInt("ach_" + Id, 0);
            if(PlayerPrefs.HasKey("ach_" + Id + "_d"))
            {
                // Saved and read in the invariant culture, whatever the device's culture.
                LastReport = DateTime.Parse(PlayerPrefs.GetString("ach_" + Id + "_d"), CultureInfo.InvariantCulture);
            }
            else
            {
                LastReport = new DateTime();
            }
        }

        internal void SaveData()
        {
            // Restamping here is what CheckData measures the one-day window from.
            LastReport = DateTime.Now;
            PlayerPrefs.SetInt("ach_" + Id, Value);
            PlayerPrefs.SetString("ach_" + Id + "_d", LastReport.ToString(CultureInfo.InvariantCulture));
        }
    }
}
