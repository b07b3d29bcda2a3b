/*
 * Checks the game's rules by playing command lines in the words Program.Command reads, then
 * reading what was printed, PlayerScript's statics, Engine's objects and labels, and PlayerPrefs.
 * Each test starts from Play.Boot or from Play.Reset with Play.Start, and Play.Run carries on the
 * same game.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Last picks the newest object of that name, so with a hit target and its clone both present
    /// the clone is read; with none it throws.
    /// </summary>
    static float X(string name) => Engine.objects.Last(o => o.name == name).transform.position.x;

    static float BallGravity => Play.Find("Ball").GetComponent<Rigidbody2D>().gravityScale;

    /// <summary>
    /// One hit scores 1, the first Finish ends the run, the second starts the move to Gameover, and
    /// 1.1 s outlasts the one second that takes.
    /// </summary>
    static readonly string[] runToGameover = { "open Game", "tap", "touch Ball Target", "touch Ball Finish", "touch Ball Finish", "wait 1.1" };

    [Fact]
    public void TapLaunchesTheBallOnceUntilTappingIsAllowedAgain()
    {
        string printed = Play.Boot("open Game", "tap");
        // The text is Rigidbody2D.AddForce's printed line, since the stub moves nothing.
        Assert.Contains("Ball: force (0, 650)", printed);
        Assert.Contains("Ball: sound Swish", printed);
        Assert.False(Play.Shown("TapToDash"));
        Assert.False(PlayerScript.isClickAble);

        // A second tap before a landing launches nothing.
        Assert.DoesNotContain("force", Play.Run("tap"));
    }

    [Fact]
    public void HittingATargetScoresAndSpawnsAStopperAndTheNextTarget()
    {
        string printed = Play.Boot("open Game", "tap", "touch Ball Target", "touch Target(Clone) Respawn");
        Assert.Equal(1, PlayerScript.score);
        // The x prints as -0 because negating a Vector3 multiplies 0 by -1, giving negative zero,
        // which .NET prints with its sign.
        Assert.Contains("Ball: force (-0, -850)", printed);
        Assert.Contains("Ball: sound BlipClick", printed);
        Assert.Contains("Target: particles", printed);
        Assert.Contains("Target(Clone): sound EchoAffirm", printed);
        var stopper = Play.Find("Stopper(Clone)").transform.position;
        Assert.Equal((0f, -3.6f), (stopper.x, stopper.y));
        Assert.True(X("Target(Clone)") > 2);
        var target = Play.Find("Target");
        // The hit target stays in the scene, hidden and unhittable, until it is gone a second
        // later.
        Assert.False(target.GetComponent<SpriteRenderer>().enabled || target.GetComponent<CircleCollider2D>().enabled);

        Play.Run("wait 1");
        Assert.False(Play.Shown("Target"));
    }

    [Fact]
    public void TargetsSlideToAnEdgeAndBack()
    {
        // Positions are read after 50 frames, then 100.
        Play.Boot("open Game", "wait 1");
        Assert.InRange(X("Target"), 1.1f, 1.2f);

        Play.Run("wait 1");
        Assert.InRange(X("Target"), 0.1f, 0.2f);
    }

    [Fact]
    public void NextTargetsSideFollowsTheHitCountsParity()
    {
        Play.Boot("open Game", "tap", "touch Ball Target", "wait 1");
        Assert.True(PlayerScript.isRight && !PlayerScript.isLeft);
        Assert.InRange(X("Target(Clone)"), -1.2f, -1.1f);

        Play.Run("touch Ball Target(Clone)", "wait 1");
        Assert.True(PlayerScript.isLeft && !PlayerScript.isRight);
        Assert.InRange(X("Target(Clone)"), 1.1f, 1.2f);
    }

    [Fact]
    public void LandingOnAStopperAfterALaunchAllowsTappingAndRemovesIt()
    {
        Play.Boot("open Game", "tap", "touch Ball Target", "touch Ball Stopper(Clone)");
        Assert.Equal(0.085f, BallGravity);
        Assert.True(PlayerScript.isClickAble);
        Assert.False(Play.Shown("Stopper(Clone)"));
    }

    [Fact]
    public void AStopperReachedBeforeAnyLaunchNeitherAllowsTappingNorGoes()
    {
        // Pause is clicked first so the contact comes while tapping is already off and no launch
        // has happened.
        Play.Boot("open Game", "click Pause", "touch Ball Stopper");
        Assert.Equal(0.085f, BallGravity);
        Assert.False(PlayerScript.isClickAble);
        Assert.True(Play.Shown("Stopper"));
    }

    [Fact]
    public void ACoinAppearsSixSecondsAfterTheLaunch()
    {
        // 5.9 s is 295 frames; the next 10 frames pass the six seconds.
        Play.Boot("open Game", "tap", "wait 5.9");
        Assert.False(Play.Shown("Coin(Clone)"));

        Play.Run("wait 0.2");
        var coin = Play.Find("Coin(Clone)").transform.position;
        Assert.Equal(0f, coin.x);
        Assert.InRange(coin.y, -1.4f, 1.6f);
    }

    [Fact]
    public void NoCoinAppearsBeforeTheFirstLaunchNorWhileOneIsInTheScene()
    {
        Play.Boot("open Game", "wait 7");
        Assert.False(Play.Shown("Coin(Clone)"));

        Play.Run("tap", "wait 13");
        // Thirteen more seconds would allow two coins by time alone; Single shows only one is ever
        // in the scene.
        Assert.Single(Engine.objects, o => o.name == "Coin(Clone)");
    }

    [Fact]
    public void TheNextRunStartsWithTheTargetSlidingFromTheLeftAndNoCoinBeforeATap()
    {
        Play.Boot(runToGameover);
        // Statics outlive scene loads, so this checks that a second run begins like the first.
        Play.Run("open Game", "wait 0.5");
        Assert.InRange(X("Target"), -0.7f, -0.5f);

        Play.Run("wait 6.1");
        Assert.False(Play.Shown("Coin(Clone)"));
    }

    [Fact]
    public void PauseStopsTimeAndPlayResumesItWithoutALaunch()
    {
        // With timeScale 0 frames still run, but Time.time stands still, so no timed wait ends.
        Play.Boot("open Game", "click Pause");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Play.Shown("Play"));
        Assert.False(PlayerScript.isClickAble);

        Assert.DoesNotContain("force", Play.Run("click Play"));
        Assert.Equal(1f, Time.timeScale);
        Play.Run("wait 0.3");
        Assert.True(PlayerScript.isClickAble);
        Assert.False(Play.Shown("Play"));

        // After a launch, resuming from pause must not bring tapping back.
        Play.Run("tap", "click Pause", "click Play", "wait 0.3");
        Assert.DoesNotContain("force", Play.Run("tap"));
    }

    [Fact]
    public void ResumingWaitsNoTimeAwayWhilePausedAgain()
    {
        // Pausing again before the resume's wait ends keeps Play shown and tapping off, since
        // paused time never passes.
        Play.Boot("open Game", "click Pause", "click Play", "click Pause", "wait 1");
        Assert.True(Play.Shown("Play"));
        Assert.False(PlayerScript.isClickAble);
    }

    [Fact]
    public void FinishEndsTheRunAndASecondFinishLeavesForGameoverASecondLater()
    {
        Play.Boot("open Game", "tap", "touch Ball Target");
        // The labels are the score and the coin count.
        Assert.Equal(new[] { "1", "0" }, Engine.labels);

        PlayerScript.coinScore = 3;
        string printed = Play.Run("touch Ball Finish");
        Assert.False(PlayerScript.isClickAble);
        Assert.Contains("Ball: sound Impact", printed);
        // The report reaches the PlayGamesPlatform stub, which prints and answers false.
        Assert.Contains("Play Games: score 1 for LEADERBOARD_ID_PLACEHOLDER not reported", printed);
        Assert.Equal((1, 1, 3), (PlayerScript.highScore, PlayerPrefs.GetInt("highScore"), PlayerPrefs.GetInt("coinScore")));
        Assert.Contains("Ball: particles", printed);
        Assert.False(Play.Shown("Pause"));
        Assert.False(Play.Find("GO3").GetComponent<SpriteRenderer>().enabled);
        Assert.False(Play.Find("CoinIcon").GetComponent<SpriteRenderer>().enabled);
        Assert.Empty(Engine.labels);
        Assert.True(Play.Shown("GameOverOverlay"));
        Assert.Equal("Game", Engine.scene);

        Play.Run("touch Ball Finish", "wait 0.9");
        Assert.Equal("Game", Engine.scene);
        Play.Run("wait 0.2");
        Assert.Equal("Gameover", Engine.scene);
    }

    [Fact]
    public void GameoverShowsTheScoreAndTheNewRecord()
    {
        string printed = Play.Boot(runToGameover);
        Assert.Equal(new[] { "1" }, Engine.labels);
        Assert.True(Play.Shown("NewRecordLabel"));
        Assert.False(Play.Shown("BestLabel"));
        Assert.Contains("GameOver: sound NewRecord", printed);
    }

    [Fact]
    public void AScoreThatIsNoRecordIsNeitherSavedNorReportedAndTheBestIsShown()
    {
        // The saved best of 5 is set between Play.Reset and Play.Start, so the run begins with it.
        Play.Reset();
        PlayerPrefs.SetInt("highScore", 5);

        string printed = Play.Start(runToGameover);
        Assert.DoesNotContain("Play Games: score", printed);
        Assert.Equal(5, PlayerPrefs.GetInt("highScore"));
        // The score and the best are both drawn when the score is no record.
        Assert.Equal(new[] { "1", "5" }, Engine.labels);
        Assert.True(Play.Shown("BestLabel"));
        Assert.False(Play.Shown("NewRecordLabel"));
        Assert.DoesNotContain("sound NewRecord", printed);
    }
}
