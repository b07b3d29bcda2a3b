/*
 * Shows either the sound-on or sound-off button to match ButtonScript.isMute, checked once when
 * the object starts, so later changes to the flag are not shown here.
 */
using UnityEngine;

public class VolumeCheck : MonoBehaviour
{
    #region Variables

    public GameObject onButton;
    public GameObject offButton;




    #endregion

    #region Unity Callbacks
    void Start()
    {
        if (ButtonScript.isMute == false)
        {
            onButton.SetActive(true);
            offButton.SetActive(false);
        }

        if (ButtonScript.isMute == true)
        {
            onButton.SetActive(false);
            offButton.SetActive(true);
        }

    }


    #endregion
}
