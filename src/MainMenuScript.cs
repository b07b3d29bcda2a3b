/*
 * On every GUI pass, draws the current coin total near the top-right of the screen using the
 * assigned GUI skin.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour
{
    #region Variables

    public GUISkin menuSkin;




    #endregion


    #region Unity Callbacks

    void OnGUI()
    {
        GUI.skin = menuSkin;
        GUI.Label(new Rect(Screen.width / 1.18f, Screen.height / 17.8f, 300f, 300f), PlayerScript.coinScore.ToString());

    }

    #endregion
}
