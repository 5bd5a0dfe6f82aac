using UnityEngine;
using Xunit;

public class LevelComplete_failTests : Game
{
    [Fact]
    public void WinRaisesTheLevelAtOnceAndShowsTheCompletePanelAfterEightSeconds()
    {
        var ui = Play(2);
        Engine.Run(0.02f);
        ui.roller.SendMessage("OnTriggerEnter", Program.Trigger("win"));
        var complete = ui.roller.GetComponent<LevelComplete_fail>();
        // The saved level rises from 2 to 3 at the win, before the panel shows.
        Assert.Equal(3, PlayerPrefs.GetInt("level_number"));
        Assert.True(PlayUI.StopTimmer);
        Assert.True(complete.camera.GetComponent<Animator>().GetBool("camera_anim"));
        // At 7.9 s the panel is still hidden. It shows at 8.0 s.
        Engine.Run(7.9f);
        Assert.False(complete.lvlcomplete.activeSelf);
        Engine.Run(0.1f);
        Assert.True(complete.lvlcomplete.activeSelf);
        Assert.Contains("ad: ShowAdOnLevelCompleteOrPause", log.ToString());
        Assert.Equal(0.0001f, Time.timeScale);
    }

    [Fact]
    public void PaintInstructionShowsOnPaintLevelsOnly()
    {
        var ui = Play(8);
        Engine.Run(3.02f);
        ui.road_painter.SendMessage("OnTriggerEnter", Program.Trigger("instruction"));
        Assert.True(ui.paint.activeSelf);
        Assert.True(ui.instructionpanel.activeSelf);
        Assert.StartsWith("Press The Paint Button", ui.message.text);
        Engine.Run(3f);
        Assert.False(ui.instructionpanel.activeSelf);

        // Level 2 is a roller level, where the instruction trigger shows nothing.
        ui = Play(2);
        Engine.Run(3.02f);
        ui.roller.SendMessage("OnTriggerEnter", Program.Trigger("instruction"));
        Assert.False(ui.paint.activeSelf);
        Assert.False(ui.instructionpanel.activeSelf);
    }
}
