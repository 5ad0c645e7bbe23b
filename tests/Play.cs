using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game as the start does, from the main menu with nothing saved, and reads what a
/// player would see. What the game prints (sounds, pages opened) is kept in output.
/// </summary>
public abstract class Play
{
    protected readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Console.SetOut(output);
        Console.SetError(TextWriter.Null);
        PlayerPrefs.DeleteAll();
        GunSeletion.storeCheck = false;
        Engine.QuitRequested = false;
        Program.Start();
        Open("MainMenu");
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
            Program.Run(command);
    }

    protected static void Open(string scene)
    {
        Application.LoadLevel(scene);
        Run("wait 0");
    }

    protected static void Stage(string map, int stage)
    {
        Open("LevelSelection" + map);
        Run("Level" + stage, "Ok", "wait 2");
    }

    protected static string Scene
    {
        get { return Scenes.BuildOrder[Application.loadedLevel]; }
    }

    protected static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    protected static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }
}
