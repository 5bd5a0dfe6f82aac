// Starts the game the way Unity's player would: builds the MainMenu and GamePlay scenes in code,
// wired as the scene files would wire them, then plays one round of level 9.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>Objects that start shown; every other object that a field names starts hidden.</summary>
    static readonly string[] Shown = { "playpanel", "rcc_camera", "one", "two", "three", "four", "five" };

    /// <summary>The scene's objects by the field names that name them, case ignored.</summary>
    static Dictionary<string, GameObject> parts;

    public static void Register()
    {
        Engine.Scenes["MainMenu"] = MainMenu;
        Engine.Scenes["GamePlay"] = GamePlay;
    }

    static void MainMenu()
    {
        // Each scene load starts a fresh name table, so no object carries over from the last
        // scene. Case is ignored so that Rcc_camera and rcc_camera name one object.
        parts = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
        var menu = new GameObject("Menu");
        Wire<PlayScreen>(menu);
        var unlock = Wire<LevelUnlock>(menu);
        // Range(2, 11) gives level2 to level12, so button index i is level i + 2. All eleven start
        // locked.
        unlock.levelbtn = Enumerable.Range(2, 11).Select(n => new GameObject("level" + n)).ToArray();
        foreach (var button in unlock.levelbtn)
            button.AddComponent<Button>().interactable = false;
        unlock.lockbtn = Enumerable.Range(2, 11).Select(n => new GameObject("lock" + n)).ToArray();
    }

    static void GamePlay()
    {
        parts = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
        // Any field named camera, left_painter or right_painter gets these same objects, Animator
        // included.
        foreach (var animated in new[] { "camera", "left_painter", "right_painter" })
            Part(animated).AddComponent<Animator>();
        foreach (var vehicle in new[] { "Truck", "roller", "water_tanker", "road_painter" })
        {
            Part(vehicle).AddComponent<Rigidbody>();
            Wire<LevelComplete_fail>(Part(vehicle));
        }
        // From here on a field named Player resolves to the truck. A script wired before this line
        // would have got a separate Player object.
        var truck = parts["Player"] = Part("Truck");
        // Level9 is added before Level1. So while both are on the truck, GetComponent<Level9>
        // finds the Level9 instance, not the Level1.
        Wire<Level9>(truck).enabled = false;
        Wire<Level1>(truck).enabled = false;
        Wire<Level5>(truck).enabled = false;
        var ui = Wire<PlayUI>(new GameObject("Canvas"));
        ui.levels = Enumerable.Range(1, 12).Select(n => Part("level" + n)).ToArray();
        // Every level gets 120 seconds, so 3 s in the timer reads 117.
        ui.LevelTime = Enumerable.Repeat(120, 12).ToArray();
    }

    static GameObject Part(string name)
    {
        if (!parts.TryGetValue(name, out var part))
        {
            parts[name] = part = new GameObject(name);
            // Only names in Shown start active. GameObject.Find skips inactive objects.
            part.SetActive(Shown.Contains(name, StringComparer.OrdinalIgnoreCase));
        }
        return part;
    }

    /// <summary>
    /// Reuses a Text or Slider already on the object, so two fields naming one object share one
    /// component.
    /// </summary>
    static T Get<T>(GameObject part) where T : Component, new() => part.GetComponent<T>() ?? part.AddComponent<T>();

    /// <summary>Adds the script and fills its object, Text and Slider fields by their names.</summary>
    static T Wire<T>(GameObject holder) where T : MonoBehaviour, new()
    {
        var script = holder.AddComponent<T>();
        foreach (var field in typeof(T).GetFields())
        {
            // Fields of other types stay at their defaults and are set by hand, as levelbtn is.
            if (field.FieldType == typeof(GameObject))
                field.SetValue(script, Part(field.Name));
            else if (field.FieldType == typeof(Text))
                field.SetValue(script, Get<Text>(Part(field.Name)));
            else if (field.FieldType == typeof(Slider))
                field.SetValue(script, Get<Slider>(Part(field.Name)));
        }
        return script;
    }

    /// <summary>A trigger collider with the tag that the scripts look for.</summary>
    public static Collider Trigger(string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider>();

    public static void Main()
    {
        Register();
        Engine.Load("MainMenu");
        Engine.Run(0.1f);
        var menu = GameObject.Find("Menu").GetComponent<PlayScreen>();
        Console.WriteLine("example: main menu open, pressing Play and choosing level 9");
        menu.OnPlay();
        menu.levelselection(9);
        // GamePlay loads 3 s after a level is chosen, so 3.1 s lands just past it.
        Engine.Run(3.1f);
        Console.WriteLine("example: scene " + Application.loadedLevelName + " loaded");

        var truck = GameObject.Find("Truck");
        var level = truck.GetComponent<Level9>();
        // Ordered by stop, so stop n tips stones[n - 1].
        var stones = new[] { level.ston1, level.ston2, level.ston3, level.ston4, level.ston5, level.stone6, level.stone7, level.stone8, level.stone9, level.stone10 };
        for (var stop = 1; stop <= 10; stop++)
        {
            truck.SendMessage("OnTriggerEnter", Trigger("stop" + stop));
            Engine.Run(0.1f);
            level.dumper_slider.value = -30;
            Engine.Run(0.5f);
            Console.WriteLine($"example: stop {stop}, dumper pulled to -30, stone tipped: {stones[stop - 1].activeSelf}");
        }
        Console.WriteLine("example: WIN shown: " + level.WIN.activeSelf);

        truck.SendMessage("OnTriggerEnter", Trigger("win"));
        // The complete panel appears 8 s after the win trigger.
        Engine.Run(8.1f);
        Console.WriteLine("example: level complete panel shown: " + truck.GetComponent<LevelComplete_fail>().lvlcomplete.activeSelf);

        GameObject.Find("Canvas").GetComponent<PlayUI>().OnNextLevel();
        Engine.Run(0.1f);
        // Buttons start at level 2, so n interactable buttons unlock levels 2 to n + 1.
        var unlocked = GameObject.Find("Menu").GetComponent<LevelUnlock>().levelbtn.Count(b => b.GetComponent<Button>().interactable);
        Console.WriteLine($"example: back on the level panel of {Application.loadedLevelName}, levels 2 to {unlocked + 1} unlocked");
    }
}
