/*
 * Builds each scene from its script type alone: Build picks the script at the scene's BuildOrder
 * index, gives it an object of its own, and fills each public GameObject, component and AudioClip
 * field with a new object or clip named after the field. Extras for each kind of scene follow.
 * Last, the names in hidden, and in the Store the gun objects, are switched off, after every
 * lookup by name.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The build order, and what each scene holds as its scene file would: the scene's script on an
/// object of its own, an object for each of the script's public GameObject and component fields
/// (named after the field), a clip for each AudioClip field, and the Click sound.
/// </summary>
public static class Scenes
{
    public static readonly string[] BuildOrder = { "Loading", "MainMenu", "SceneSelection", "Store", "LevelSelectionSnow", "LevelSelectionDesert", "LevelSelectionGreen", "GamePlaySnow", "GamePlayDesert", "GamePlayGreen" };
    /// <summary>
    /// Paired with BuildOrder by index, so the two arrays must keep the same length and order.
    /// </summary>
    static readonly Type[] scripts = { typeof(Loading), typeof(Menu), typeof(SceneSelection), typeof(GunSeletion), typeof(LevelSelectionSnow), typeof(LevelSelectionDesert), typeof(LevelSelectionGreen), typeof(GamePlaySnow), typeof(GamePlayDesert), typeof(GamePlayGreen) };
    static readonly string[] hidden = { "exitPanel", "settingsPanel", "MusicOffPic", "SoundOffPic", "info", "UnabletoBuyPanel", "BuyCoinPanel", "sucessfullbuy", "completePanel", "cleared", "pausePanel", "paused", "failPanel", "failed", "thanksPanel", "lv1", "lv2", "lv3", "lv4", "lv5", "lv6", "lv7", "lv8", "lv9", "lv10" };
    static readonly string[] shopGuns = { "M4", "M5", "ShootGun", "Ak47", "Sniper", "Knife", "Katana" };
    static readonly string[] weapons = { "M4", "ShootGun", "M5", "Ak47", "Sniper" };
    /// <summary>
    /// Enemies per stage, indexed by stage minus one: stage 5 gets 9.
    /// </summary>
    static readonly int[] enemies = { 2, 4, 6, 8, 9, 10, 10, 10, 11, 12 };

    /// <summary>
    /// The script of the loaded scene, whose public methods are its buttons.
    /// </summary>
    public static MonoBehaviour Script;

    public static void Build(string scene)
    {
        // scene must be one of BuildOrder; for any other name IndexOf gives -1 and the array
        // lookup throws.
        Type type = scripts[Array.IndexOf(BuildOrder, scene)];
        Script = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
        foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(GameObject))
                field.SetValue(Script, new GameObject(field.Name));
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
                field.SetValue(Script, new GameObject(field.Name).AddComponent(field.FieldType));
            else if (field.FieldType == typeof(AudioClip))
                field.SetValue(Script, new AudioClip { name = field.Name });
        }
        new GameObject("Click").AddComponent<AudioSource>();
        if (scene.StartsWith("LevelSelection"))
        {
            // Objects named 2 to 10 are the stage locks that Program.Tap checks for; there is none
            // named 1, so Level1 always opens.
            for (int stage = 2; stage <= 10; stage++)
                new GameObject(stage.ToString());
        }
        if (scene.StartsWith("GamePlay"))
        {
            GameObject.Find("playerTag").tag = "Player";
            // Runs before the hiding pass below, since GameObject.Find skips inactive objects and
            // lv1 to lv10 are among the hidden names.
            for (int stage = 1; stage <= 10; stage++)
            {
                // Enemies sit under their stage's lv object, so they count as active, and can be
                // found by tag, only while that stage is shown.
                for (int i = 0; i < enemies[stage - 1]; i++)
                    new GameObject("enemy") { tag = "Enemy" }.transform.parent = GameObject.Find("lv" + stage).transform;
            }
            foreach (string weapon in weapons)
                GameObject.Find(weapon).AddComponent<WeaponBehavior>();
        }
        if (scene == "GamePlayGreen")
            BuildRescue();
        foreach (GameObject go in Engine.Objects.ToList())
        {
            // && binds tighter than ||, so the gun test applies only in the Store, where both M4
            // and M4panel match the entry M4.
            if (hidden.Contains(go.name) || scene == "Store" && shopGuns.Contains(go.name.Replace("panel", "")))
                go.SetActive(false);
        }
    }

    /// <summary>
    /// The hostage on its waypoints, ten units apart, and the Cube trigger at the last one.
    /// </summary>
    static void BuildRescue()
    {
        GameObject hostage = new GameObject("hostage");
        WayPointsRunning runner = hostage.AddComponent<WayPointsRunning>();
        // The engine's trigger test only takes movers that have both a Rigidbody and a Collider.
        hostage.AddComponent<Rigidbody>();
        hostage.AddComponent<Collider>();
        runner.anim = hostage.AddComponent<Animation>();
        runner.runAnimation = new AnimationClip { name = "run" };
        runner.walkAnimation = new AnimationClip { name = "walk" };
        runner.cam = new GameObject("hostageCamera");
        runner.Speed = 5;
        runner.waypooints = new Transform[2];
        for (int i = 0; i < runner.waypooints.Length; i++)
        {
            runner.waypooints[i] = new GameObject("waypoint" + (i + 1)).transform;
            // Waypoints at x = 10 and x = 20, while the hostage starts at the origin.
            runner.waypooints[i].position = new Vector3(10 * (i + 1), 0, 0);
        }
        GameObject cube = new GameObject("Cube");
        // The Cube sits on the last waypoint, so the hostage comes within its 1-unit trigger range
        // as it arrives there.
        cube.transform.position = runner.waypooints[runner.waypooints.Length - 1].position;
        cube.AddComponent<Collider>().isTrigger = true;
        cube.AddComponent<Cube>();
    }
}
