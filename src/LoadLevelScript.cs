/*
 * Waits 1.5 seconds of scaled game time after the scene starts, then loads the scene named
 * MainMenu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadLevelScript : MonoBehaviour
{
    #region Unity Callbacks

    void Start()
    {
        StartCoroutine(SceneLoad());    
    }

    #endregion

    #region Methods

    IEnumerator SceneLoad()
    {
        yield return new WaitForSeconds(1.5f);

        SceneManager.LoadScene("MainMenu");

    }
    #endregion
}
