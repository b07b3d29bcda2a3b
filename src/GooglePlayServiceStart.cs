/*
 * Activates Google Play Games as Unity's Social platform with debug logging turned on, then starts
 * sign-in and ignores the result.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class GooglePlayServiceStart : MonoBehaviour
{
    #region Unity Callbacks

    void Start()
    {
        PlayGamesPlatform.DebugLogEnabled = true;

        PlayGamesPlatform.Activate();

        Social.localUser.Authenticate((bool success) =>
        {

        });

    }

    #endregion
}
