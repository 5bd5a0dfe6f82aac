using UnityEngine;
using Xunit;

public class PlayUITests : Game
{
    [Fact]
    public void LevelShowsItsObjectsAndInstructionAndStartsTheCountdown()
    {
        var ui = Play(2);
        Engine.Run(0.02f);
        // levels is indexed from level 1, so level 2's objects are levels[1].
        Assert.True(ui.levels[1].activeSelf);
        Assert.False(ui.levels[0].activeSelf);
        Assert.True(ui.roller.activeSelf);
        Assert.False(ui.Truck.activeSelf);
        Assert.True(ui.instructionpanel.activeSelf);
        Assert.Contains("Road Roller", ui.message.text);
        // 3.02 s in, 120 - 3 shows as 117 and the instruction has closed.
        Engine.Run(3f);
        Assert.False(ui.instructionpanel.activeSelf);
        Assert.Equal("117", ui.Timetext.text);

        ui = Play(1);
        Engine.Run(0.02f);
        // Level1 is a Level9. Since GetComponent<Level9> now returns the Level1, the plain Level9
        // script is off the truck.
        Assert.IsType<Level1>(ui.Truck.GetComponent<Level9>());
        Assert.True(ui.Truck.GetComponent<Level1>().enabled);
        Assert.Null(ui.Truck.GetComponent<Level5>());
    }

    [Fact]
    public void CountdownFailsTheLevelAtZeroUnlessStopped()
    {
        var ui = Play(2);
        // Set before any frame runs, so level 2 counts down from 3.
        ui.LevelTime[1] = 3;
        Engine.Run(1.02f);
        Assert.Equal("2", ui.Timetext.text);
        Engine.Run(1f);
        Assert.Equal("1", ui.Timetext.text);
        Assert.False(ui.levelfail.activeSelf);
        Engine.Run(1f);
        // Reaching 0 fails the level, freezes time at 0.0001 and mutes sound.
        Assert.Equal("0", ui.Timetext.text);
        Assert.True(ui.levelfail.activeSelf);
        Assert.Equal(0.0001f, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);

        ui = Play(2);
        ui.LevelTime[1] = 3;
        Engine.Run(0.02f);
        // With StopTimmer set, the count still reaches 0 but no fail panel shows.
        PlayUI.StopTimmer = true;
        Engine.Run(3f);
        Assert.Equal("0", ui.Timetext.text);
        Assert.False(ui.levelfail.activeSelf);
    }

    [Fact]
    public void PauseFreezesAndResumeRestoresPlayAndSavedSound()
    {
        PlayerPrefs.SetInt("Vol", 1);
        var ui = Play(3);
        Engine.Run(0.02f);
        // Pause mutes whatever the volume was.
        AudioListener.volume = 1;
        ui.OnPause();
        Assert.True(ui.levelpause.activeSelf);
        Assert.False(ui.playpanel.activeSelf);
        Assert.Equal(0.0001f, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);

        // Resume takes the volume from the saved Vol at that moment: 0 gives full volume.
        PlayerPrefs.SetInt("Vol", 0);
        ui.OnResume();
        Assert.False(ui.levelpause.activeSelf);
        Assert.True(ui.playpanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void ReplayHomeAndNextLevelLoadTheirScenes()
    {
        var ui = Play(6);
        Engine.Run(0.02f);
        ui.OnReplay();
        Engine.Run(0.02f);
        Assert.NotSame(ui, GameObject.Find("Canvas").GetComponent<PlayUI>());
        // Replay keeps the same saved level.
        Assert.Equal(6, PlayerPrefs.GetInt("level_number"));

        GameObject.Find("Canvas").GetComponent<PlayUI>().OnLEvelCompleteReplay();
        Engine.Run(0.02f);
        Assert.Equal("GamePlay", Application.loadedLevelName);
        // Replay from the complete panel takes one off the saved level, 6 to 5. This matches the
        // one that a win adds at once.
        Assert.Equal(5, PlayerPrefs.GetInt("level_number"));

        GameObject.Find("Canvas").GetComponent<PlayUI>().OnHome();
        Engine.Run(0.02f);
        // Home goes to the Loading scene, not straight to MainMenu.
        Assert.Equal("Loading", Application.loadedLevelName);

        Play(6);
        Engine.Run(0.02f);
        GameObject.Find("Canvas").GetComponent<PlayUI>().OnNextLevel();
        Engine.Run(0.02f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
        // Next Level returns to MainMenu with Isnextbutton set, so the menu opens on its level
        // panel.
        Assert.True(PlayUI.Isnextbutton);
    }

    [Fact]
    public void ToolsToggleOnTwoPresses()
    {
        var ui = Play(4);
        Engine.Run(0.02f);
        ui.OnPaint();
        Assert.True(ui.left_painter.GetComponent<Animator>().GetBool("start"));
        Assert.True(ui.right_painter.GetComponent<Animator>().GetBool("start"));
        ui.OnPaint();
        Assert.False(ui.left_painter.GetComponent<Animator>().GetBool("start"));
        Assert.False(ui.right_painter.GetComponent<Animator>().GetBool("start"));

        ui.onwater();
        Assert.True(ui.waterspary.activeSelf);
        ui.onwater();
        Assert.False(ui.waterspary.activeSelf);

        ui.OnCahngeCamera();
        Assert.True(ui.camera.activeSelf);
        Assert.False(ui.rcc_camera.activeSelf);
        ui.OnCahngeCamera();
        Assert.False(ui.camera.activeSelf);
        Assert.True(ui.rcc_camera.activeSelf);
    }
}
