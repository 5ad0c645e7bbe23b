using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part of starting the game: it loads scene 0, then reads one command a line (a
/// button's handler name, "wait N", "kill" or "health F"), runs one frame after each and prints the
/// screen.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Start();
        Console.WriteLine(Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
            if (Engine.QuitRequested)
                break;
            Console.WriteLine(Screen());
        }
    }

    public static void Start()
    {
        Engine.BuildOrder = Scenes.BuildOrder;
        Engine.BuildScene = Scenes.Build;
        Engine.LoadScene(0);
        Engine.Frame();
    }

    /// <summary>
    /// Carries out one command, then runs one frame, and one more for each scene that it opens,
    /// since a new scene shows once its first frame has run.
    /// </summary>
    public static void Run(string command)
    {
        string[] words = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        float number = 0;
        if (words.Length == 2 && !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            Console.WriteLine(words[0] + " takes a number");
        else if (words.Length == 2 && words[0] == "wait")
        {
            for (int i = 0; i < Math.Round(number / Engine.FrameLength); i++)
                Engine.Frame();
        }
        else if (words.Length == 2 && words[0] == "health")
        {
            foreach (Image bar in Engine.Objects.Select(o => o.GetComponent<Image>()).Where(i => i != null))
                bar.fillAmount = number;
        }
        else if (words.Length == 1 && words[0] == "kill")
        {
            GameObject enemy = GameObject.FindGameObjectWithTag("Enemy");
            if (enemy != null)
                UnityEngine.Object.Destroy(enemy);
        }
        else if (words.Length == 1)
            Tap(words[0]);
        while (Engine.Frame())
        {
        }
    }

    /// <summary>
    /// A tap on a button of the loaded scene: calls that public method of the scene's script, unless
    /// the stage's lock (an active object named as its number) lies over it.
    /// </summary>
    static void Tap(string button)
    {
        MethodInfo handler = Scenes.Script.GetType().GetMethod(button, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        if (handler == null)
            Console.WriteLine("no button " + button + " here");
        else if (button.StartsWith("Level") && Engine.Objects.Any(o => o.activeInHierarchy && o.name == button.Substring(5)))
            Console.WriteLine(button + " is locked");
        else
            handler.Invoke(Scenes.Script, null);
    }

    public static string Screen()
    {
        List<string> names = new List<string>();
        List<string> details = new List<string>();
        foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            Text text = go.GetComponent<Text>();
            Image image = go.GetComponent<Image>();
            WeaponBehavior weapon = go.GetComponent<WeaponBehavior>();
            if (text != null)
                details.Add(go.name + ": \"" + text.text + "\"");
            else if (image != null)
                details.Add(go.name + ": fill " + image.fillAmount.ToString(CultureInfo.InvariantCulture));
            else if (weapon != null)
                details.Add(go.name + (weapon.haveWeapon ? ": owned" : ": not owned"));
            else if (go.tag == "Player")
                details.Add(go.name + ": at " + go.transform.position + " yaw " + go.transform.rotation.eulerAngles.y);
            else
                names.Add(go.name);
        }
        return "[" + Engine.BuildOrder[Application.loadedLevel] + "]\n  " + string.Join(", ", names) + string.Concat(details.Select(d => "\n  " + d));
    }
}
