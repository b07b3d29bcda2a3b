/*
 * Drives a customization screen with six ball options and six background options, keeping its
 * state in the static flags below, which it shares with whatever other code sets them. Start shows
 * the use button of each option whose unlock flag is already true. Update then runs every frame.
 * For each option marked in use, it shows the buttons of the other unlocked options, hides that
 * option's own button and writes all six in-use flags to PlayerPrefs. For each unlocked option, it
 * hides the lock overlay and writes the unlock flag. OnGUI draws the coin total from PlayerScript
 * near the top right of the screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


/// <summary>
/// The component must sit on a scene object with every GameObject field assigned in the Inspector;
/// an unassigned field makes SetActive throw a reference exception when its branch runs. Because
/// all flags are static, every instance of this component reads and writes the same twenty-four
/// values, and they keep those values across scene loads for the life of the process.
/// </summary>
public class CustomizationManager : MonoBehaviour
{
     /// <summary>
     /// Per-ball unlock flags, false by default. When one is true, Start and Update show its use
     /// button, and Update hides its lock overlay and stores it under the keys Check1 to Check6;
     /// nothing in this class sets one back to false or stores a false value for it.
     /// </summary>
     public static bool check1;
    public static bool check2;
    public static bool check3;
    public static bool check4;
    public static bool check5;
    public static bool check6;

    /// <summary>
    /// Unlock flags for the six backgrounds, in the same role, paired with lockNBG and useBGN and
    /// stored under the keys Check1b to Check6b.
    /// </summary>
    public static bool check1b;
    public static bool check2b;
    public static bool check3b;
    public static bool check4b;
    public static bool check5b;
    public static bool check6b;

    /// <summary>
    /// In-use flags for the balls. Update treats each true one as the selected ball: its use button
    /// is hidden and the other unlocked balls' buttons are shown. Nothing here enforces that only
    /// one is true; when several are, the block for the highest number runs last and decides the
    /// final visibility, as traced at the sixth ball block.
    /// </summary>
    public static bool checkUseBall1;
    public static bool checkUseBall2;
    public static bool checkUseBall3;
    public static bool checkUseBall4;
    public static bool checkUseBall5;
    public static bool checkUseBall6;

    /// <summary>
    /// In-use flags for the backgrounds, handled by per-frame blocks that work like the ball blocks
    /// and stored under CheckUseBG1 to CheckUseBG6.
    /// </summary>
    public static bool checkUseBG1;
    public static bool checkUseBG2;
    public static bool checkUseBG3;
    public static bool checkUseBG4;
    public static bool checkUseBG5;
    public static bool checkUseBG6;
    /// <summary>
    /// Skin assigned in OnGUI before the coin label is drawn, so the label takes its style from it.
    /// </summary>
    public GUISkin scoreSkin;

    /// <summary>
    /// Lock overlays for the six balls. Update only ever deactivates them, so each must start
    /// active in the scene if it is meant to be seen while the ball is locked.
    /// </summary>
    public GameObject lock1Ball;
    public GameObject lock2Ball;
    public GameObject lock3Ball;
    public GameObject lock4Ball;
    public GameObject lock5Ball;
    public GameObject lock6Ball;

    /// <summary>
    /// Lock overlays for the six backgrounds; like the ball locks, they are only ever switched off
    /// here.
    /// </summary>
    public GameObject lock1BG;
    public GameObject lock2BG;
    public GameObject lock3BG;
    public GameObject lock4BG;
    public GameObject lock5BG;
    public GameObject lock6BG;

    /// <summary>
    /// Use buttons for the six balls. Start and Update switch one on when the matching unlock flag
    /// is true, and only the in-use block of its own number switches it off.
    /// </summary>
    public GameObject useBall1;
    public GameObject useBall2;
    public GameObject useBall3;
    public GameObject useBall4;
    public GameObject useBall5;
    public GameObject useBall6;

    /// <summary>
    /// Use buttons for the six backgrounds, with the same on and off rules as the ball buttons.
    /// </summary>
    public GameObject useBG1;
    public GameObject useBG2;
    public GameObject useBG3;
    public GameObject useBG4;
    public GameObject useBG5;
    public GameObject useBG6;

    // Use this for initialization
    void Start () {

        // Start only activates objects and never deactivates them, so any button whose flag is
        // false keeps whatever active state the scene gave it. The selected ball's button is also
        // shown here, and Update hides it again on the same first frame, since Start runs before
        // that frame's first Update.
        if (check1 == true)
        {
            useBall1.SetActive(true);
        }

        if (check2 == true)
        {
            useBall2.SetActive(true);
        }

        if (check3 == true)
        {
            useBall3.SetActive(true);
        }

        if (check4 == true)
        {
            useBall4.SetActive(true);
        }

        if (check5 == true)
        {
            useBall5.SetActive(true);
        }

        if (check6 == true)
        {
            useBall6.SetActive(true);
        }

        // Background buttons follow the same rule: one per true unlock flag, in order 1 to 6, with
        // no effect on buttons whose flag is false.
        if (check1b == true)
        {
            useBG1.SetActive(true);
        }

        if (check2b == true)
        {
            useBG2.SetActive(true);
        }

        if (check3b == true)
        {
            useBG3.SetActive(true);
        }

        if (check4b == true)
        {
            useBG4.SetActive(true);
        }

        if (check5b == true)
        {
            useBG5.SetActive(true);
        }

        if (check6b == true)
        {
            useBG6.SetActive(true);
        }

    }

    // Update is called once per frame
    void Update() {

        // Runs on every frame while ball 1 is selected, not only when the selection changes, so
        // the buttons are reasserted and PlayerPrefs written each frame. Another ball's button is
        // shown only if its own unlock flag is true; a locked ball's button is left as it is.
        if (CustomizationManager.checkUseBall1 == true)
        {
            if (check2 == true)
            {
                useBall2.SetActive(true);
            }

            if (check3 == true)
            {
                useBall3.SetActive(true);
            }

            if (check4 == true)
            {
                useBall4.SetActive(true);
            }

            if (check5 == true)
            {
                useBall5.SetActive(true);
            }

            if (check6 == true)
            {
                useBall6.SetActive(true);
            }

            // Ball 1's button is hidden after the others are shown, but every call in this block
            // targets a different object, so the order inside the block does not change the
            // result; the order across blocks does.
            useBall1.SetActive(false);

            // Each pair stores the flag as 1 or 0 and reads it straight back. For a true flag,
            // SetInt writes 1, GetInt returns 1, and 1 is not 0, so the flag stays true; a false
            // flag writes 0 and stays false. The net effect is only that the current value is
            // stored.
            PlayerPrefs.SetInt("CheckUseBall1", checkUseBall1 ? 1 : 0);
            checkUseBall1 = PlayerPrefs.GetInt("CheckUseBall1") == 0 ? false : true;
            // Save writes PlayerPrefs to disk after each key, so this block saves six times per
            // frame for as long as ball 1 is selected.
            PlayerPrefs.Save();

            // All six in-use flags are stored, not just ball 1's, so a flag cleared elsewhere when
            // the selection moved is also written as 0 here.
            PlayerPrefs.SetInt("CheckUseBall2", checkUseBall2 ? 1 : 0);
            checkUseBall2 = PlayerPrefs.GetInt("CheckUseBall2") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall3", checkUseBall3 ? 1 : 0);
            checkUseBall3 = PlayerPrefs.GetInt("CheckUseBall3") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall4", checkUseBall4 ? 1 : 0);
            checkUseBall4 = PlayerPrefs.GetInt("CheckUseBall4") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall5", checkUseBall5 ? 1 : 0);
            checkUseBall5 = PlayerPrefs.GetInt("CheckUseBall5") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall6", checkUseBall6 ? 1 : 0);
            checkUseBall6 = PlayerPrefs.GetInt("CheckUseBall6") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // Ball skin 2 is in use. Each other ball's button depends on its own flag being true.
        if (CustomizationManager.checkUseBall2 == true)
        {
            // Example: with check1 and check3 true and ball 2 selected, useBall1 and useBall3 are
            // shown, useBall2 is hidden, and useBall4 to useBall6 keep their previous state.
            if (check1 == true)
            {
                useBall1.SetActive(true);
            }

            if (check3 == true)
            {
                useBall3.SetActive(true);
            }

            if (check4 == true)
            {
                useBall4.SetActive(true);
            }

            if (check5 == true)
            {
                useBall5.SetActive(true);
            }

            if (check6 == true)
            {
                useBall6.SetActive(true);
            }

            // Ball 2's own button is hidden after the show step; the six-key store that follows is
            // identical in every ball block.
            useBall2.SetActive(false);

            PlayerPrefs.SetInt("CheckUseBall1", checkUseBall1 ? 1 : 0);
            checkUseBall1 = PlayerPrefs.GetInt("CheckUseBall1") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall2", checkUseBall2 ? 1 : 0);
            checkUseBall2 = PlayerPrefs.GetInt("CheckUseBall2") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall3", checkUseBall3 ? 1 : 0);
            checkUseBall3 = PlayerPrefs.GetInt("CheckUseBall3") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall4", checkUseBall4 ? 1 : 0);
            checkUseBall4 = PlayerPrefs.GetInt("CheckUseBall4") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall5", checkUseBall5 ? 1 : 0);
            checkUseBall5 = PlayerPrefs.GetInt("CheckUseBall5") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall6", checkUseBall6 ? 1 : 0);
            checkUseBall6 = PlayerPrefs.GetInt("CheckUseBall6") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // Ball skin 3 is in use. Same pattern.
        if (CustomizationManager.checkUseBall3 == true)
        {
            if (check1 == true)
            {
                useBall1.SetActive(true);
            }

            if (check2 == true)
            {
                useBall2.SetActive(true);
            }

            if (check4 == true)
            {
                useBall4.SetActive(true);
            }

            if (check5 == true)
            {
                useBall5.SetActive(true);
            }

            if (check6 == true)
            {
                useBall6.SetActive(true);
            }

            // Ball 3's button is hidden even if check3 is false; the in-use blocks never read the
            // selected ball's own unlock flag.
            useBall3.SetActive(false);

            PlayerPrefs.SetInt("CheckUseBall1", checkUseBall1 ? 1 : 0);
            checkUseBall1 = PlayerPrefs.GetInt("CheckUseBall1") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall2", checkUseBall2 ? 1 : 0);
            checkUseBall2 = PlayerPrefs.GetInt("CheckUseBall2") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall3", checkUseBall3 ? 1 : 0);
            checkUseBall3 = PlayerPrefs.GetInt("CheckUseBall3") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall4", checkUseBall4 ? 1 : 0);
            checkUseBall4 = PlayerPrefs.GetInt("CheckUseBall4") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall5", checkUseBall5 ? 1 : 0);
            checkUseBall5 = PlayerPrefs.GetInt("CheckUseBall5") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall6", checkUseBall6 ? 1 : 0);
            checkUseBall6 = PlayerPrefs.GetInt("CheckUseBall6") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // Ball 4 selected: the buttons of unlocked balls 1, 2, 3, 5 and 6 are shown, then useBall4
        // is hidden.
        if (CustomizationManager.checkUseBall4 == true)
        {
            if (check1 == true)
            {
                useBall1.SetActive(true);
            }

            if (check2 == true)
            {
                useBall2.SetActive(true);
            }

            if (check3 == true)
            {
                useBall3.SetActive(true);
            }

            if (check5 == true)
            {
                useBall5.SetActive(true);
            }

            if (check6 == true)
            {
                useBall6.SetActive(true);
            }

            useBall4.SetActive(false);

            PlayerPrefs.SetInt("CheckUseBall1", checkUseBall1 ? 1 : 0);
            checkUseBall1 = PlayerPrefs.GetInt("CheckUseBall1") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall2", checkUseBall2 ? 1 : 0);
            checkUseBall2 = PlayerPrefs.GetInt("CheckUseBall2") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall3", checkUseBall3 ? 1 : 0);
            checkUseBall3 = PlayerPrefs.GetInt("CheckUseBall3") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall4", checkUseBall4 ? 1 : 0);
            checkUseBall4 = PlayerPrefs.GetInt("CheckUseBall4") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall5", checkUseBall5 ? 1 : 0);
            checkUseBall5 = PlayerPrefs.GetInt("CheckUseBall5") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall6", checkUseBall6 ? 1 : 0);
            checkUseBall6 = PlayerPrefs.GetInt("CheckUseBall6") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // Ball 5 selected: the same pattern, with ball 5 skipped in the show step and hidden after
        // it.
        if (CustomizationManager.checkUseBall5 == true)
        {
            if (check1 == true)
            {
                useBall1.SetActive(true);
            }

            if (check2 == true)
            {
                useBall2.SetActive(true);
            }

            if (check3 == true)
            {
                useBall3.SetActive(true);
            }

            if (check4 == true)
            {
                useBall4.SetActive(true);
            }

            if (check6 == true)
            {
                useBall6.SetActive(true);
            }

            useBall5.SetActive(false);

            PlayerPrefs.SetInt("CheckUseBall1", checkUseBall1 ? 1 : 0);
            checkUseBall1 = PlayerPrefs.GetInt("CheckUseBall1") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall2", checkUseBall2 ? 1 : 0);
            checkUseBall2 = PlayerPrefs.GetInt("CheckUseBall2") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall3", checkUseBall3 ? 1 : 0);
            checkUseBall3 = PlayerPrefs.GetInt("CheckUseBall3") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall4", checkUseBall4 ? 1 : 0);
            checkUseBall4 = PlayerPrefs.GetInt("CheckUseBall4") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall5", checkUseBall5 ? 1 : 0);
            checkUseBall5 = PlayerPrefs.GetInt("CheckUseBall5") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall6", checkUseBall6 ? 1 : 0);
            checkUseBall6 = PlayerPrefs.GetInt("CheckUseBall6") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // This is the last ball block, so when several in-use flags are true its result stands.
        // Example: checkUseBall1 and checkUseBall6 are both true and all balls are unlocked. Block
        // 1 hides useBall1 and shows useBall6; block 6 then shows useBall1 and hides useBall6. The
        // frame ends with useBall6 hidden and useBall1 shown.
        if (CustomizationManager.checkUseBall6 == true)
        {
            if (check1 == true)
            {
                useBall1.SetActive(true);
            }

            if (check2 == true)
            {
                useBall2.SetActive(true);
            }

            if (check3 == true)
            {
                useBall3.SetActive(true);
            }

            if (check4 == true)
            {
                useBall4.SetActive(true);
            }

            if (check5 == true)
            {
                useBall5.SetActive(true);
            }

            // The six-key store below runs once per true in-use block, so with two selected balls
            // the same keys are written and saved twice in a frame.
            useBall6.SetActive(false);

            PlayerPrefs.SetInt("CheckUseBall1", checkUseBall1 ? 1 : 0);
            checkUseBall1 = PlayerPrefs.GetInt("CheckUseBall1") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall2", checkUseBall2 ? 1 : 0);
            checkUseBall2 = PlayerPrefs.GetInt("CheckUseBall2") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall3", checkUseBall3 ? 1 : 0);
            checkUseBall3 = PlayerPrefs.GetInt("CheckUseBall3") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall4", checkUseBall4 ? 1 : 0);
            checkUseBall4 = PlayerPrefs.GetInt("CheckUseBall4") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall5", checkUseBall5 ? 1 : 0);
            checkUseBall5 = PlayerPrefs.GetInt("CheckUseBall5") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBall6", checkUseBall6 ? 1 : 0);
            checkUseBall6 = PlayerPrefs.GetInt("CheckUseBall6") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // Ball unlock handling runs after all in-use blocks and touches only the lock overlays and
        // the Check keys, so it cannot undo any button state set above.
        if (check1 == true)
        {
            lock1Ball.SetActive(false);

            // The same write-then-read round trip as the in-use flags; inside this branch check1
            // is true, so this always stores 1 and leaves check1 true.
            PlayerPrefs.SetInt("Check1", check1 ? 1 : 0);
            check1 = PlayerPrefs.GetInt("Check1") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // Each remaining ball lock block repeats this for its own number and key; a false flag
        // skips the block entirely, leaving the lock overlay and the stored key untouched.
        if (check2 == true)
        {
            lock2Ball.SetActive(false);

            PlayerPrefs.SetInt("Check2", check2 ? 1 : 0);
            check2 = PlayerPrefs.GetInt("Check2") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        if (check3 == true)
        {
            lock3Ball.SetActive(false);

            PlayerPrefs.SetInt("Check3", check3 ? 1 : 0);
            check3 = PlayerPrefs.GetInt("Check3") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        if (check4 == true)
        {
            lock4Ball.SetActive(false);

            PlayerPrefs.SetInt("Check4", check4 ? 1 : 0);
            check4 = PlayerPrefs.GetInt("Check4") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        if (check5 == true)
        {
            lock5Ball.SetActive(false);

            PlayerPrefs.SetInt("Check5", check5 ? 1 : 0);
            check5 = PlayerPrefs.GetInt("Check5") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // Last ball lock. The Check keys are written only while a flag is true, so a value stored
        // in an earlier run is never overwritten with 0 here.
        if (check6 == true)
        {
            lock6Ball.SetActive(false);

            PlayerPrefs.SetInt("Check6", check6 ? 1 : 0);
            check6 = PlayerPrefs.GetInt("Check6") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // Background 1 selected. This mirrors ball block 1, using the b unlock flags and the BG
        // objects and keys; background and ball selections are handled independently, so one of
        // each can be in use at once.
        if (CustomizationManager.checkUseBG1 == true)
        {
            if (check2b == true)
            {
                useBG2.SetActive(true);
            }

            if (check3b == true)
            {
                useBG3.SetActive(true);
            }

            if (check4b == true)
            {
                useBG4.SetActive(true);
            }

            if (check5b == true)
            {
                useBG5.SetActive(true);
            }

            if (check6b == true)
            {
                useBG6.SetActive(true);
            }

            // Background 1's button is hidden regardless of check1b, as in the ball blocks.
            useBG1.SetActive(false);

            // All six CheckUseBG keys are stored with the same set-then-read round trip, which
            // leaves each flag unchanged, followed by a Save after each key.
            PlayerPrefs.SetInt("CheckUseBG1", checkUseBG1 ? 1 : 0);
            checkUseBG1 = PlayerPrefs.GetInt("CheckUseBG1") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG2", checkUseBG2 ? 1 : 0);
            checkUseBG2 = PlayerPrefs.GetInt("CheckUseBG2") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG3", checkUseBG3 ? 1 : 0);
            checkUseBG3 = PlayerPrefs.GetInt("CheckUseBG3") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG4", checkUseBG4 ? 1 : 0);
            checkUseBG4 = PlayerPrefs.GetInt("CheckUseBG4") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG5", checkUseBG5 ? 1 : 0);
            checkUseBG5 = PlayerPrefs.GetInt("CheckUseBG5") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG6", checkUseBG6 ? 1 : 0);
            checkUseBG6 = PlayerPrefs.GetInt("CheckUseBG6") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // Background 2 is in use. The checks run in a different order, which has no effect because
        // each one sets a different object.
        if (CustomizationManager.checkUseBG2 == true)
        {
            if (check1b == true)
            {
                useBG1.SetActive(true);
            }

            if (check5b == true)
            {
                useBG5.SetActive(true);
            }

            if (check3b == true)
            {
                useBG3.SetActive(true);
            }

            if (check4b == true)
            {
                useBG4.SetActive(true);
            }

            if (check6b == true)
            {
                useBG6.SetActive(true);
            }

            // No show step in this block targets useBG2, so it stays hidden for the rest of the
            // frame unless a later background block shows it, which happens only if check2b is
            // true.
            useBG2.SetActive(false);

            PlayerPrefs.SetInt("CheckUseBG1", checkUseBG1 ? 1 : 0);
            checkUseBG1 = PlayerPrefs.GetInt("CheckUseBG1") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG2", checkUseBG2 ? 1 : 0);
            checkUseBG2 = PlayerPrefs.GetInt("CheckUseBG2") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG3", checkUseBG3 ? 1 : 0);
            checkUseBG3 = PlayerPrefs.GetInt("CheckUseBG3") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG4", checkUseBG4 ? 1 : 0);
            checkUseBG4 = PlayerPrefs.GetInt("CheckUseBG4") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG5", checkUseBG5 ? 1 : 0);
            checkUseBG5 = PlayerPrefs.GetInt("CheckUseBG5") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG6", checkUseBG6 ? 1 : 0);
            checkUseBG6 = PlayerPrefs.GetInt("CheckUseBG6") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // Background 3 is in use. Same pattern.
        if (CustomizationManager.checkUseBG3 == true)
        {
            if (check2b == true)
            {
                useBG2.SetActive(true);
            }

            if (check1b == true)
            {
                useBG1.SetActive(true);
            }

            if (check4b == true)
            {
                useBG4.SetActive(true);
            }

            if (check5b == true)
            {
                useBG5.SetActive(true);
            }

            if (check6b == true)
            {
                useBG6.SetActive(true);
            }

            // Example: background 3 selected with check1b and check4b true. useBG1 and useBG4 are
            // shown, useBG3 is hidden, and useBG2, useBG5 and useBG6 keep whatever state they had.
            useBG3.SetActive(false);

            PlayerPrefs.SetInt("CheckUseBG1", checkUseBG1 ? 1 : 0);
            checkUseBG1 = PlayerPrefs.GetInt("CheckUseBG1") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG2", checkUseBG2 ? 1 : 0);
            checkUseBG2 = PlayerPrefs.GetInt("CheckUseBG2") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG3", checkUseBG3 ? 1 : 0);
            checkUseBG3 = PlayerPrefs.GetInt("CheckUseBG3") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG4", checkUseBG4 ? 1 : 0);
            checkUseBG4 = PlayerPrefs.GetInt("CheckUseBG4") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG5", checkUseBG5 ? 1 : 0);
            checkUseBG5 = PlayerPrefs.GetInt("CheckUseBG5") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG6", checkUseBG6 ? 1 : 0);
            checkUseBG6 = PlayerPrefs.GetInt("CheckUseBG6") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // Background 4 selected: the buttons of unlocked backgrounds 2, 3, 1, 5 and 6 are shown,
        // then useBG4 is hidden.
        if (CustomizationManager.checkUseBG4 == true)
        {
            if (check2b == true)
            {
                useBG2.SetActive(true);
            }

            if (check3b == true)
            {
                useBG3.SetActive(true);
            }

            if (check1b == true)
            {
                useBG1.SetActive(true);
            }

            if (check5b == true)
            {
                useBG5.SetActive(true);
            }

            if (check6b == true)
            {
                useBG6.SetActive(true);
            }

            useBG4.SetActive(false);

            PlayerPrefs.SetInt("CheckUseBG1", checkUseBG1 ? 1 : 0);
            checkUseBG1 = PlayerPrefs.GetInt("CheckUseBG1") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG2", checkUseBG2 ? 1 : 0);
            checkUseBG2 = PlayerPrefs.GetInt("CheckUseBG2") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG3", checkUseBG3 ? 1 : 0);
            checkUseBG3 = PlayerPrefs.GetInt("CheckUseBG3") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG4", checkUseBG4 ? 1 : 0);
            checkUseBG4 = PlayerPrefs.GetInt("CheckUseBG4") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG5", checkUseBG5 ? 1 : 0);
            checkUseBG5 = PlayerPrefs.GetInt("CheckUseBG5") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG6", checkUseBG6 ? 1 : 0);
            checkUseBG6 = PlayerPrefs.GetInt("CheckUseBG6") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // Background 5 selected: the same pattern, skipping 5 in the show step.
        if (CustomizationManager.checkUseBG5 == true)
        {
            if (check2b == true)
            {
                useBG2.SetActive(true);
            }

            if (check3b == true)
            {
                useBG3.SetActive(true);
            }

            if (check1b == true)
            {
                useBG1.SetActive(true);
            }

            if (check4b == true)
            {
                useBG4.SetActive(true);
            }

            if (check6b == true)
            {
                useBG6.SetActive(true);
            }

            useBG5.SetActive(false);

            PlayerPrefs.SetInt("CheckUseBG1", checkUseBG1 ? 1 : 0);
            checkUseBG1 = PlayerPrefs.GetInt("CheckUseBG1") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG2", checkUseBG2 ? 1 : 0);
            checkUseBG2 = PlayerPrefs.GetInt("CheckUseBG2") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG3", checkUseBG3 ? 1 : 0);
            checkUseBG3 = PlayerPrefs.GetInt("CheckUseBG3") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG4", checkUseBG4 ? 1 : 0);
            checkUseBG4 = PlayerPrefs.GetInt("CheckUseBG4") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG5", checkUseBG5 ? 1 : 0);
            checkUseBG5 = PlayerPrefs.GetInt("CheckUseBG5") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG6", checkUseBG6 ? 1 : 0);
            checkUseBG6 = PlayerPrefs.GetInt("CheckUseBG6") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // This is the last background block, so when several background in-use flags are true, the
        // visibility it sets is what remains at the end of the frame, as with ball block 6.
        if (CustomizationManager.checkUseBG6 == true)
        {
            if (check2b == true)
            {
                useBG2.SetActive(true);
            }

            if (check3b == true)
            {
                useBG3.SetActive(true);
            }

            if (check1b == true)
            {
                useBG1.SetActive(true);
            }

            if (check5b == true)
            {
                useBG5.SetActive(true);
            }

            if (check4b == true)
            {
                useBG4.SetActive(true);
            }

            // useBG6 is hidden even when check6b is false, since only the other five unlock flags
            // are read here.
            useBG6.SetActive(false);

            PlayerPrefs.SetInt("CheckUseBG1", checkUseBG1 ? 1 : 0);
            checkUseBG1 = PlayerPrefs.GetInt("CheckUseBG1") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG2", checkUseBG2 ? 1 : 0);
            checkUseBG2 = PlayerPrefs.GetInt("CheckUseBG2") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG3", checkUseBG3 ? 1 : 0);
            checkUseBG3 = PlayerPrefs.GetInt("CheckUseBG3") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG4", checkUseBG4 ? 1 : 0);
            checkUseBG4 = PlayerPrefs.GetInt("CheckUseBG4") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG5", checkUseBG5 ? 1 : 0);
            checkUseBG5 = PlayerPrefs.GetInt("CheckUseBG5") == 0 ? false : true;
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("CheckUseBG6", checkUseBG6 ? 1 : 0);
            checkUseBG6 = PlayerPrefs.GetInt("CheckUseBG6") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // Background lock overlays are handled after every background block, the same way as the
        // ball locks, and again only for flags that are true.
        if (check1b == true)
        {
            lock1BG.SetActive(false);

            // Writes 1 under Check1b and reads it back, so check1b stays true; no branch here ever
            // writes 0 for this key.
            PlayerPrefs.SetInt("Check1b", check1b ? 1 : 0);
            check1b = PlayerPrefs.GetInt("Check1b") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        if (check2b == true)
        {
            lock2BG.SetActive(false);

            PlayerPrefs.SetInt("Check2b", check2b ? 1 : 0);
            check2b = PlayerPrefs.GetInt("Check2b") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        if (check3b == true)
        {
            lock3BG.SetActive(false);

            PlayerPrefs.SetInt("Check3b", check3b ? 1 : 0);
            check3b = PlayerPrefs.GetInt("Check3b") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        if (check4b == true)
        {
            lock4BG.SetActive(false);

            PlayerPrefs.SetInt("Check4b", check4b ? 1 : 0);
            check4b = PlayerPrefs.GetInt("Check4b") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        if (check5b == true)
        {
            lock5BG.SetActive(false);

            PlayerPrefs.SetInt("Check5b", check5b ? 1 : 0);
            check5b = PlayerPrefs.GetInt("Check5b") == 0 ? false : true;
            PlayerPrefs.Save();
        }

        // Last background lock; after it, Update has written every key whose flag was true this
        // frame.
        if (check6b == true)
        {
            lock6BG.SetActive(false);

            PlayerPrefs.SetInt("Check6b", check6b ? 1 : 0);
            check6b = PlayerPrefs.GetInt("Check6b") == 0 ? false : true;
            PlayerPrefs.Save();
        }

    }

        /// <summary>
        /// Immediate-mode GUI callback, which Unity may call several times per frame, once per GUI
        /// event; the label is redrawn on each call.
        /// </summary>
        void OnGUI()
    {
        // Assigning the skin before the Label call is what makes the label draw in scoreSkin's
        // style.
        GUI.skin = scoreSkin;
        // The label's position scales with the screen, while its 300 by 300 size stays fixed in
        // pixels. On a 1920 by 1080 screen, x is 1920 / 1.275, about 1505.9, and y is 1080 / 22.5
        // = 48, leaving about 414 pixels to the right edge. Concatenating the score to an empty
        // string turns it into text, and PlayerScript.coinScore is read on every call, so a change
        // shows on the next GUI pass.
        GUI.Label(new Rect((Screen.width / 1.275f), (Screen.height / 22.5f), 300, 300), "" + PlayerScript.coinScore);
    }
}
