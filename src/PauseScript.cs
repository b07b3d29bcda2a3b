using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// The same script sits on both the pause and the play button. isPause and isPlay choose the role.
/// </summary>
public class PauseScript : MonoBehaviour
{
    #region Variables

    public bool isPlay;
    public bool isPause;

    public GameObject playGO;

    /// <summary>
    /// Set when a pause takes tapping away, so the resume gives back only what the pause took.
    /// </summary>
    public static bool pauseLocked;

    #endregion


    #region Unity Callbacks

    void OnMouseDown()
    {
        
        if(isPause == true)
        {
            // A time scale of 0 also freezes WaitForSeconds, which is why Next restores the time
            // scale before it waits.
            Time.timeScale = 0f;
            playGO.SetActive(true);
            playGO.GetComponent<BoxCollider2D>().enabled = true;
            if(PlayerScript.isClickAble == true)
                pauseLocked = true;
            PlayerScript.isClickAble = false;
            
        }

        if(isPlay == true)
        {
            StartCoroutine(Next());
           
        }
    }


    #endregion

    #region Methods

    IEnumerator Next()
    {
        // Disabling the collider first ignores repeated taps during the resume delay.
        playGO.GetComponent<BoxCollider2D>().enabled = false;
        
        Time.timeScale = 1f;
        // Tapping stays locked for 0.25 s so the tap that resumes the game is not also read as a
        // launch.
        yield return new WaitForSeconds(0.25f);
        
        // A ball paused in flight stays locked until it lands on a stopper.
        if(pauseLocked == true)
        {
            PlayerScript.isClickAble = true;
            pauseLocked = false;
        }
        playGO.SetActive(false);

        
    }
    #endregion
}
