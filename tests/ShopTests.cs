/*
 * Drives the shop through clicks and waits on the shared Play harness, then checks coins,
 * PlayerPrefs keys, static ownership and in-use flags, and which buttons are shown. Backgrounds
 * cost 100 and balls cost 50. A purchase sets ownership at once, while the use button appears
 * after a short delay. Some tests seed PlayerPrefs after Reset so that Start loads saved progress,
 * and Run continues in the same scene without resetting.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
    [Fact]
    public void TabsShowTheirPanelAndHideTheOther()
    {
        string printed = Play.Boot("open Shop", "click BGTab");
        Assert.True(Play.Shown("BGPanel"));
        Assert.False(Play.Shown("BallPanel"));
        // Boot returns the console output, so the click sound printed by ShopAudio can be checked.
        Assert.Contains("ShopAudio: sound Click", printed);

        // Run keeps the scene left by the BGTab click, so this checks switching back.
        Play.Run("click BallTab");
        Assert.True(Play.Shown("BallPanel"));
        Assert.False(Play.Shown("BGPanel"));
    }

    [Fact]
    public void BuyingABallChargesAndOwnsItAtOnceAndShowsItsUseButtonAFifthOfASecondLater()
    {
        Play.Reset();
        PlayerPrefs.SetInt("coinScore", 120);

        // The second click, before any wait, charges nothing: 120 - 50 = 70.
        Play.Start("open Shop", "click BuyBall1", "click BuyBall1");
        Assert.Equal(70, PlayerScript.coinScore);
        Assert.Equal(70, PlayerPrefs.GetInt("coinScore"));
        // Ownership is recorded at once, but the use button has not appeared yet.
        Assert.False(Play.Shown("UseBall1"));
        Assert.True(CustomizationManager.check1);

        Play.Run("wait 0.3");
        Assert.True(Play.Shown("UseBall1"));
        Assert.False(Play.Shown("BuyBall1"));
        Assert.True(CustomizationManager.check1);
    }

    [Fact]
    public void ABackgroundCostsAHundredABallFiftyAndTooFewCoinsBuyNothing()
    {
        Play.Reset();
        PlayerPrefs.SetInt("coinScore", 199);

        // Traced: 199 - 100 = 99, so background 2 (100) fails; 99 - 50 = 49, so ball 2 (50) fails.
        // The failed items keep their buy buttons.
        Play.Start("open Shop", "click BuyBackground1", "click BuyBackground2", "click BuyBall1", "click BuyBall2", "wait 0.3");

        Assert.Equal(49, PlayerScript.coinScore);
        Assert.True(CustomizationManager.check1b && CustomizationManager.check1);
        Assert.False(CustomizationManager.check2b || CustomizationManager.check2);
        Assert.True(Play.Shown("BuyBackground2") && Play.Shown("BuyBall2"));
    }

    [Fact]
    public void PickingLeavesOnlyThatItemInUseAndSaveGameReadsItBack()
    {
        Play.Reset();
        // Saves ownership of balls 2 and 3, with ball 3 in use.
        PlayerPrefs.SetInt("Check2", 1);
        PlayerPrefs.SetInt("Check3", 1);
        PlayerPrefs.SetInt("CheckUseBall3", 1);
        PlayerPrefs.SetInt("IsBall3", 1);

        Play.Start("open Shop", "click UseBall2", "wait 0.3");
        bool[] balls = { false, true, false, false, false, false };
        Assert.Equal(balls, InUse());
        Assert.Equal(1, PlayerPrefs.GetInt("IsBall2"));
        Assert.Equal(0, PlayerPrefs.GetInt("IsBall3"));

        // Sets the statics back to ball 3 in use so the second Start must restore ball 2 from
        // PlayerPrefs.
        BallManager.isBall2 = CustomizationManager.checkUseBall2 = false;
        BallManager.isBall3 = CustomizationManager.checkUseBall3 = true;
        Play.Start();
        Assert.Equal(balls, InUse());
    }

    [Fact]
    public void AnOwnedFirstItemKeepsItsUseButtonOnceAnotherIsPicked()
    {
        Play.Reset();
        PlayerPrefs.SetInt("Check1b", 1);
        PlayerPrefs.SetInt("Check3b", 1);
        PlayerPrefs.SetInt("CheckUseBG1", 1);
        PlayerPrefs.SetInt("IsBG1", 1);

        // Background 1 is owned and saved as in use; picking background 3 moves the choice to it.
        Play.Start("open Shop", "click BGTab", "click UseBackground3", "wait 0.3");
        Assert.True(Play.Shown("UseBackground1"));
        Assert.False(Play.Shown("UseBackground3"));
    }

    /// <summary>
    /// Asserts that BallManager and CustomizationManager agree for each ball, and returns the flags
    /// in order from ball 1 to 6.
    /// </summary>
    static bool[] InUse()
    {
        bool[] balls = { BallManager.isBall1, BallManager.isBall2, BallManager.isBall3, BallManager.isBall4, BallManager.isBall5, BallManager.isBall6 };
        bool[] flags = { CustomizationManager.checkUseBall1, CustomizationManager.checkUseBall2, CustomizationManager.checkUseBall3,
            CustomizationManager.checkUseBall4, CustomizationManager.checkUseBall5, CustomizationManager.checkUseBall6 };
        Assert.Equal(balls, flags);
        return balls;
    }

    [Fact]
    public void ShopShowsOwnedItemsHidesTheOneInUseAndStoresTheFlags()
    {
        // The statics are set after startup, so opening the shop must read them from memory rather
        // than from saves.
        Play.Boot();
        PlayerScript.coinScore = 15;
        CustomizationManager.check2 = true;
        CustomizationManager.check4b = true;
        CustomizationManager.checkUseBall2 = true;

        Play.Run("open Shop");

        Assert.False(Play.Shown("UseBall2"));
        // After Reset, balls 1 and 3 are not owned, so their use buttons stay hidden and ball 3
        // shows its lock.
        Assert.False(Play.Shown("UseBall1"));
        Assert.False(Play.Shown("UseBall3"));
        Assert.True(Play.Shown("UseBackground4"));
        Assert.False(Play.Shown("LockBall2"));
        Assert.True(Play.Shown("LockBall3"));
        Assert.False(Play.Shown("LockBackground4"));
        // Opening the shop writes the in-memory flags to PlayerPrefs as 1.
        Assert.Equal((1, 1, 1), (PlayerPrefs.GetInt("Check2"), PlayerPrefs.GetInt("Check4b"), PlayerPrefs.GetInt("CheckUseBall2")));
        Assert.Equal(new[] { "15" }, Engine.labels);
    }
}
