// Replacement for the Daily Rewards asset: its panel's claim, one a calendar day, the day advancing
// from the last claim and kept in PlayerPrefs, handed to onClaimPrize.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace NiobiumStudios
{
    [Serializable]
    public class Reward
    {
        public string unit;
        public int reward;
    }

    public class DailyRewards : MonoBehaviour
    {
        public static DailyRewards instance;
        public List<Reward> rewards = new List<Reward>();
        /// <summary>Called with the claimed day, 1 for the first.</summary>
        public Action<int> onClaimPrize;

        void Awake()
        {
            instance = this;
        }

        public Reward GetReward(int day) => rewards[day - 1];

        /// <summary>The panel's claim button.</summary>
        public void ClaimPrize()
        {
            int today = (int)(DateTime.Today - DateTime.UnixEpoch).TotalDays;
            if (PlayerPrefs.GetInt("DailyRewardsLastClaim") == today)
            {
                print("Daily reward already claimed today");
                return;
            }
            int day = PlayerPrefs.GetInt("DailyRewardsLastDay") % rewards.Count + 1;
            PlayerPrefs.SetInt("DailyRewardsLastDay", day);
            PlayerPrefs.SetInt("DailyRewardsLastClaim", today);
            PlayerPrefs.Save();
            onClaimPrize?.Invoke(day);
        }
    }
}
