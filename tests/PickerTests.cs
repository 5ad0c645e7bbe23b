/*
 * Checks the terrain and level pickers: each map's picker and its Back path, the info panel and
 * two-second load before a stage, and that a win unlocks the next stage of its own map only.
 */
using Xunit;

public class PickerTests : Play
{
    [Theory]
    [InlineData("SnowMode", "Snow")]
    [InlineData("DesertMode", "Desert")]
    [InlineData("GreenMode", "Green")]
    public void TerrainPickerOpensEachMapsLevelPicker(string button, string map)
    {
        Run("Play", button);
        Assert.Equal("LevelSelection" + map, Scene);
        Run("Back");
        Assert.Equal("SceneSelection", Scene);
        Run("Back");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void LevelShowsInfoAndOkOpensThatStageAfterTwoSeconds()
    {
        Won("Desert", 2);
        Open("LevelSelectionDesert");
        Run("Level3");
        Assert.True(Shown("info"));
        Run("Ok");
        Assert.False(Shown("info"));
        Assert.True(Shown("loading"));
        // 1.5 s is 24 frames of 1/16 s, short of the two-second load.
        Run("wait 1.5");
        Assert.Equal("LevelSelectionDesert", Scene);
        Run("wait 0.5");
        Assert.Equal("GamePlayDesert", Scene);
        Assert.True(Shown("lv3"));
    }

    [Theory]
    [InlineData("Snow")]
    [InlineData("Desert")]
    [InlineData("Green")]
    public void WinningAStageUnlocksTheNextInThatMapOnly(string map)
    {
        Open("LevelSelection" + map);
        Run("Level2");
        Assert.False(Shown("info"));
        Assert.Contains("Level2 is locked", output.ToString());
        Stage(map, 1);
        // Stage 1 holds two enemies, so two kills clear it.
        Run("kill", "kill");
        foreach (string picker in new[] { "Snow", "Desert", "Green" })
        {
            Open("LevelSelection" + picker);
            // The lock object 2 is gone only in the won map, while lock 3 stays in all of them.
            Assert.Equal(picker != map, Shown("2"));
            Assert.True(Shown("3"));
            Run("Level2");
            Assert.Equal(picker == map, Shown("info"));
        }
    }
}
