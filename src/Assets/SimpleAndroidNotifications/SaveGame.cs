/*
 * Restores saved progress from PlayerPrefs into static fields of other game classes when this
 * object starts, keeps the object alive across scene loads, and schedules a daily-reward
 * notification. Scores are read as plain integers. Every unlock or selection flag is stored as an
 * int and read back as true for any nonzero value. PlayerScript and RewardScript write the
 * highScore and coinScore keys, and OnApplicationQuit flushes pending PlayerPrefs writes. Because
 * the static fields are filled in Start, any code that reads them before this Start runs sees
 * their default values instead.
 */
using System;
using UnityEngine;
using Assets.SimpleAndroidNotifications;

namespace Assets.SimpleAndroidNotifications
{
    public class SaveGame : MonoBehaviour
    {
        #region Unity Callbacks

        void Start()
        {
            // Because the object survives scene changes, OnApplicationQuit still runs on it in
            // whichever scene is open when the app closes.
            DontDestroyOnLoad(gameObject);

            // A key that was never written reads as 0, so on a first launch the high score and
            // coin count both start at zero.
            PlayerScript.highScore = PlayerPrefs.GetInt("highScore");

            PlayerScript.coinScore = PlayerPrefs.GetInt("coinScore");

            // The four groups of six flags map one key to one CustomizationManager field. A
            // missing key reads 0 and becomes false, so on a fresh install nothing is checked or
            // in use. A key spelled here must match the one used when the value is saved, or that
            // flag always loads as false.
            CustomizationManager.check1 = PlayerPrefs.GetInt("Check1") != 0;
            CustomizationManager.check2 = PlayerPrefs.GetInt("Check2") != 0;
            CustomizationManager.check3 = PlayerPrefs.GetInt("Check3") != 0;
            CustomizationManager.check4 = PlayerPrefs.GetInt("Check4") != 0;
            CustomizationManager.check5 = PlayerPrefs.GetInt("Check5") != 0;
            CustomizationManager.check6 = PlayerPrefs.GetInt("Check6") != 0;

            CustomizationManager.checkUseBall1 = PlayerPrefs.GetInt("CheckUseBall1") !=0;
            CustomizationManager.checkUseBall2 = PlayerPrefs.GetInt("CheckUseBall2") != 0;
            CustomizationManager.checkUseBall3 = PlayerPrefs.GetInt("CheckUseBall3") != 0;
            CustomizationManager.checkUseBall4 = PlayerPrefs.GetInt("CheckUseBall4") != 0;
            CustomizationManager.checkUseBall5 = PlayerPrefs.GetInt("CheckUseBall5") != 0;
            CustomizationManager.checkUseBall6 = PlayerPrefs.GetInt("CheckUseBall6") != 0;

            CustomizationManager.check1b = PlayerPrefs.GetInt("Check1b") != 0;
            CustomizationManager.check2b = PlayerPrefs.GetInt("Check2b") != 0;
            CustomizationManager.check3b = PlayerPrefs.GetInt("Check3b") != 0;
            CustomizationManager.check4b = PlayerPrefs.GetInt("Check4b") != 0;
            CustomizationManager.check5b = PlayerPrefs.GetInt("Check5b") != 0;
            CustomizationManager.check6b = PlayerPrefs.GetInt("Check6b") != 0;

            CustomizationManager.checkUseBG1 = PlayerPrefs.GetInt("CheckUseBG1") != 0;
            CustomizationManager.checkUseBG2 = PlayerPrefs.GetInt("CheckUseBG2") != 0;
            CustomizationManager.checkUseBG3 = PlayerPrefs.GetInt("CheckUseBG3") != 0;
            CustomizationManager.checkUseBG4 = PlayerPrefs.GetInt("CheckUseBG4") != 0;
            CustomizationManager.checkUseBG5 = PlayerPrefs.GetInt("CheckUseBG5") != 0;
            CustomizationManager.checkUseBG6 = PlayerPrefs.GetInt("CheckUseBG6") != 0;

            // BallManager and BackgroundManager flags follow the same int-to-bool rule: a stored 1
            // or any other nonzero value gives true, while 0 or an absent key gives false.
            BallManager.isBall1 = PlayerPrefs.GetInt("IsBall1") != 0;
            BallManager.isBall2 = PlayerPrefs.GetInt("IsBall2") != 0;
            BallManager.isBall3 = PlayerPrefs.GetInt("IsBall3") != 0;
            BallManager.isBall4 = PlayerPrefs.GetInt("IsBall4") != 0;
            BallManager.isBall5 = PlayerPrefs.GetInt("IsBall5") != 0;
            BallManager.isBall6 = PlayerPrefs.GetInt("IsBall6") != 0;

            BackgroundManager.isBG1 = PlayerPrefs.GetInt("IsBG1") != 0;
            BackgroundManager.isBG2 = PlayerPrefs.GetInt("IsBG2") != 0;
            BackgroundManager.isBG3 = PlayerPrefs.GetInt("IsBG3") != 0;
            BackgroundManager.isBG4 = PlayerPrefs.GetInt("IsBG4") != 0;
            BackgroundManager.isBG5 = PlayerPrefs.GetInt("IsBG5") != 0;
            BackgroundManager.isBG6 = PlayerPrefs.GetInt("IsBG6") != 0;



            // Each time Start runs, a notification is scheduled one day ahead through the
            // SimpleAndroidNotifications NotificationManager. It uses the app icon, a light blue
            // accent colour (0, 0.6, 1) and the message icon.
            NotificationManager.SendWithAppIcon(TimeSpan.FromDays(1), "Grab Daily Rewards!", "Play now and unlock new items.",
                new Color(0, 0.6f, 1), NotificationIcon.Message);

        }

        #endregion

        #region Methods

        void LoadSaveData()
        {
            PlayerPrefs.GetInt("highScore", PlayerScript.highScore);

            PlayerPrefs.GetInt("coinScore", PlayerScript.coinScore);

            PlayerPrefs.GetInt ("Check1", CustomizationManager.check1 ? 1 : 0);
            PlayerPrefs.GetInt("Check2", CustomizationManager.check2 ? 1 : 0);
            PlayerPrefs.GetInt("Check3", CustomizationManager.check3 ? 1 : 0);
            PlayerPrefs.GetInt("Check4", CustomizationManager.check4 ? 1 : 0);
            PlayerPrefs.GetInt("Check5", CustomizationManager.check5 ? 1 : 0);
            PlayerPrefs.GetInt("Check6", CustomizationManager.check6 ? 1 : 0);

            PlayerPrefs.GetInt("CheckUseBall1", CustomizationManager.checkUseBall1 ? 1 : 0);
            PlayerPrefs.GetInt("CheckUseBall2", CustomizationManager.checkUseBall2 ? 1 : 0);
            PlayerPrefs.GetInt("CheckUseBall3", CustomizationManager.checkUseBall3 ? 1 : 0);
            PlayerPrefs.GetInt("CheckUseBall4", CustomizationManager.checkUseBall4 ? 1 : 0);
            PlayerPrefs.GetInt("CheckUseBall5", CustomizationManager.checkUseBall5 ? 1 : 0);
            PlayerPrefs.GetInt("CheckUseBall6", CustomizationManager.checkUseBall6 ? 1 : 0);

            PlayerPrefs.GetInt("Check1b", CustomizationManager.check1b  ? 1:0);
            PlayerPrefs.GetInt("Check2b", CustomizationManager.check2b  ? 1:0);
            PlayerPrefs.GetInt("Check3b", CustomizationManager.check3b  ? 1:0);
            PlayerPrefs.GetInt("Check4b", CustomizationManager.check4b  ? 1:0);
            PlayerPrefs.GetInt("Check5b", CustomizationManager.check5b  ? 1:0);
            PlayerPrefs.GetInt("Check6b", CustomizationManager.check6b  ? 1:0);

            PlayerPrefs.GetInt("CheckUseBG1", CustomizationManager.checkUseBG1  ? 1:0);
            PlayerPrefs.GetInt("CheckUseBG2", CustomizationManager.checkUseBG2  ? 1:0);
            PlayerPrefs.GetInt("CheckUseBG3", CustomizationManager.checkUseBG3  ? 1:0);
            PlayerPrefs.GetInt("CheckUseBG4", CustomizationManager.checkUseBG4  ? 1:0);
            PlayerPrefs.GetInt("CheckUseBG5", CustomizationManager.checkUseBG5  ? 1:0);
            PlayerPrefs.GetInt("CheckUseBG6", CustomizationManager.checkUseBG6  ? 1:0);

            PlayerPrefs.GetInt("IsBall1", BallManager.isBall1 ? 1:0);
            PlayerPrefs.GetInt("IsBall2", BallManager.isBall2 ? 1:0);
            PlayerPrefs.GetInt("IsBall3", BallManager.isBall3 ? 1:0);
            PlayerPrefs.GetInt("IsBall4", BallManager.isBall4 ? 1:0);
            PlayerPrefs.GetInt("IsBall5", BallManager.isBall5 ? 1:0);
            PlayerPrefs.GetInt("IsBall6", BallManager.isBall6 ? 1:0);

            PlayerPrefs.GetInt("IsBG1", BackgroundManager.isBG1 ? 1:0);
            PlayerPrefs.GetInt("IsBG2", BackgroundManager.isBG2  ? 1:0);
            PlayerPrefs.GetInt("IsBG3", BackgroundManager.isBG3 ? 1:0);
            PlayerPrefs.GetInt("IsBG4", BackgroundManager.isBG4 ? 1:0);
            PlayerPrefs.GetInt("IsBG5", BackgroundManager.isBG5 ? 1:0);
            PlayerPrefs.GetInt("IsBG6", BackgroundManager.isBG6 ? 1:0);


        }


        /// <summary>
        /// Writes PlayerPrefs changes that are still in memory to storage when the application
        /// quits.
        /// </summary>
        void OnApplicationQuit()
        {
            PlayerPrefs.Save();
        }



            #endregion
        }
}
