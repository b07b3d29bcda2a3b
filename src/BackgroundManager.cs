/*
 * Six static per-background flags held by the class, so scene loads leave them.
 */
using UnityEngine;

public class BackgroundManager : MonoBehaviour
{
    #region Variables

    public static bool isBG1;
    public static bool isBG2;
    public static bool isBG3;
    public static bool isBG4;
    public static bool isBG5;
    public static bool isBG6;

    #endregion
}
