/*
 * While enabled, listens for daily reward claims. Each claimed amount is added to a running total
 * kept under MY_REWARD_KEY, the coin count is set to that total, and both values are saved.
 */
using UnityEngine;
using NiobiumStudios;

public class RewardScript : MonoBehaviour
{
    #region Unity Callbacks

    void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable means the handler only runs while this
        // object is enabled.
        DailyRewards.instance.onClaimPrize += OnClaimPrizeDailyRewards;
    }

    void OnDisable()
    {
        DailyRewards.instance.onClaimPrize -= OnClaimPrizeDailyRewards;
    }

    #endregion

    #region Methods

    public void OnClaimPrizeDailyRewards(int day)
    {
       

        Reward reward = DailyRewards.instance.GetReward(day);

        print(reward.unit); // Unit; could be gold, xp, gems, etc.
        print(reward.reward); // Amount of unit rewarded.

        int myReward = PlayerPrefs.GetInt("MY_REWARD_KEY", 0);

        // For example, a saved total of 30 plus a 20-coin reward gives 50, which becomes
        // coinScore.
        myReward = myReward + reward.reward;

        PlayerScript.coinScore = myReward;

        PlayerPrefs.SetInt("coinScore", PlayerScript.coinScore);
        PlayerPrefs.Save();


        PlayerPrefs.SetInt("MY_REWARD_KEY", myReward);
        PlayerPrefs.Save();


    }

    #endregion

}
