/*
 * Handles clicks on one shop button of a customization screen, where inspector flags set its role:
 * a tab switch between the ball and background panels, a buy button, or a use button, for six
 * balls and six backgrounds. OnMouseDown tests every flag in turn. For a buy, it takes coins from
 * the static PlayerScript.coinScore, sets the matching CustomizationManager ownership flag and
 * saves the balance, then starts a coroutine. Each coroutine plays the click sound unless
 * ButtonScript.isMute is set and waits 0.2 seconds. It then either swaps the buy button for its
 * use button, or makes one ball or background the only selected one in BallManager or
 * BackgroundManager, CustomizationManager and PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CustomizationButton : MonoBehaviour
{
    /// <summary>
    /// Tab flags: a click shows the ball panel (isBallButton) or the background panel (isBGButton)
    /// and hides the other. They are tested in separate ifs, so if both were set the background
    /// branch runs second and its panel ends up shown, with the sound played twice.
    /// </summary>
    public bool isBallButton;
    public bool isBGButton;
    /// <summary>
    /// Use flags for balls 1 to 6. A set flag makes a click start the matching UseBallPlay
    /// coroutine, which selects that ball without charging coins.
    /// </summary>
    public bool isUseBall1;
    public bool isUseBall2;
    public bool isUseBall3;
    public bool isUseBall4;
    public bool isUseBall5;
    public bool isUseBall6;
    /// <summary>
    /// Buy flags for balls 1 to 6. A set flag makes a click attempt the 50-coin purchase of that
    /// ball in OnMouseDown.
    /// </summary>
    public bool isGoBall1;
    public bool isGoBall2;
    public bool isGoBall3;
    public bool isGoBall4;
    public bool isGoBall5;
    public bool isGoBall6;
    /// <summary>
    /// Use flags for backgrounds 1 to 6, the background counterparts of isUseBall1 to isUseBall6.
    /// OnMouseDown reads them to start UseBGPlay1 to UseBGPlay6.
    /// </summary>
    public bool isUseBG1;
    public bool isUseBG2;
    public bool isUseBG3;
    public bool isUseBG4;
    public bool isUseBG5;
    public bool isUseBG6;
    /// <summary>
    /// Buy flags for backgrounds 1 to 6. A set flag makes a click attempt the 100-coin purchase of
    /// that background.
    /// </summary>
    public bool isGoBG1;
    public bool isGoBG2;
    public bool isGoBG3;
    public bool isGoBG4;
    public bool isGoBG5;
    public bool isGoBG6;

    /// <summary>
    /// Ball and background panels, read only by the two tab branches of OnMouseDown.
    /// </summary>
    public GameObject ballGO;
    public GameObject bgGO;
    /// <summary>
    /// Use buttons for balls 1 to 6. GoBallPlay1 to GoBallPlay6 each activate the one with the same
    /// number after a purchase, so a buy button only reads the one matching its own buy flag.
    /// </summary>
    public GameObject useBall1;
    public GameObject useBall2;
    public GameObject useBall3;
    public GameObject useBall4;
    public GameObject useBall5;
    public GameObject useBall6;
    /// <summary>
    /// Use buttons for backgrounds 1 to 6, activated in the same way by GoBGPlay1 to GoBGPlay6.
    /// </summary>
    public GameObject useBG1;
    public GameObject useBG2;
    public GameObject useBG3;
    public GameObject useBG4;
    public GameObject useBG5;
    public GameObject useBG6;

    /// <summary>
    /// Source and clip for the click sound. Both tab branches and every coroutine play aClip
    /// through aSource unless ButtonScript.isMute is true.
    /// </summary>
    public AudioSource aSource; 
    public AudioClip aClip;

    /// <summary>
    /// Unity calls this when the mouse is pressed over this object's collider. Each flag is tested
    /// in its own if, in the order tabs, ball buys, background buys, ball uses, background uses. A
    /// button therefore does everything its set flags ask for on a single click.
    /// </summary>
    void OnMouseDown()
    {
        if(isBallButton)
        {
            // ButtonScript.isMute is a static switch read at click time, so changing it elsewhere
            // takes effect on the next click here.
            if(!ButtonScript.isMute)
                aSource.PlayOneShot(aClip);
            // The ball panel is shown and the background panel hidden; the background tab below
            // does the reverse.
            ballGO.SetActive(true);
            bgGO.SetActive(false);
        }
            
        if(isBGButton)
        {
            if(!ButtonScript.isMute)
                aSource.PlayOneShot(aClip);
            ballGO.SetActive(false);
            bgGO.SetActive(true);
        }

        // Balls cost 50 coins. An item not yet owned is checked, charged and marked owned here,
        // straight away, so a second click before the button hides buys nothing. For example, a
        // balance of 120 passes and drops to 70, while 49 fails and nothing changes.
        if(isGoBall1 && PlayerScript.coinScore >= 50 && !CustomizationManager.check1)
        {
            // The coins are taken and the item owned before the 0.2 s wait, so both are kept even
            // if the scene closes before the button swap runs.
            PlayerScript.coinScore -= 50;
            CustomizationManager.check1 = true;

            // The new balance is written under the coinScore key and saved at once, so the
            // purchase is kept across a restart.
            PlayerPrefs.SetInt("coinScore", PlayerScript.coinScore);
            PlayerPrefs.Save();

            // The swap waits in a coroutine so the click sound can play before this button is
            // hidden.
            StartCoroutine(GoBallPlay1());
        }

        // Ball 2 follows the same steps as ball 1, with its own check2 flag. While check2 stays
        // true, a repeat click on this button charges nothing.
        if(isGoBall2 && PlayerScript.coinScore >= 50 && !CustomizationManager.check2)
        {
            PlayerScript.coinScore -= 50;
            CustomizationManager.check2 = true;

            PlayerPrefs.SetInt("coinScore", PlayerScript.coinScore);
            PlayerPrefs.Save();

            StartCoroutine(GoBallPlay2());
        }

        // Ball 3 purchase, guarded by check3. With a balance of exactly 50, the >= test passes and
        // the balance becomes 0.
        if(isGoBall3 && PlayerScript.coinScore >= 50 && !CustomizationManager.check3)
        {
            PlayerScript.coinScore -= 50;
            CustomizationManager.check3 = true;

            PlayerPrefs.SetInt("coinScore", PlayerScript.coinScore);
            PlayerPrefs.Save();

            StartCoroutine(GoBallPlay3());
        }

        // Ball 4 purchase, guarded by check4 and saved like the others before the swap coroutine
        // starts.
        if(isGoBall4 && PlayerScript.coinScore >= 50 && !CustomizationManager.check4)
        {
            PlayerScript.coinScore -= 50;
            CustomizationManager.check4 = true;

            PlayerPrefs.SetInt("coinScore", PlayerScript.coinScore);
            PlayerPrefs.Save();

            StartCoroutine(GoBallPlay4());
        }

        // Ball 5 purchase, guarded by check5, with the same 50-coin charge.
        if(isGoBall5 && PlayerScript.coinScore >= 50 && !CustomizationManager.check5)
        {
            PlayerScript.coinScore -= 50;
            CustomizationManager.check5 = true;

            PlayerPrefs.SetInt("coinScore", PlayerScript.coinScore);
            PlayerPrefs.Save();

            StartCoroutine(GoBallPlay5());
        }

        // Ball 6 purchase, guarded by check6; the last of the 50-coin checks.
        if(isGoBall6 && PlayerScript.coinScore >= 50 && !CustomizationManager.check6)
        {
            PlayerScript.coinScore -= 50;
            CustomizationManager.check6 = true;

            PlayerPrefs.SetInt("coinScore", PlayerScript.coinScore);
            PlayerPrefs.Save();

            StartCoroutine(GoBallPlay6());
        }

        // Backgrounds cost 100 coins. They follow the same charge, own, save, then swap order as
        // the balls.
        if(isGoBG1 && PlayerScript.coinScore >= 100 && !CustomizationManager.check1b)
        {
            // For example, a balance of 250 drops to 150 here, while 99 fails the test above and
            // changes nothing.
            PlayerScript.coinScore -= 100;
            CustomizationManager.check1b = true;

            // Saved the same way as the ball purchases, before the coroutine starts.
            PlayerPrefs.SetInt("coinScore", PlayerScript.coinScore);
            PlayerPrefs.Save();

            StartCoroutine(GoBGPlay1());
        }

        // Background 2 purchase, guarded by check2b. The background flags are separate variables
        // from check1 to check6, so owning ball 2 does not count as owning background 2.
        if(isGoBG2 && PlayerScript.coinScore >= 100 && !CustomizationManager.check2b)
        {
            PlayerScript.coinScore -= 100;
            CustomizationManager.check2b = true;

            PlayerPrefs.SetInt("coinScore", PlayerScript.coinScore);
            PlayerPrefs.Save();

            StartCoroutine(GoBGPlay2());
        }

        // Background 3 purchase, guarded by check3b.
        if(isGoBG3 && PlayerScript.coinScore >= 100 && !CustomizationManager.check3b)
        {
            PlayerScript.coinScore -= 100;
            CustomizationManager.check3b = true;

            PlayerPrefs.SetInt("coinScore", PlayerScript.coinScore);
            PlayerPrefs.Save();

            StartCoroutine(GoBGPlay3());
        }

        // Background 4 purchase, guarded by check4b.
        if(isGoBG4 && PlayerScript.coinScore >= 100 && !CustomizationManager.check4b)
        {
            PlayerScript.coinScore -= 100;
            CustomizationManager.check4b = true;

            PlayerPrefs.SetInt("coinScore", PlayerScript.coinScore);
            PlayerPrefs.Save();

            StartCoroutine(GoBGPlay4());
        }

        // Background 5 purchase, guarded by check5b.
        if(isGoBG5 && PlayerScript.coinScore >= 100 && !CustomizationManager.check5b)
        {
            PlayerScript.coinScore -= 100;
            CustomizationManager.check5b = true;

            PlayerPrefs.SetInt("coinScore", PlayerScript.coinScore);
            PlayerPrefs.Save();

            StartCoroutine(GoBGPlay5());
        }

        // Background 6 purchase, guarded by check6b; the last of the 100-coin checks.
        if(isGoBG6 && PlayerScript.coinScore >= 100 && !CustomizationManager.check6b)
        {
            PlayerScript.coinScore -= 100;
            CustomizationManager.check6b = true;

            PlayerPrefs.SetInt("coinScore", PlayerScript.coinScore);
            PlayerPrefs.Save();

            StartCoroutine(GoBGPlay6());
        }

        // Use clicks charge nothing and test no ownership flag. In this code the use buttons only
        // become active through the buy coroutines. Two quick clicks start two coroutines that
        // write the same values.
        if(isUseBall1)
        {
            StartCoroutine(UseBallPlay1());
        }

        if(isUseBall2)
        {
            StartCoroutine(UseBallPlay2());
        }

        if(isUseBall3)
        {
            StartCoroutine(UseBallPlay3());
        }

        if(isUseBall4)
        {
            StartCoroutine(UseBallPlay4());
        }

        if(isUseBall5)
        {
            StartCoroutine(UseBallPlay5());
        }

        if(isUseBall6)
        {
            StartCoroutine(UseBallPlay6());
        }

        // Background use clicks, handled the same way as the ball ones above.
        if(isUseBG1)
        {
            StartCoroutine(UseBGPlay1());
        }

        if(isUseBG2)
        {
            StartCoroutine(UseBGPlay2());
        }

        if(isUseBG3)
        {
            StartCoroutine(UseBGPlay3());
        }

        if(isUseBG4)
        {
            StartCoroutine(UseBGPlay4());
        }

        if(isUseBG5)
        {
            StartCoroutine(UseBGPlay5());
        }

        if(isUseBG6)
        {
            StartCoroutine(UseBGPlay6());
        }
    }

    /// <summary>
    /// Buy step for ball 1. It plays the sound (unless muted), waits, shows the "use" button in
    /// place of the "buy" button, and marks the item as owned once more.
    /// </summary>
    IEnumerator GoBallPlay1()
    {
        // For a buy, this is the only click sound, as OnMouseDown plays one only in its tab
        // branches.
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        // Unity stops a coroutine when its GameObject is deactivated, so the swap below only
        // happens if this button stays active through the whole wait.
        yield return new WaitForSeconds(0.20f);

        useBall1.SetActive(true);
        // Hiding this buy button stops its coroutines at their next yield, but the rest of this
        // step still runs, so the ownership line below is reached.
        gameObject.SetActive(false);

        CustomizationManager.check1 = true;
    }

    /// <summary>
    /// Same sequence as GoBallPlay1 for ball 2: after the wait it shows useBall2, hides this buy
    /// button and sets check2 again.
    /// </summary>
    IEnumerator GoBallPlay2()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);
            
        yield return new WaitForSeconds(0.20f);

        useBall2.SetActive(true);
        gameObject.SetActive(false);

        CustomizationManager.check2 = true;
    }

    /// <summary>
    /// Ball 3 version: shows useBall3 and hides this button after the wait.
    /// </summary>
    IEnumerator GoBallPlay3()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);
            
        yield return new WaitForSeconds(0.20f);

        useBall3.SetActive(true);
        gameObject.SetActive(false);

        CustomizationManager.check3 = true;
    }

    /// <summary>
    /// Ball 4 version: shows useBall4 and hides this button after the wait.
    /// </summary>
    IEnumerator GoBallPlay4()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        useBall4.SetActive(true);
        gameObject.SetActive(false);

        CustomizationManager.check4 = true;
    }

    /// <summary>
    /// Ball 5 version: shows useBall5 and hides this button after the wait.
    /// </summary>
    IEnumerator GoBallPlay5()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        useBall5.SetActive(true);
        gameObject.SetActive(false);

        CustomizationManager.check5 = true;
    }

    /// <summary>
    /// Ball 6 version: shows useBall6 and hides this button after the wait.
    /// </summary>
    IEnumerator GoBallPlay6()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        useBall6.SetActive(true);
        gameObject.SetActive(false);

        CustomizationManager.check6 = true;
    }

    /// <summary>
    /// Background counterpart of GoBallPlay1: after the same 0.2 s wait it shows useBG1 and hides
    /// this button, then sets check1b again.
    /// </summary>
    IEnumerator GoBGPlay1()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        useBG1.SetActive(true);
        gameObject.SetActive(false);

        CustomizationManager.check1b = true;
    }

    /// <summary>
    /// Background 2 version, showing useBG2 and setting check2b.
    /// </summary>
    IEnumerator GoBGPlay2()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        useBG2.SetActive(true);
        gameObject.SetActive(false);

        CustomizationManager.check2b = true;
    }

    /// <summary>
    /// Background 3 version, showing useBG3 and setting check3b.
    /// </summary>
    IEnumerator GoBGPlay3()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        useBG3.SetActive(true);
        gameObject.SetActive(false);

        CustomizationManager.check3b = true;
    }

    /// <summary>
    /// Background 4 version, showing useBG4 and setting check4b.
    /// </summary>
    IEnumerator GoBGPlay4()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        useBG4.SetActive(true);
        gameObject.SetActive(false);

        CustomizationManager.check4b = true;
    }

    /// <summary>
    /// Background 5 version, showing useBG5 and setting check5b.
    /// </summary>
    IEnumerator GoBGPlay5()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        useBG5.SetActive(true);
        gameObject.SetActive(false);

        CustomizationManager.check5b = true;
    }

    /// <summary>
    /// Background 6 version, showing useBG6 and setting check6b.
    /// </summary>
    IEnumerator GoBGPlay6()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        useBG6.SetActive(true);
        gameObject.SetActive(false);

        CustomizationManager.check6b = true;
    }

    /// <summary>
    /// Selects ball 1 as the one active ball after the click sound and a 0.2 s wait. It sets the
    /// six BallManager flags so that only isBall1 is true and mirrors that choice in the
    /// CustomizationManager checkUseBall flags. It then writes all six flags to PlayerPrefs under
    /// IsBall1 to IsBall6.
    /// </summary>
    IEnumerator UseBallPlay1()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        // All six flags are assigned, not just the chosen one, so whichever ball was selected
        // before is cleared.
        BallManager.isBall1 = true;
        BallManager.isBall2 = false;
        BallManager.isBall3 = false;
        BallManager.isBall4 = false;
        BallManager.isBall5 = false;
        BallManager.isBall6 = false;

        // CustomizationManager keeps its own copy of the choice, set to the same pattern as
        // BallManager.
        CustomizationManager.checkUseBall1 = true;
        CustomizationManager.checkUseBall2 = false;
        CustomizationManager.checkUseBall3 = false;
        CustomizationManager.checkUseBall4 = false;
        CustomizationManager.checkUseBall5 = false;
        CustomizationManager.checkUseBall6 = false;

        // Each key gets 1 for the chosen ball and 0 for the rest, so IsBall1 to IsBall6 become
        // 1,0,0,0,0,0. Reading each key straight back returns the value just written, so every
        // flag keeps the value set above.
        PlayerPrefs.SetInt("IsBall1", BallManager.isBall1 == true ? 1 : 0);
        BallManager.isBall1 = PlayerPrefs.GetInt("IsBall1") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall2", BallManager.isBall2 == true ? 1 : 0);
        BallManager.isBall2 = PlayerPrefs.GetInt("IsBall2") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall3", BallManager.isBall3 == true ? 1 : 0);
        BallManager.isBall3 = PlayerPrefs.GetInt("IsBall3") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall4", BallManager.isBall4 == true ? 1 : 0);
        BallManager.isBall4 = PlayerPrefs.GetInt("IsBall4") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall5", BallManager.isBall5 == true ? 1 : 0);
        BallManager.isBall5 = PlayerPrefs.GetInt("IsBall5") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall6", BallManager.isBall6 == true ? 1 : 0);
        BallManager.isBall6 = PlayerPrefs.GetInt("IsBall6") == 0 ? false : true;
    }

    /// <summary>
    /// Same as UseBallPlay1 with ball 2 chosen; the stored pattern becomes 0,1,0,0,0,0.
    /// </summary>
    IEnumerator UseBallPlay2()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        BallManager.isBall1 = false;
        BallManager.isBall2 = true;
        BallManager.isBall3 = false;
        BallManager.isBall4 = false;
        BallManager.isBall5 = false;
        BallManager.isBall6 = false;

        CustomizationManager.checkUseBall1 = false;
        CustomizationManager.checkUseBall2 = true;
        CustomizationManager.checkUseBall3 = false;
        CustomizationManager.checkUseBall4 = false;
        CustomizationManager.checkUseBall5 = false;
        CustomizationManager.checkUseBall6 = false;

        // The write and read-back pair for each key leaves BallManager unchanged from the
        // assignments above.
        PlayerPrefs.SetInt("IsBall1", BallManager.isBall1 == true ? 1 : 0);
        BallManager.isBall1 = PlayerPrefs.GetInt("IsBall1") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall2", BallManager.isBall2 == true ? 1 : 0);
        BallManager.isBall2 = PlayerPrefs.GetInt("IsBall2") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall3", BallManager.isBall3 == true ? 1 : 0);
        BallManager.isBall3 = PlayerPrefs.GetInt("IsBall3") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall4", BallManager.isBall4 == true ? 1 : 0);
        BallManager.isBall4 = PlayerPrefs.GetInt("IsBall4") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall5", BallManager.isBall5 == true ? 1 : 0);
        BallManager.isBall5 = PlayerPrefs.GetInt("IsBall5") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall6", BallManager.isBall6 == true ? 1 : 0);
        BallManager.isBall6 = PlayerPrefs.GetInt("IsBall6") == 0 ? false : true;
    }

    /// <summary>
    /// Ball 3 chosen; IsBall1 to IsBall6 end as 0,0,1,0,0,0.
    /// </summary>
    IEnumerator UseBallPlay3()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        BallManager.isBall1 = false;
        BallManager.isBall2 = false;
        BallManager.isBall3 = true;
        BallManager.isBall4 = false;
        BallManager.isBall5 = false;
        BallManager.isBall6 = false;

        CustomizationManager.checkUseBall1 = false;
        CustomizationManager.checkUseBall2 = false;
        CustomizationManager.checkUseBall3 = true;
        CustomizationManager.checkUseBall4 = false;
        CustomizationManager.checkUseBall5 = false;
        CustomizationManager.checkUseBall6 = false;

        PlayerPrefs.SetInt("IsBall1", BallManager.isBall1 == true ? 1 : 0);
        BallManager.isBall1 = PlayerPrefs.GetInt("IsBall1") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall2", BallManager.isBall2 == true ? 1 : 0);
        BallManager.isBall2 = PlayerPrefs.GetInt("IsBall2") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall3", BallManager.isBall3 == true ? 1 : 0);
        BallManager.isBall3 = PlayerPrefs.GetInt("IsBall3") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall4", BallManager.isBall4 == true ? 1 : 0);
        BallManager.isBall4 = PlayerPrefs.GetInt("IsBall4") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall5", BallManager.isBall5 == true ? 1 : 0);
        BallManager.isBall5 = PlayerPrefs.GetInt("IsBall5") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall6", BallManager.isBall6 == true ? 1 : 0);
        BallManager.isBall6 = PlayerPrefs.GetInt("IsBall6") == 0 ? false : true;
    }

    /// <summary>
    /// Ball 4 chosen; IsBall1 to IsBall6 end as 0,0,0,1,0,0.
    /// </summary>
    IEnumerator UseBallPlay4()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        BallManager.isBall1 = false;
        BallManager.isBall2 = false;
        BallManager.isBall3 = false;
        BallManager.isBall4 = true;
        BallManager.isBall5 = false;
        BallManager.isBall6 = false;

        CustomizationManager.checkUseBall1 = false;
        CustomizationManager.checkUseBall2 = false;
        CustomizationManager.checkUseBall3 = false;
        CustomizationManager.checkUseBall4 = true;
        CustomizationManager.checkUseBall5 = false;
        CustomizationManager.checkUseBall6 = false;

        PlayerPrefs.SetInt("IsBall1", BallManager.isBall1 == true ? 1 : 0);
        BallManager.isBall1 = PlayerPrefs.GetInt("IsBall1") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall2", BallManager.isBall2 == true ? 1 : 0);
        BallManager.isBall2 = PlayerPrefs.GetInt("IsBall2") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall3", BallManager.isBall3 == true ? 1 : 0);
        BallManager.isBall3 = PlayerPrefs.GetInt("IsBall3") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall4", BallManager.isBall4 == true ? 1 : 0);
        BallManager.isBall4 = PlayerPrefs.GetInt("IsBall4") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall5", BallManager.isBall5 == true ? 1 : 0);
        BallManager.isBall5 = PlayerPrefs.GetInt("IsBall5") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall6", BallManager.isBall6 == true ? 1 : 0);
        BallManager.isBall6 = PlayerPrefs.GetInt("IsBall6") == 0 ? false : true;
    }

    /// <summary>
    /// Ball 5 chosen; IsBall1 to IsBall6 end as 0,0,0,0,1,0.
    /// </summary>
    IEnumerator UseBallPlay5()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        BallManager.isBall1 = false;
        BallManager.isBall2 = false;
        BallManager.isBall3 = false;
        BallManager.isBall4 = false;
        BallManager.isBall5 = true;
        BallManager.isBall6 = false;

        CustomizationManager.checkUseBall1 = false;
        CustomizationManager.checkUseBall2 = false;
        CustomizationManager.checkUseBall3 = false;
        CustomizationManager.checkUseBall4 = false;
        CustomizationManager.checkUseBall5 = true;
        CustomizationManager.checkUseBall6 = false;

        PlayerPrefs.SetInt("IsBall1", BallManager.isBall1 == true ? 1 : 0);
        BallManager.isBall1 = PlayerPrefs.GetInt("IsBall1") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall2", BallManager.isBall2 == true ? 1 : 0);
        BallManager.isBall2 = PlayerPrefs.GetInt("IsBall2") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall3", BallManager.isBall3 == true ? 1 : 0);
        BallManager.isBall3 = PlayerPrefs.GetInt("IsBall3") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall4", BallManager.isBall4 == true ? 1 : 0);
        BallManager.isBall4 = PlayerPrefs.GetInt("IsBall4") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall5", BallManager.isBall5 == true ? 1 : 0);
        BallManager.isBall5 = PlayerPrefs.GetInt("IsBall5") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall6", BallManager.isBall6 == true ? 1 : 0);
        BallManager.isBall6 = PlayerPrefs.GetInt("IsBall6") == 0 ? false : true;
    }

    /// <summary>
    /// Ball 6 chosen; IsBall1 to IsBall6 end as 0,0,0,0,0,1.
    /// </summary>
    IEnumerator UseBallPlay6()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        // If two different use buttons are clicked within 0.2 s, both coroutines run, and the one
        // that resumes later sets the final stored choice.
        yield return new WaitForSeconds(0.20f);

        BallManager.isBall1 = false;
        BallManager.isBall2 = false;
        BallManager.isBall3 = false;
        BallManager.isBall4 = false;
        BallManager.isBall5 = false;
        BallManager.isBall6 = true;

        CustomizationManager.checkUseBall1 = false;
        CustomizationManager.checkUseBall2 = false;
        CustomizationManager.checkUseBall3 = false;
        CustomizationManager.checkUseBall4 = false;
        CustomizationManager.checkUseBall5 = false;
        CustomizationManager.checkUseBall6 = true;

        PlayerPrefs.SetInt("IsBall1", BallManager.isBall1 == true ? 1 : 0);
        BallManager.isBall1 = PlayerPrefs.GetInt("IsBall1") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall2", BallManager.isBall2 == true ? 1 : 0);
        BallManager.isBall2 = PlayerPrefs.GetInt("IsBall2") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall3", BallManager.isBall3 == true ? 1 : 0);
        BallManager.isBall3 = PlayerPrefs.GetInt("IsBall3") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall4", BallManager.isBall4 == true ? 1 : 0);
        BallManager.isBall4 = PlayerPrefs.GetInt("IsBall4") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall5", BallManager.isBall5 == true ? 1 : 0);
        BallManager.isBall5 = PlayerPrefs.GetInt("IsBall5") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBall6", BallManager.isBall6 == true ? 1 : 0);
        BallManager.isBall6 = PlayerPrefs.GetInt("IsBall6") == 0 ? false : true;
    }

    /// <summary>
    /// Background version of UseBallPlay1. It makes background 1 the only true flag in
    /// BackgroundManager and in the checkUseBG flags, then writes IsBG1 to IsBG6 as 1,0,0,0,0,0.
    /// </summary>
    IEnumerator UseBGPlay1()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        // Every background flag is assigned, so the previous choice is cleared.
        BackgroundManager.isBG1 = true;
        BackgroundManager.isBG2 = false;
        BackgroundManager.isBG3 = false;
        BackgroundManager.isBG4 = false;
        BackgroundManager.isBG5 = false;
        BackgroundManager.isBG6 = false;

        CustomizationManager.checkUseBG1 = true;
        CustomizationManager.checkUseBG2 = false;
        CustomizationManager.checkUseBG3 = false;
        CustomizationManager.checkUseBG4 = false;
        CustomizationManager.checkUseBG5 = false;
        CustomizationManager.checkUseBG6 = false;

        // Same write-then-read pair as the ball keys; the read leaves each flag as just set.
        PlayerPrefs.SetInt("IsBG1", BackgroundManager.isBG1 == true ? 1 : 0);
        BackgroundManager.isBG1 = PlayerPrefs.GetInt("IsBG1") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG2", BackgroundManager.isBG2 == true ? 1 : 0);
        BackgroundManager.isBG2 = PlayerPrefs.GetInt("IsBG2") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG3", BackgroundManager.isBG3 == true ? 1 : 0);
        BackgroundManager.isBG3 = PlayerPrefs.GetInt("IsBG3") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG4", BackgroundManager.isBG4 == true ? 1 : 0);
        BackgroundManager.isBG4 = PlayerPrefs.GetInt("IsBG4") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG5", BackgroundManager.isBG5 == true ? 1 : 0);
        BackgroundManager.isBG5 = PlayerPrefs.GetInt("IsBG5") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG6", BackgroundManager.isBG6 == true ? 1 : 0);
        BackgroundManager.isBG6 = PlayerPrefs.GetInt("IsBG6") == 0 ? false : true;
    }

    /// <summary>
    /// Background 2 chosen; IsBG1 to IsBG6 end as 0,1,0,0,0,0.
    /// </summary>
    IEnumerator UseBGPlay2()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        BackgroundManager.isBG1 = false;
        BackgroundManager.isBG2 = true;
        BackgroundManager.isBG3 = false;
        BackgroundManager.isBG4 = false;
        BackgroundManager.isBG5 = false;
        BackgroundManager.isBG6 = false;

        CustomizationManager.checkUseBG1 = false;
        CustomizationManager.checkUseBG2 = true;
        CustomizationManager.checkUseBG3 = false;
        CustomizationManager.checkUseBG4 = false;
        CustomizationManager.checkUseBG5 = false;
        CustomizationManager.checkUseBG6 = false;

        PlayerPrefs.SetInt("IsBG1", BackgroundManager.isBG1 == true ? 1 : 0);
        BackgroundManager.isBG1 = PlayerPrefs.GetInt("IsBG1") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG2", BackgroundManager.isBG2 == true ? 1 : 0);
        BackgroundManager.isBG2 = PlayerPrefs.GetInt("IsBG2") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG3", BackgroundManager.isBG3 == true ? 1 : 0);
        BackgroundManager.isBG3 = PlayerPrefs.GetInt("IsBG3") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG4", BackgroundManager.isBG4 == true ? 1 : 0);
        BackgroundManager.isBG4 = PlayerPrefs.GetInt("IsBG4") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG5", BackgroundManager.isBG5 == true ? 1 : 0);
        BackgroundManager.isBG5 = PlayerPrefs.GetInt("IsBG5") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG6", BackgroundManager.isBG6 == true ? 1 : 0);
        BackgroundManager.isBG6 = PlayerPrefs.GetInt("IsBG6") == 0 ? false : true;
    }

    /// <summary>
    /// Background 3 chosen; IsBG1 to IsBG6 end as 0,0,1,0,0,0.
    /// </summary>
    IEnumerator UseBGPlay3()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        BackgroundManager.isBG1 = false;
        BackgroundManager.isBG2 = false;
        BackgroundManager.isBG3 = true;
        BackgroundManager.isBG4 = false;
        BackgroundManager.isBG5 = false;
        BackgroundManager.isBG6 = false;

        CustomizationManager.checkUseBG1 = false;
        CustomizationManager.checkUseBG2 = false;
        CustomizationManager.checkUseBG3 = true;
        CustomizationManager.checkUseBG4 = false;
        CustomizationManager.checkUseBG5 = false;
        CustomizationManager.checkUseBG6 = false;

        PlayerPrefs.SetInt("IsBG1", BackgroundManager.isBG1 == true ? 1 : 0);
        BackgroundManager.isBG1 = PlayerPrefs.GetInt("IsBG1") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG2", BackgroundManager.isBG2 == true ? 1 : 0);
        BackgroundManager.isBG2 = PlayerPrefs.GetInt("IsBG2") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG3", BackgroundManager.isBG3 == true ? 1 : 0);
        BackgroundManager.isBG3 = PlayerPrefs.GetInt("IsBG3") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG4", BackgroundManager.isBG4 == true ? 1 : 0);
        BackgroundManager.isBG4 = PlayerPrefs.GetInt("IsBG4") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG5", BackgroundManager.isBG5 == true ? 1 : 0);
        BackgroundManager.isBG5 = PlayerPrefs.GetInt("IsBG5") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG6", BackgroundManager.isBG6 == true ? 1 : 0);
        BackgroundManager.isBG6 = PlayerPrefs.GetInt("IsBG6") == 0 ? false : true;
    }

    /// <summary>
    /// Background 4 chosen; IsBG1 to IsBG6 end as 0,0,0,1,0,0.
    /// </summary>
    IEnumerator UseBGPlay4()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        BackgroundManager.isBG1 = false;
        BackgroundManager.isBG2 = false;
        BackgroundManager.isBG3 = false;
        BackgroundManager.isBG4 = true;
        BackgroundManager.isBG5 = false;
        BackgroundManager.isBG6 = false;

        CustomizationManager.checkUseBG1 = false;
        CustomizationManager.checkUseBG2 = false;
        CustomizationManager.checkUseBG3 = false;
        CustomizationManager.checkUseBG4 = true;
        CustomizationManager.checkUseBG5 = false;
        CustomizationManager.checkUseBG6 = false;

        PlayerPrefs.SetInt("IsBG1", BackgroundManager.isBG1 == true ? 1 : 0);
        BackgroundManager.isBG1 = PlayerPrefs.GetInt("IsBG1") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG2", BackgroundManager.isBG2 == true ? 1 : 0);
        BackgroundManager.isBG2 = PlayerPrefs.GetInt("IsBG2") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG3", BackgroundManager.isBG3 == true ? 1 : 0);
        BackgroundManager.isBG3 = PlayerPrefs.GetInt("IsBG3") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG4", BackgroundManager.isBG4 == true ? 1 : 0);
        BackgroundManager.isBG4 = PlayerPrefs.GetInt("IsBG4") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG5", BackgroundManager.isBG5 == true ? 1 : 0);
        BackgroundManager.isBG5 = PlayerPrefs.GetInt("IsBG5") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG6", BackgroundManager.isBG6 == true ? 1 : 0);
        BackgroundManager.isBG6 = PlayerPrefs.GetInt("IsBG6") == 0 ? false : true;
    }

    /// <summary>
    /// Background 5 chosen; IsBG1 to IsBG6 end as 0,0,0,0,1,0.
    /// </summary>
    IEnumerator UseBGPlay5()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        BackgroundManager.isBG1 = false;
        BackgroundManager.isBG2 = false;
        BackgroundManager.isBG3 = false;
        BackgroundManager.isBG4 = false;
        BackgroundManager.isBG5 = true;
        BackgroundManager.isBG6 = false;

        CustomizationManager.checkUseBG1 = false;
        CustomizationManager.checkUseBG2 = false;
        CustomizationManager.checkUseBG3 = false;
        CustomizationManager.checkUseBG4 = false;
        CustomizationManager.checkUseBG5 = true;
        CustomizationManager.checkUseBG6 = false;

        PlayerPrefs.SetInt("IsBG1", BackgroundManager.isBG1 == true ? 1 : 0);
        BackgroundManager.isBG1 = PlayerPrefs.GetInt("IsBG1") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG2", BackgroundManager.isBG2 == true ? 1 : 0);
        BackgroundManager.isBG2 = PlayerPrefs.GetInt("IsBG2") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG3", BackgroundManager.isBG3 == true ? 1 : 0);
        BackgroundManager.isBG3 = PlayerPrefs.GetInt("IsBG3") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG4", BackgroundManager.isBG4 == true ? 1 : 0);
        BackgroundManager.isBG4 = PlayerPrefs.GetInt("IsBG4") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG5", BackgroundManager.isBG5 == true ? 1 : 0);
        BackgroundManager.isBG5 = PlayerPrefs.GetInt("IsBG5") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG6", BackgroundManager.isBG6 == true ? 1 : 0);
        BackgroundManager.isBG6 = PlayerPrefs.GetInt("IsBG6") == 0 ? false : true;
    }

    /// <summary>
    /// Background 6 chosen; IsBG1 to IsBG6 end as 0,0,0,0,0,1.
    /// </summary>
    IEnumerator UseBGPlay6()
    {
        if(!ButtonScript.isMute)
            aSource.PlayOneShot(aClip);

        yield return new WaitForSeconds(0.20f);

        BackgroundManager.isBG1 = false;
        BackgroundManager.isBG2 = false;
        BackgroundManager.isBG3 = false;
        BackgroundManager.isBG4 = false;
        BackgroundManager.isBG5 = false;
        BackgroundManager.isBG6 = true;

        // The checkUseBG flags follow the same pattern as BackgroundManager, with only checkUseBG6
        // left true.
        CustomizationManager.checkUseBG1 = false;
        CustomizationManager.checkUseBG2 = false;
        CustomizationManager.checkUseBG3 = false;
        CustomizationManager.checkUseBG4 = false;
        CustomizationManager.checkUseBG5 = false;
        CustomizationManager.checkUseBG6 = true;

        PlayerPrefs.SetInt("IsBG1", BackgroundManager.isBG1 == true ? 1 : 0);
        BackgroundManager.isBG1 = PlayerPrefs.GetInt("IsBG1") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG2", BackgroundManager.isBG2 == true ? 1 : 0);
        BackgroundManager.isBG2 = PlayerPrefs.GetInt("IsBG2") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG3", BackgroundManager.isBG3 == true ? 1 : 0);
        BackgroundManager.isBG3 = PlayerPrefs.GetInt("IsBG3") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG4", BackgroundManager.isBG4 == true ? 1 : 0);
        BackgroundManager.isBG4 = PlayerPrefs.GetInt("IsBG4") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG5", BackgroundManager.isBG5 == true ? 1 : 0);
        BackgroundManager.isBG5 = PlayerPrefs.GetInt("IsBG5") == 0 ? false : true;

        PlayerPrefs.SetInt("IsBG6", BackgroundManager.isBG6 == true ? 1 : 0);
        BackgroundManager.isBG6 = PlayerPrefs.GetInt("IsBG6") == 0 ? false : true;
    }
}
