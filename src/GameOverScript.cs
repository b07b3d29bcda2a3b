/*
 * Shows the end-of-round screen with IMGUI, always drawing the round's score. After a new best it
 * plays a sound and shows the high-score banner; otherwise it shows the "best" marker next to the
 * stored best score.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverScript : MonoBehaviour
{
    #region Variables

    public GUISkin displayScoreSkin;
    public GUISkin displayHighScoreSkin;
    public GameObject highScoreText;
    public GameObject bestText;
    private AudioSource aSource;

    public AudioClip aClip;





    #endregion Variables


    #region Unity Callbacks

    void Start()
    {
        aSource = gameObject.GetComponent<AudioSource>();

        // Reloads the saved best so the label matches what PlayerScript stored at game over.
        PlayerScript.highScore = PlayerPrefs.GetInt("highScore");


        // PlayerScript sets showHighScore only when the round beat the old best. The two branches
        // switch the same pair of objects in opposite ways.
        if(PlayerScript.showHighScore == true)
        {
            if(ButtonScript.isMute == false)
            {
                aSource.PlayOneShot(aClip);
            }

            highScoreText.SetActive(true);
            bestText.SetActive(false);
            



        }

        if (PlayerScript.showHighScore == false)
        {
            highScoreText.SetActive(false);
            bestText.SetActive(true);
        }
        
    }

    private void OnGUI()
    {
        GUI.skin = displayScoreSkin;
        // Label positions are fractions of the screen size; on a 1080-pixel-wide screen, for
        // example, the score starts at x = 337.5.
        GUI.Label(new Rect(Screen.width / 3.2f, Screen.height / 2.1f, 300f, 300f), PlayerScript.score.ToString());

        if (PlayerScript.showHighScore == false)
        {
            GUI.skin = displayHighScoreSkin;
            GUI.Label(new Rect(Screen.width / 1.75f, Screen.height / 1.88f, 300f, 300f), PlayerPrefs.GetInt("highScore").ToString());
        }

    }

    #endregion Unity Callbacks

}
