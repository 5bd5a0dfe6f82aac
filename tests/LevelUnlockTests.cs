using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelUnlockTests : Game
{
    [Fact]
    public void ButtonsBelowTheFurthestLevelUnlockAndStayUnlocked()
    {
        PlayerPrefs.SetInt("level_number", 5);
        Menu();
        Engine.Run(0.02f);
        var unlock = GameObject.Find("Menu").GetComponent<LevelUnlock>();
        // Saved level 5 unlocks levels 2 to 5, which are indexes 0 to 3. Index 4 is level 6.
        for (var i = 0; i < 4; i++)
        {
            Assert.True(unlock.levelbtn[i].GetComponent<Button>().interactable);
            Assert.False(unlock.lockbtn[i].activeSelf);
        }
        Assert.False(unlock.levelbtn[4].GetComponent<Button>().interactable);
        Assert.True(unlock.lockbtn[4].activeSelf);

        // A lower saved level later leaves lockCity at the highest level reached, 5.
        PlayerPrefs.SetInt("level_number", 2);
        Menu();
        Engine.Run(0.02f);
        Assert.Equal(5, PlayerPrefs.GetInt("lockCity"));
    }
}
