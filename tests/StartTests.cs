/*
 * Checks the first screens through simulated waits, clicks and keys: the timed path from Logo to
 * Start with its service startup printouts, the help panel, music and sound switches that carry
 * into the garage, the leaderboard button and the back key.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void WaitingThreeSecondsPassesLogoAndInitSceneToTheStartLevel()
    {
        Application.LoadLevel("Logo");
        Assert.Contains("level Logo", Play.Do("wait 0.1", "show"));
        // Three seconds after Logo loads, the start-up printouts and the Start level are expected,
        // with the ADManger and IOSNativeManger objects still present.
        var printed = Play.Do("wait 3", "show");
        Assert.Contains("GooglePlayConnection.connect()", printed);
        Assert.Contains("Umeng.Analytics.StartWithAppKeyAndChannelId(YOUR_UMENG_ANDROID_APP_KEY, Google Play)", printed);
        Assert.Contains("level Start", printed);
        Assert.True(Play.Shown("ADManger"));
        Assert.True(Play.Shown("IOSNativeManger"));
    }

    [Fact]
    public void StartMenuHelpSwitchesLeaderboardAndBackKey()
    {
        Play.Level("Start");
        Play.Do("click helpButton");
        Assert.True(Play.Shown("HelpUI"));
        Play.Do("click closeButton");
        Assert.False(Play.Shown("HelpUI"));

        Assert.Contains("playing: StartMusice", Play.Do("show"));
        // Switching music and sound off is expected to silence the garage too, and switching them
        // on again restores both.
        Play.Do("click musiceOffButton", "click soundOffButton", "wait 1");
        Assert.DoesNotContain("playing: StartMusice", Play.Do("show"));
        Play.Level("Garage");
        var shown = Play.Do("show");
        Assert.DoesNotContain("playing: StartMusice", shown);
        Assert.DoesNotContain("playing: CarStartUp01", shown);
        Play.Level("Start");
        Play.Do("click musiceOffButton", "click soundOffButton");
        Play.Level("Garage");
        shown = Play.Do("show");
        Assert.Contains("playing: StartMusice", shown);
        Assert.Contains("playing: CarStartUp01", shown);

        Play.Level("Start");
        // A score reported through NativeManger is expected to come back as the best when the
        // leaderboard button is clicked.
        NativeManger.ReportScore(987654);
        Assert.Contains("Leaderboard ANDROID_LEADERBOARD_ID: best 987654", Play.Do("click topScoreButton"));
        Assert.Contains("com.veldalio.crosspromotion.ZYCrossPromotion.showExitCP()", Play.Do("key Escape"));
    }
}
