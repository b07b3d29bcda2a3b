/*
 * One static flag held by the class, kept across scene loads.
 */
using UnityEngine;

public class ButtonScript : MonoBehaviour
{
    #region Variables

    public static bool isMute;

    #endregion
}
