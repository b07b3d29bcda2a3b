/*
 * Six static per-ball flags held by the class, so scene loads leave them.
 */
using UnityEngine;

public class BallManager : MonoBehaviour
{
    #region Variables

    public static bool isBall1;
    public static bool isBall2;
    public static bool isBall3;
    public static bool isBall4;
    public static bool isBall5;
    public static bool isBall6;

    #endregion
}
