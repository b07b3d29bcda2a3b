/*
 * Runs the game from a console: Start registers the scene builders, loads Splash and runs its
 * first frame, then Main hands each typed line to Command until input ends or quit is typed. After
 * that, Engine.Quit sends OnApplicationQuit to the objects left. Each command drives Engine and
 * runs the frames it needs, then prints the scene name and the labels drawn in the last frame.
 */
using System;
using System.Globalization;
using System.Linq;
using NiobiumStudios;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part. It opens Splash, runs frames, and reads typed commands from
/// standard input; after each one it prints the labels drawn in the last frame.
/// </summary>
public static class Program
{
    const string help = "commands: wait S, tap, click NAME, touch A B, claim, open SCENE, look, quit";

    static void Main()
    {
        Start();
        Console.WriteLine(help);
        string line;
        while ((line = Console.ReadLine()) != null && Command(line)) { }
        Engine.Quit();
    }

    /// <summary>Opens the first scene, as the game starts.</summary>
    public static void Start()
    {
        Scenes.Register();
        Engine.Load("Splash");
        Engine.Frame();
    }

    /// <summary>Runs one command; false once it is quit.</summary>
    public static bool Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        string arg = words.Length > 1 ? words[1] : "";
        // A case whose guard fails, such as wait with no number or click on an object not found,
        // falls to default and prints the help.
        switch (words[0])
        {
            case "wait" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                // Counts frames, not game time: wait 1.1 runs 55 frames of 0.02 s, and while
                // timeScale is 0 the frames still run but Time.time does not move.
                for (int i = 0; i < Math.Round(seconds / Engine.frameTime); i++) Engine.Frame();
                break;
            case "tap":
                Engine.Frame(tap: true);
                break;
            case "click" when Find(arg) is GameObject clicked:
                Engine.SendMessage(clicked, "OnMouseDown");
                // The tap frame after OnMouseDown lets scripts that poll GetMouseButtonDown see
                // the click too.
                Engine.Frame(tap: true);
                break;
            case "touch" when words.Length > 2 && Find(arg) is GameObject a && Find(words[2]) is GameObject b:
                Engine.Touch(a, b);
                Engine.Frame();
                break;
            case "claim" when Find("DailyRewards") is GameObject panel:
                panel.GetComponent<DailyRewards>().ClaimPrize();
                Engine.Frame();
                break;
            case "open" when Engine.scenes.ContainsKey(arg):
                Engine.Load(arg);
                Engine.Frame();
                break;
            case "look":
                foreach (var o in Engine.objects.Where(o => o.activeSelf))
                    Console.WriteLine($"  {o.name} {o.transform.position}");
                break;
            case "quit":
                return false;
            default:
                Console.WriteLine(help);
                return true;
        }
        Console.WriteLine($"[{Engine.scene}] {string.Join("  ", Engine.labels)}");
        return true;
    }

    static GameObject Find(string name)
    {
        var found = GameObject.Find(name);
        // Inactive objects are not found either, so clicking a hidden button prints this.
        if (found == null) Console.WriteLine($"no {name} in {Engine.scene}");
        return found;
    }
}
