using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Each test starts from no saved data, with the example's scenes registered and the game's log
/// kept, then opens a scene the way the game does.
/// </summary>
public abstract class Game
{
    protected readonly StringWriter log = new StringWriter();

    protected Game()
    {
        Console.SetOut(log);
        PlayerPrefs.DeleteAll();
        PlayUI.Isnextbutton = false;
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Program.Register();
    }

    /// <summary>Loads the main menu; its first frame is left to the test.</summary>
    protected static PlayScreen Menu()
    {
        Engine.Load("MainMenu");
        return GameObject.Find("Menu").GetComponent<PlayScreen>();
    }

    /// <summary>Loads the play scene on the given level; its first frame is left to the test.</summary>
    protected static PlayUI Play(int level)
    {
        PlayerPrefs.SetInt("level_number", level);
        Engine.Load("GamePlay");
        return GameObject.Find("Canvas").GetComponent<PlayUI>();
    }
}
