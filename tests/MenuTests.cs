/*
 * Drives the main menu through Play's commands and checks the scene each button leads to, which
 * panels show, the click lines the sound prints, and the quit flag and store links that the game
 * passes to the engine.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void PlayOpensTheTerrainPicker()
    {
        Run("Play");
        Assert.Equal("SceneSelection", Scene);
        Assert.Contains("play click", output.ToString());
    }

    [Fact]
    public void SettingsSwitchMusicAndSoundThenGoBack()
    {
        Run("Settings");
        Assert.True(Shown("settingsPanel"));
        Assert.False(Shown("mainPanel"));
        Run("Music");
        Assert.True(Shown("MusicOffPic"));
        Assert.False(Shown("MusicOnPic"));
        Assert.False(Shown("music"));
        Run("Sound");
        Assert.True(Shown("SoundOffPic"));
        Assert.False(Shown("SoundOnPic"));
        Assert.Equal(3, Clicks());
        Run("Back");
        Assert.True(Shown("mainPanel"));
        Assert.False(Shown("settingsPanel"));
        // Back adds no click, as the sound is off by now.
        Assert.Equal(3, Clicks());
    }

    [Fact]
    public void MusicAndSoundOffCarryToTheNextScreen()
    {
        Run("Settings", "Music", "Sound", "Back", "Play");
        Assert.False(Shown("Music"));
        int clicks = Clicks();
        Run("SnowMode");
        // SnowMode prints no click line, so the sound setting outlived the scene change.
        Assert.Equal(clicks, Clicks());
    }

    [Fact]
    public void SoundOnAgainClicksAgain()
    {
        Run("Settings", "Sound", "Sound", "Back");
        // Four taps but three clicks: one tap falls while the sound is off.
        Assert.Equal(3, Clicks());
        Assert.True(Shown("SoundOnPic"));
    }

    [Fact]
    public void ExitAsksFirst()
    {
        Run("Exit");
        Assert.True(Shown("exitPanel"));
        Assert.False(Shown("mainPanel"));
        Run("No");
        Assert.True(Shown("mainPanel"));
        Assert.False(Shown("exitPanel"));
        Assert.False(Engine.QuitRequested);
        Run("Exit", "Yes");
        // Quit only sets Engine.QuitRequested, which Program.Main checks to stop reading commands.
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void RateAndMoreOpenTheStorePages()
    {
        Run("Rate", "More");
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.shootergame", output.ToString());
        Assert.Contains("open https://play.google.com/store/apps/developer?id=ExampleStudio", output.ToString());
    }

    [Fact]
    public void StoreOpensTheShop()
    {
        Run("Store");
        Assert.Equal("Store", Scene);
    }

    int Clicks()
    {
        // n matches split the output into n + 1 parts.
        return output.ToString().Split("play click").Length - 1;
    }
}
