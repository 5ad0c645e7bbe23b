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

    /// <summary>
    /// Saves the key that winning this stage of the map writes, as the map's gameplay script does.
    /// </summary>
    protected static void Won(string map, int stage)
    {
        PlayerPrefs.SetInt("lv" + ((map == "Snow" ? 20 : map == "Green" ? 10 : 0) + stage), 1);
    }

    protected static void Stage(string map, int stage)
    {
        if (stage > 1)
            Won(map, stage - 1);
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
