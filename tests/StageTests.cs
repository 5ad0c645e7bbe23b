/*
 * Drives stage scenes through text commands given to Run, and checks the timer text, which objects
 * are shown, scene names and PlayerPrefs values. Each test sets up a map and level with Stage,
 * then advances time with wait commands or sends kill, health, pause and button commands. Coin
 * totals and unlocks are read back from the TotalCoin and lvNN PlayerPrefs keys. Owned reads a
 * named weapon object's haveWeapon flag.
 */
using UnityEngine;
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
        // Limits of 661 and 666 leave 660 and 665 seconds, shown as 11:00 and 11:05; the format
        // fits only values from 660 to 719.
        int left = limit - 1;
        Assert.Equal(string.Format("11:{0:00}", left - 660), Text("timer"));
        foreach (var (at, shown) in new[] { (605, "10:05"), (120, "02:00"), (60, "01:00"), (0, "00:00") })
        {
            // Each wait covers only the gap to the next checkpoint, for example 660 - 605 = 55
            // seconds on Snow, so time adds up across iterations.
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

    [Fact]
    public void StageSetsUpPlaceEnemiesTimeAndOwnedWeapons()
    {
        // Flags are set before Stage so the level loads with M4 and Sniper owned.
        PlayerPrefs.SetInt("M4", 1);
        PlayerPrefs.SetInt("Sniper", 1);
        Stage("Snow", 3);
        Assert.True(Shown("lv3"));
        Assert.False(Shown("lv1"));
        Transform player = GameObject.FindGameObjectWithTag("Player").transform;
        Assert.Equal(new Vector3(62.51f, 24.26f, 141.82f), player.position);
        Assert.Equal(180, player.rotation.eulerAngles.y);
        // Snow level 3 expects six enemies and four minutes; level 1 starts at 02:00 in the other
        // tests.
        Assert.Equal("6  / 6", Text("remaining_enemy"));
        Assert.Equal("04:00", Text("timer"));
        Assert.True(Owned("M4"));
        Assert.True(Owned("Sniper"));
        Assert.False(Owned("M5"));
        Assert.False(Owned("ShootGun"));
        Assert.False(Owned("Ak47"));
    }

    [Theory]
    [InlineData("0.5", 500)]
    [InlineData("0.49", 300)]
    public void WinningPaysByHealthAndUnlocksTheNextStage(string health, int coins)
    {
        PlayerPrefs.SetInt("TotalCoin", 1000);
        Stage("Snow", 1);
        // Health 0.5 pays 500 and 0.49 pays 300, so half health is the boundary; the cleared panel
        // needs one more second.
        Run("health " + health, "kill", "kill");
        Assert.False(Shown("cleared"));
        Run("wait 1");
        Assert.True(Shown("cleared"));
        Assert.False(Shown("Control"));
        Assert.Equal(coins.ToString(), Text("LevelScore"));
        Assert.Equal(1000 + coins, PlayerPrefs.GetInt("TotalCoin"));
        Assert.Equal(1, PlayerPrefs.GetInt("lv21"));
    }

    [Fact]
    public void NoHealthLeftWinsNothing()
    {
        Stage("Snow", 1);
        // Zero health turns the two winning kills into no panel, coins or unlock.
        Run("health 0", "kill", "kill", "wait 1");
        Assert.False(Shown("cleared"));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoin"));
        Assert.Equal(0, PlayerPrefs.GetInt("lv21"));
    }

    [Fact]
    public void WinningAGreenStageRescuesTheHostage()
    {
        Stage("Green", 1);
        Run("kill", "kill");
        // On Green the reward and unlock apply at once, before any wait.
        Assert.True(Shown("thanksPanel"));
        Assert.True(Shown("hostageCamera"));
        Assert.Equal(500, PlayerPrefs.GetInt("TotalCoin"));
        Assert.Equal(1, PlayerPrefs.GetInt("lv11"));
        Run("wait 3");
        // At three seconds both panels are hidden; by six the complete panel shows, and TotalCoin
        // staying at 500 means the reward is paid once.
        Assert.False(Shown("completePanel"));
        Assert.False(Shown("thanksPanel"));
        Run("wait 3");
        Assert.True(Shown("completePanel"));
        Run("wait 1");
        Assert.False(Shown("thanksPanel"));
        Assert.Equal("500", Text("LevelScore"));
        Assert.Equal(500, PlayerPrefs.GetInt("TotalCoin"));
    }

    [Fact]
    public void TimeRunningOutFailsTheStage()
    {
        Stage("Snow", 1);
        // The timer reads 00:00 after 120 seconds, but failure takes one second more.
        Run("wait 120");
        Assert.Equal("00:00", Text("timer"));
        Assert.False(Shown("failed"));
        Run("wait 1");
        Assert.True(Shown("failed"));
        Assert.False(Shown("Control"));
    }

    [Fact]
    public void AWonStageStaysWonWhenTimeRunsOut()
    {
        Stage("Desert", 1);
        // Waiting 200 seconds passes the limit after the win.
        Run("kill", "kill", "wait 200");
        Assert.True(Shown("completePanel"));
        Assert.False(Shown("failPanel"));
    }

    [Theory]
    [InlineData("Snow", "Paused", "resume", "paused", "02:00", "01:59")]
    [InlineData("Desert", "Pause", "Resume", "pausePanel", "02:00", "01:59")]
    [InlineData("Green", "Pause", "Resume", "pausePanel", "02:05", "02:04")]
    public void PauseStopsTheCountdownAndResumeGoesOn(string map, string pause, string resume, string panel, string before, string after)
    {
        // Command and panel names differ by map; Green level 1 starts five seconds longer, hence
        // 02:05.
        Stage(map, 1);
        Run(pause);
        Assert.True(Shown(panel));
        Assert.False(Shown("playerTag"));
        Assert.False(Shown("Control"));
        Run("wait 10");
        Assert.Equal(before, Text("timer"));
        Run(resume);
        Assert.False(Shown(panel));
        Assert.True(Shown("playerTag"));
        Assert.True(Shown("Control"));
        Run("wait 1");
        Assert.Equal(after, Text("timer"));
    }

    [Theory]
    [InlineData("Snow", "restart", "more", "next", "home")]
    [InlineData("Desert", "Replay", "More", "Next", "Home")]
    [InlineData("Green", "Replay", "More", "Next", "Home")]
    public void AfterAStageReplayMoreNextAndHome(string map, string replay, string more, string next, string home)
    {
        Stage(map, 2);
        // One kill does not end level 2; replay reloads it with four enemies.
        Run("kill", replay);
        Assert.Equal("GamePlay" + map, Scene);
        Assert.Equal(4, GameObject.FindGameObjectsWithTag("Enemy").Length);
        Run(more);
        Assert.Contains("open https://play.google.com/store/apps/developer?id=MELRORIX", output.ToString());
        Run(next);
        Assert.Equal("LevelSelection" + map, Scene);
        // Next leaves gameplay, so a new stage is set up before home.
        Stage(map, 2);
        Run(home);
        Assert.Equal("Loading", Scene);
    }

    static bool Owned(string weapon)
    {
        // Find returns null when no active object has this name, so a missing weapon throws
        // instead of returning false.
        return GameObject.Find(weapon).GetComponent<WeaponBehavior>().haveWeapon;
    }
}
