using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The tests share the scripts' static fields and the open scene, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the start's own scenes and commands.</summary>
static class Play
{
    /// <summary>A fresh install: no saves, the scripts' static fields at their defaults, no scene.</summary>
    public static void Reset()
    {
        PlayerPrefs.DeleteAll();
        foreach (var field in typeof(PlayerScript).Assembly.GetTypes().Where(t => t.Namespace == null && t.IsSubclassOf(typeof(MonoBehaviour)))
                     .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)))
            field.SetValue(null, Activator.CreateInstance(field.FieldType));
        foreach (var o in Engine.objects) o.SetActive(false);
        Engine.objects.Clear();
        Time.timeScale = 1f;
    }

    /// <summary>Resets, starts the game and runs the commands; returns what was printed.</summary>
    public static string Boot(params string[] commands)
    {
        Reset();
        return Start(commands);
    }

    /// <summary>Starts the game on its first scene and runs the commands.</summary>
    public static string Start(params string[] commands) => Printed(() =>
    {
        Program.Start();
        foreach (var command in commands) Program.Command(command);
    });

    public static string Run(params string[] commands) =>
        Printed(() => { foreach (var command in commands) Program.Command(command); });

    static string Printed(Action action)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    public static GameObject Find(string name) => GameObject.Find(name);

    public static bool Shown(string name) => Find(name) != null;
}
