/*
 * Checks what the main menu shows after startup. The coin label shows the stored coin score, and
 * the mute icons follow ButtonScript.isMute once the menu is opened again. Claiming a reward adds
 * to the stored reward total, and that total becomes the coin count.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MenuDrawsTheCoinCount()
    {
        Play.Reset();
        PlayerPrefs.SetInt("coinScore", 25);

        Play.Start("wait 2");

        Assert.Equal(new[] { "25" }, Engine.labels);
    }

    [Fact]
    public void MuteIconMatchesTheMuteFlag()
    {
        Play.Boot("wait 2");
        Assert.True(Play.Shown("SoundOn"));
        Assert.False(Play.Shown("SoundOff"));

        ButtonScript.isMute = true;
        // Opens MainMenu again so the icons are drawn from the flag set just above.
        Play.Run("open MainMenu");
        Assert.False(Play.Shown("SoundOn"));
        Assert.True(Play.Shown("SoundOff"));
    }

    [Fact]
    public void ClaimedRewardIsAddedToTheStoredTotalWhichBecomesTheCoins()
    {
        Play.Reset();
        PlayerPrefs.SetInt("MY_REWARD_KEY", 30);
        PlayerPrefs.SetInt("coinScore", 5);

        // The expected 80 is the stored 30 plus 50; the earlier 5 coins are replaced, not added
        // to.
        Play.Start("wait 2", "claim");

        Assert.Equal(80, PlayerScript.coinScore);
        Assert.Equal(80, PlayerPrefs.GetInt("MY_REWARD_KEY"));
        Assert.Equal(80, PlayerPrefs.GetInt("coinScore"));
        Assert.Equal(new[] { "80" }, Engine.labels);
    }
}
