/*
 * Checks that the splash stays on Loading at 4.875 seconds, then reaches MainMenu.
 */
using Xunit;

public class SplashTests : Play
{
    [Fact]
    public void SplashOpensMainMenuAfterFiveSeconds()
    {
        Program.Start();
        Run("wait 4.875");
        Assert.Equal("Loading", Scene);
        Run("wait 0");
        Assert.Equal("MainMenu", Scene);
    }
}
