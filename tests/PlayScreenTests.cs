using UnityEngine;
using Xunit;

public class PlayScreenTests
{
    [Fact]
    public void SoundStartsAsSavedAndEachPressTogglesIt()
    {
        Engine.Scenes["MainMenu"] = () =>
        {
            var menu = new GameObject("Menu").AddComponent<PlayScreen>();
            menu.playpanel = new GameObject("playpanel");
            menu.levelpanel = new GameObject("levelpanel");
            menu.loadingpanel = new GameObject("loadingpanel");
            menu.soundon = new GameObject("soundon");
            menu.soundoff = new GameObject("soundoff");
        };
        PlayerPrefs.SetInt("Vol", 1);
        Engine.Load("MainMenu");
        Engine.Run(0.02f);
        var screen = GameObject.Find("Menu").GetComponent<PlayScreen>();
        Assert.Equal(0, AudioListener.volume);
        Assert.True(screen.soundoff.activeSelf);
        Assert.False(screen.soundon.activeSelf);

        screen.OnSound();
        Assert.Equal(1, AudioListener.volume);
        Assert.True(screen.soundon.activeSelf);
        Assert.False(screen.soundoff.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Vol"));
    }
}
