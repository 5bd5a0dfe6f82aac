using UnityEngine;
using Xunit;

public class PlayScreenTests : Game
{
    [Fact]
    public void MenuOpensOnMainPanelOrOnLevelPanelWhenBackFromALevel()
    {
        var menu = Menu();
        Engine.Run(0.02f);
        Assert.True(menu.playpanel.activeSelf);
        Assert.False(menu.levelpanel.activeSelf);
        Assert.Contains("ad: ShowTopRightBanner", log.ToString());
        Assert.Equal(1, AudioListener.volume);
        Assert.True(menu.soundon.activeSelf);

        // Coming back through Next Level opens the level panel and lifts the 0.0001 time scale
        // back to 1.
        PlayUI.Isnextbutton = true;
        Time.timeScale = 0.0001f;
        menu = Menu();
        Engine.Run(0.02f);
        Assert.False(menu.playpanel.activeSelf);
        Assert.True(menu.levelpanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void SoundStartsAsSavedAndEachPressTogglesIt()
    {
        // Vol 1 means muted. 0 or unset means sound on.
        PlayerPrefs.SetInt("Vol", 1);
        var menu = Menu();
        Engine.Run(0.02f);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(menu.soundoff.activeSelf);
        Assert.False(menu.soundon.activeSelf);

        menu.OnSound();
        Assert.Equal(1, AudioListener.volume);
        Assert.True(menu.soundon.activeSelf);
        Assert.False(menu.soundoff.activeSelf);
        // Each press flips the saved value along with the volume.
        Assert.Equal(0, PlayerPrefs.GetInt("Vol"));

        menu.OnSound();
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("Vol"));
    }

    [Fact]
    public void PlayAndBackSwapPanelsAndAds()
    {
        var menu = Menu();
        Engine.Run(0.02f);
        menu.OnPlay();
        Assert.False(menu.playpanel.activeSelf);
        Assert.True(menu.levelpanel.activeSelf);
        Assert.Contains("ad: RemoveTopRightBanner", log.ToString());
        Assert.Contains("ad: ShowBottomLeftNativeAd", log.ToString());

        menu.OnBack();
        Assert.True(menu.playpanel.activeSelf);
        Assert.False(menu.levelpanel.activeSelf);
        Assert.Contains("ad: RemoveBottomLeftNativeAd", log.ToString());
    }

    [Fact]
    public void ChosenLevelIsSavedAndGamePlayLoadsAfterThreeSeconds()
    {
        var menu = Menu();
        Engine.Run(0.02f);
        menu.levelselection(4);
        Assert.Equal(4, PlayerPrefs.GetInt("level_number"));
        Assert.True(menu.loadingpanel.activeSelf);
        // At 2.9 s the menu scene is still loaded. GamePlay arrives at 3.0 s.
        Engine.Run(2.9f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Engine.Run(0.1f);
        Assert.Equal("GamePlay", Application.loadedLevelName);
    }

    [Fact]
    public void RateAndMoreGamesOpenTheStore()
    {
        // The store links work without Start having run, so no frame is run first.
        var menu = Menu();
        menu.OnRate();
        menu.moregames();
        Play(2).OnRateUs();
        Assert.Contains("open: market://details?id=com.example.city.road.construction.free", log.ToString());
        Assert.Contains("open: https://play.google.com/store/apps/developer?id=Example+Studio", log.ToString());
        Assert.Contains("open: market://details?id=com.example.roadgame.free", log.ToString());
    }
}
