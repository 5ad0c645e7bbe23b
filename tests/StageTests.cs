using Xunit;

public class StageTests : Play
{
    [Theory]
    [InlineData("Snow", 661)]
    [InlineData("Desert", 661)]
    [InlineData("Green", 666)]
    public void CountdownShowsTheTimeLeftAsMinutesAndSeconds(string map, int limit)
    {
        Stage(map, 10);
        int left = limit - 1;
        Assert.Equal(string.Format("11:{0:00}", left - 660), Text("timer"));
        foreach (var (at, shown) in new[] { (605, "10:05"), (120, "02:00"), (60, "01:00"), (0, "00:00") })
        {
            Run("wait " + (left - at));
            left = at;
            Assert.Equal(shown, Text("timer"));
        }
    }

    [Fact]
    public void SnowSceneButtonOpensTheTerrainPicker()
    {
        Stage("Snow", 1);
        Run("scene");
        Assert.Equal("SceneSelection", Scene);
    }
}
