/*
 * Checks startup. Saved scores and item flags load into the static fields, the splash scene
 * switches to MainMenu after one and a half seconds, and the saves are written out again on quit.
 * It also checks that a reminder notification is scheduled for the next day, and that Play Games
 * becomes the active social platform and attempts sign-in, both read from the printed console
 * output.
 */
using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class StartupTests
{
    [Fact]
    public void SavedProgressLoadsAndIsSavedOnQuit()
    {
        Play.Reset();
        PlayerPrefs.SetInt("highScore", 7);
        PlayerPrefs.SetInt("coinScore", 40);
        PlayerPrefs.SetInt("Check2", 1);
        PlayerPrefs.SetInt("Check3b", 1);
        PlayerPrefs.SetInt("CheckUseBall2", 1);
        PlayerPrefs.SetInt("CheckUseBG3", 1);
        PlayerPrefs.SetInt("IsBall2", 1);
        PlayerPrefs.SetInt("IsBG3", 1);

        Play.Start("wait 2");

        Assert.Equal((7, 40), (PlayerScript.highScore, PlayerScript.coinScore));
        Assert.True(CustomizationManager.check2 && CustomizationManager.check3b);
        Assert.False(CustomizationManager.check1 || CustomizationManager.check2b);
        Assert.True(CustomizationManager.checkUseBall2 && CustomizationManager.checkUseBG3);
        Assert.True(BallManager.isBall2 && BackgroundManager.isBG3);
        Assert.False(BallManager.isBall1 || BackgroundManager.isBG1);
        Assert.Equal("MainMenu", Engine.scene);
        Assert.True(Play.Shown("SaveGame"));

        // Deleting the file first means the assertion passes only if Quit writes it anew.
        File.Delete("PlayerPrefs.txt");
        Engine.Quit();
        Assert.Contains("highScore=7", File.ReadAllLines("PlayerPrefs.txt"));
    }

    [Fact]
    public void DailyReminderIsScheduledADayAhead()
    {
        string printed = Play.Boot();

        // Only the calendar day of now plus one day is compared, formatted as yyyy-MM-dd.
        Assert.Contains($"notification due {DateTime.Now.AddDays(1):yyyy-MM-dd}", printed);
        Assert.Contains("Grab Daily Rewards!", printed);
    }

    [Fact]
    public void PlayGamesBecomesTheSocialPlatformAndSignsIn()
    {
        string printed = Play.Boot();

        Assert.IsType<PlayGamesPlatform>(Social.Active);
        // The sign-in attempt prints this message in place of a real sign-in.
        Assert.Contains("Play Games: no sign-in here", printed);
    }

    [Fact]
    public void SplashLoadsTheMenuAfterOneAndAHalfSecondsNotBefore()
    {
        // 1.4 seconds is short of the 1.5-second splash delay.
        Play.Boot("wait 1.4");
        Assert.Equal("Splash", Engine.scene);

        // 1.4 + 0.12 = 1.52 seconds, just past the delay.
        Play.Run("wait 0.12");
        Assert.Equal("MainMenu", Engine.scene);
    }
}
