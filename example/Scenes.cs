/*
 * Builds each scene in a method that Register stores in Engine.scenes, so Engine.Load can call it
 * once the last scene is cleared. Each builder makes objects through Make, adds the game's scripts
 * and sets their public fields, directly or through Wire by name. AddComponent on a live object
 * runs Awake and OnEnable at once, before the fields below it are set; only Start, in the first
 * frame, sees them wired. Prefab objects stay out of the scene as templates that scripts copy.
 */
using System.Collections.Generic;
using Assets.SimpleAndroidNotifications;
using NiobiumStudios;
using UnityEngine;

/// <summary>
/// The five scenes, built from the game's scripts with their fields wired as the scene files would.
/// Clips, skins and sprites are blank placeholders.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.scenes["Splash"] = Splash;
        Engine.scenes["MainMenu"] = MainMenu;
        Engine.scenes["Shop"] = Shop;
        Engine.scenes["Game"] = Game;
        Engine.scenes["Gameover"] = Gameover;
    }

    /// <summary>
    /// Sets the tag before SetActive; with no components yet, hiding the object sends no messages,
    /// and a non-prefab is already in the scene when it is hidden.
    /// </summary>
    static GameObject Make(string name, string tag = "Untagged", bool active = true, bool prefab = false)
    {
        var go = new GameObject(name, prefab) { tag = tag };
        go.SetActive(active);
        return go;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>Sets the public field of that name, as the Inspector does.</summary>
    static void Wire(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

    static void Splash()
    {
        // SaveGame is made first, so it is earlier in Engine.objects and gets Start and Update
        // before Splash's scripts each frame.
        Make("SaveGame").AddComponent<SaveGame>();
        var splash = Make("Splash");
        splash.AddComponent<GooglePlayServiceStart>();
        splash.AddComponent<LoadLevelScript>();
    }

    static void MainMenu()
    {
        Make("MainMenu").AddComponent<MainMenuScript>().menuSkin = new GUISkin();
        var volume = Make("Volume").AddComponent<VolumeCheck>();
        volume.onButton = Make("SoundOn");
        volume.offButton = Make("SoundOff");
        var panel = Make("DailyRewards");
        var rewards = panel.AddComponent<DailyRewards>();
        // Seven days of coins: GetReward(1) is 50 and GetReward(7) is 300.
        foreach (int coins in new[] { 50, 75, 100, 125, 150, 200, 300 })
            rewards.rewards.Add(new Reward { unit = "coins", reward = coins });
        panel.AddComponent<RewardScript>();
    }

    static void Shop()
    {
        var audio = Make("ShopAudio").AddComponent<AudioSource>();
        var ballPanel = Make("BallPanel");
        // BGPanel starts hidden, so the ball panel is the one shown first.
        var bgPanel = Make("BGPanel", active: false);
        var manager = Make("Shop").AddComponent<CustomizationManager>();
        manager.scoreSkin = new GUISkin();
        var buttons = new List<CustomizationButton>();
        // Each button gets its flag field set to true by name; GetField returns null for a name
        // the class lacks, and SetValue on that null throws NullReferenceException.
        CustomizationButton Button(string name, string flag, bool active = true)
        {
            var button = Make(name, active: active).AddComponent<CustomizationButton>();
            Wire(button, flag, true);
            button.ballGO = ballPanel;
            button.bgGO = bgPanel;
            button.aSource = audio;
            button.aClip = Clip("Click");
            buttons.Add(button);
            return button;
        }
        Button("BallTab", "isBallButton");
        Button("BGTab", "isBGButton");
        // For n = 1 this puts LockBall1 into lock1Ball, an inactive UseBall1 with isUseBall1 into
        // useBall1, and makes BuyBall1 with isGoBall1; then the same for BG with Background names.
        for (int n = 1; n <= 6; n++)
        {
            foreach (var (item, kind) in new[] { ("Ball", "Ball"), ("BG", "Background") })
            {
                Wire(manager, $"lock{n}{item}", Make($"Lock{kind}{n}"));
                Wire(manager, $"use{item}{n}", Button($"Use{kind}{n}", $"isUse{item}{n}", false).gameObject);
                Button($"Buy{kind}{n}", $"isGo{item}{n}");
            }
        }
        // Runs after the loop, once every use field on the manager is set, so each button, tabs
        // and Buy buttons included, gets all twelve.
        foreach (var button in buttons)
            for (int n = 1; n <= 6; n++)
                foreach (var item in new[] { "Ball", "BG" })
                    Wire(button, $"use{item}{n}", manager.GetType().GetField($"use{item}{n}").GetValue(manager));
    }

    static void Game()
    {
        var ball = Make("Ball", "Player");
        var player = ball.AddComponent<PlayerScript>();
        var ballBody = ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<CircleCollider2D>();
        ball.AddComponent<ParticleSystem>();
        ball.AddComponent<AudioSource>();
        // The ball starts 0.4 above the stopper at -3.6.
        ball.transform.position = new Vector3(0, -3.2f, 0);
        player.Swish = Clip("Swish");
        player.BlipClick = Clip("BlipClick");
        player.impact = Clip("Impact");
        player.scoreSkin = new GUISkin();
        player.coinSkin = new GUISkin();
        player.gameOverGO = Make("GameOverOverlay");
        player.tapToDash = Make("TapToDash");
        player.coinGO = Make("CoinIcon");
        player.coinGO.AddComponent<SpriteRenderer>();
        // Seven decor objects, GO0 to GO6, each set into the player field of the same name.
        for (int n = 0; n <= 6; n++)
        {
            var decor = Make("GO" + n);
            decor.AddComponent<SpriteRenderer>();
            Wire(player, "GO" + n, decor);
        }
        player.particleEffect = Make("BallTrail");

        // The prefab stopper is the template handed to targets, the second is the live one under
        // the ball; both hold the ball's Rigidbody2D.
        var stopper = Stopper(prefab: true, ballBody);
        Stopper(prefab: false, ballBody);

        var coin = Make("Coin", "Coin", prefab: true);
        coin.AddComponent<SpriteRenderer>();
        Make("CoinSpawner").AddComponent<SpawnCoinScript>().nextGO = coin;

        var targetPrefab = Target(prefab: true, stopper);
        // The prefab's nextGO points to itself, and copies keep that reference, so every clone
        // still points at the prefab; the live target points there too.
        targetPrefab.GetComponent<EnemyScript>().nextGO = targetPrefab;
        Target(prefab: false, stopper).GetComponent<EnemyScript>().nextGO = targetPrefab;

        // Play and Pause carry the same script, told apart by isPlay and isPause; Play starts
        // hidden and both reach it through playGO.
        var play = Make("Play", active: false);
        play.AddComponent<BoxCollider2D>();
        var resume = play.AddComponent<PauseScript>();
        resume.isPlay = true;
        resume.playGO = play;
        var pause = Make("Pause");
        pause.AddComponent<BoxCollider2D>();
        var pauseScript = pause.AddComponent<PauseScript>();
        pauseScript.isPause = true;
        pauseScript.playGO = play;
        player.pauseButton = pause;

        // Finish and Respawn have no script; they take part only as the other side of a touch.
        Make("Finish", "Finish").AddComponent<BoxCollider2D>();
        Make("Respawn", "Respawn").AddComponent<BoxCollider2D>();
    }

    static GameObject Stopper(bool prefab, Rigidbody2D ballBody)
    {
        var stopper = Make("Stopper", prefab: prefab);
        stopper.transform.position = new Vector3(0, -3.6f, 0);
        stopper.AddComponent<BoxCollider2D>();
        stopper.AddComponent<StopperScript>().playerRB = ballBody;
        return stopper;
    }

    static GameObject Target(bool prefab, GameObject stopper)
    {
        // A prefab target also gets a prefab glow, so a template's glow stays out of the scene.
        var target = Make("Target", "Enemy", prefab: prefab);
        target.transform.position = new Vector3(-2.4f, 0.5f, 0);
        var enemy = target.AddComponent<EnemyScript>();
        target.AddComponent<CircleCollider2D>();
        target.AddComponent<SpriteRenderer>();
        target.AddComponent<ParticleSystem>();
        target.AddComponent<AudioSource>();
        enemy.echoAffirm = Clip("EchoAffirm");
        enemy.Stopper = stopper;
        enemy.particleEffect = Make("TargetGlow", prefab: prefab);
        return target;
    }

    static void Gameover()
    {
        var gameOver = Make("GameOver");
        gameOver.AddComponent<AudioSource>();
        var script = gameOver.AddComponent<GameOverScript>();
        script.displayScoreSkin = new GUISkin();
        script.displayHighScoreSkin = new GUISkin();
        script.aClip = Clip("NewRecord");
        // Both labels start hidden; the tests check that a new best shows NewRecordLabel and any
        // other score shows BestLabel.
        script.highScoreText = Make("NewRecordLabel", active: false);
        script.bestText = Make("BestLabel", active: false);
    }
}
