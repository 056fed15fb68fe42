/*
 * Runs whole races through simulated input and checks the countdown, steering, pedals, N2O,
 * scoring, road and traffic upkeep, props, pausing, game over, the rate prompt and the view
 * scripts. Most tests begin with Play.Race, which leaves the chosen car past the countdown on the
 * shoulder. Time advances only through "wait" commands, so every expectation is tied to simulated
 * seconds.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
    /// <summary>
    /// The speed dial's needle angle, read as its z rotation, serves as the visible speed.
    /// </summary>
    static float Pointer()
    {
        return GameObject.Find("GameUI/speedDas/pointer").transform.localEulerAngles.z;
    }

    [Fact]
    public void RaceCountsDownThenDrivesSteersSpendsN2OAndSpeedsUp()
    {
        Play.Level("Garage");
        Application.LoadLevel("Game");
        var counted = new List<string>();
        // Polling every 0.034 seconds records each new countdown text once, in order, so repeated
        // frames of the same digit do not add entries.
        while (GameDate.gameStatus != GameStatus.Gaming)
        {
            Play.Do("wait 0.034");
            var text = Play.Label("WaitUI/countDown");
            if (!string.IsNullOrEmpty(text) && !counted.Contains(text)) counted.Add(text);
        }
        Assert.Equal(new[] { "3", "2", "1", "GO" }, counted);
        Play.Do("wait 0.1");
        Assert.False(Play.Shown("WaitUI"));
        Assert.True(Play.Shown("GameUI"));

        var car = GameManger.getCurCar.transform;
        // Holding a full tilt for three seconds is expected to leave the car exactly at
        // GameSetting.maxShiftDir, so steering stops at that edge.
        Play.Do("tilt 1", "wait 3");
        Assert.Equal(GameSetting.maxShiftDir, car.position.x);
        float cruising = Pointer();
        // The throttle should raise the needle and the brakes lower it again, judged only by
        // direction, not by amount.
        Play.Do("press throttleButton", "wait 1");
        Assert.True(Pointer() > cruising);
        float throttled = Pointer();
        Play.Do("release throttleButton", "press brakesButton", "wait 0.5", "release brakesButton");
        Assert.True(Pointer() < throttled);

        // Touching for a second spends energy, and after release the bar must stay put; the N2O
        // button then runs until nearly nothing is left.
        Play.Do("touch", "wait 1", "untouch");
        float energy = Play.Slider("GameUI/energyBar");
        Assert.True(energy < 1);
        Play.Do("wait 1");
        Assert.Equal(energy, Play.Slider("GameUI/energyBar"));
        Play.Do("click n2oButton", "wait 30");
        Assert.True(Play.Slider("GameUI/energyBar") < 0.03f);
        Assert.False(GameManger.getCurCar.isUseN2O);

        // With the throttle held, the test waits until 1000 distance for the first speed-up stage
        // and expects the score never to trail the distance.
        Play.Do("press throttleButton");
        while (GameDate.gameDistance < 1000) Play.Do("wait 1");
        Play.Do("wait 0.1");
        Assert.Equal("Speed Up! Stage:1", Play.Label("GameUI/speedUpAnima"));
        Assert.Equal("Score:" + GameDate.gameScore, Play.Label("GameUI/scoreLabel"));
        Assert.True(GameDate.gameScore >= GameDate.gameDistance);

        // Exactly three Road pieces are expected, the farthest one more than 250 units ahead of
        // the car.
        var roads = Engine.All().Select(g => g.GetComponent<Road>()).Where(r => r != null).ToList();
        Assert.Equal(3, roads.Count);
        Assert.True(roads.Max(r => r.transform.position.z) - car.position.z > 250);
        // Traffic is expected to stay between 1 and 15 cars, with the last one in the list ahead
        // of the player.
        var traffic = LoadScene.inter.getSceneCar;
        Assert.True(traffic.Last().transform.position.z > car.position.z);
        Assert.InRange(traffic.Count, 1, 15);
        while (GameDate.gameDistance < 1200) Play.Do("wait 1");
        // By 1200 distance, no prop may remain more than 25 units behind the car, and the race
        // must still be running.
        Assert.DoesNotContain(Engine.All(), g => g.GetComponent<Props>() != null && g.transform.position.z < car.position.z - 25);
        Assert.Equal(GameStatus.Gaming, GameDate.gameStatus);
    }

    [Fact]
    public void PropsGiveGoldN2OInvincibilityAndMagnet()
    {
        var car = Play.Race();
        int gold = PlayerDate.playerGold;
        // A coin placed one unit ahead is picked up within a frame, adding one gold; half a second
        // later it is expected to be inactive.
        var coin = Play.Put("Props/Gold", car.transform.position.x, 1);
        Play.Do("wait 0.1");
        Assert.Equal(gold + 1, PlayerDate.playerGold);
        Assert.Equal("Gold:" + (gold + 1), Play.Label("GameUI/goldLabel"));
        Play.Do("wait 0.5");
        Assert.False(coin.activeSelf);

        // Six seconds of touching spend more than 50 N2O, so the +50 pickup can be checked without
        // reaching the maximum.
        Play.Do("touch", "wait 6", "untouch");
        float n2o = car.N2O;
        Assert.True(n2o < car.maxN2O - 50);
        Play.Put("Props/N2O", car.transform.position.x, 1);
        Play.Do("wait 0.1");
        Assert.Equal(n2o + 50, car.N2O, 3);

        Play.Put("Props/Magnet", car.transform.position.x, 1);
        Play.Do("wait 0.1");
        Assert.True(Props.isMagnet);
        // Under the magnet, a coin four units to the side and ten ahead is still expected to be
        // collected within a second.
        Play.Put("Props/Gold", -4, 10);
        Play.Do("wait 1");
        Assert.Equal(gold + 2, PlayerDate.playerGold);

        // Invincibility survives one crash; after 13 seconds it has run out, and the next crash
        // ends the race.
        Play.Put("Props/Invincible", car.transform.position.x, 1);
        Play.Do("wait 0.1");
        Play.Crash();
        Assert.Equal(GameStatus.Gaming, GameDate.gameStatus);
        Play.Do("wait 13");
        Assert.False(car.invincible);
        Play.Crash();
        Assert.Equal(GameStatus.GameOver, GameDate.gameStatus);
    }

    [Fact]
    public void PauseStopsResumesRestartsShowsTopScoresAndLeavesForTheGarage()
    {
        var car = Play.Race().transform;
        // The back button pauses the race, and the car's z must not change during a paused second.
        Play.Do("click backButton");
        Assert.True(Play.Shown("GamePuashUI"));
        Assert.False(Play.Shown("GameUI"));
        float z = car.position.z;
        Play.Do("wait 1");
        Assert.Equal(z, car.position.z);
        Play.Do("click playButton", "wait 0.5");
        Assert.False(Play.Shown("GamePuashUI"));
        Assert.True(car.position.z > z);

        // Seeding five saved scores from 123 down to 119 shows the table formats each row as rank
        // plus a score padded to six digits.
        for (int i = 0; i < 5; i++) PlayerPrefs.SetInt("TopScoreNO." + i, 123 - i);
        Play.Do("click backButton", "click topGamesButton");
        Assert.Equal("NO.1_ 000123", Play.Label("TopScoreUI/playerTops0"));
        Assert.Equal("NO.5_ 000119", Play.Label("TopScoreUI/playerTops4"));
        // Restart is expected to bring back the countdown, reset the score and put a different car
        // object in play.
        Play.Do("click TopScoreUI/closeButton", "click restartButton", "wait 0.1");
        Assert.True(Play.Shown("WaitUI"));
        Assert.Equal(0, GameDate.gameScore);
        Assert.NotEqual(car, GameManger.getCurCar.transform);

        // Waiting 4.5 seconds clears the countdown before the pause menu leads back to the garage.
        Play.Do("wait 4.5", "click backButton", "click menuButton");
        Assert.Equal("Garage", Application.loadedLevelName);
    }

    [Fact]
    public void GameOverShowsAndSavesTheRaceThenRacesAgainOrLeaves()
    {
        var car = Play.Race();
        // The single coin picked up here is why the game-over screen is expected to show 1 gold.
        Play.Put("Props/Gold", car.transform.position.x, 1);
        Play.Do("wait 2");
        var printed = Play.Crash();
        int score = GameDate.gameScore;
        // Game over is expected to print a leaderboard submission carrying the final score.
        Assert.Contains("Leaderboard ANDROID_LEADERBOARD_ID: submitted " + score, printed);
        Assert.True(Play.Shown("GameOverUI"));
        Assert.Equal("Score", Play.Label("GameOverUI/title"));
        Assert.Equal(score.ToString(), Play.Label("GameOverUI/gameScore"));
        Assert.Equal(PlayerDate.bestScore.ToString(), Play.Label("GameOverUI/bestScore"));
        Assert.Equal(GameDate.gameDistance.ToString(), Play.Label("GameOverUI/distrnce"));
        Assert.Equal("1", Play.Label("GameOverUI/gameGetGold"));
        Assert.True(PlayerDate.bestScore >= score);
        Assert.Equal(PlayerDate.bestScore, PlayerPrefs.GetInt("PlayerBestScore"));
        Assert.Equal(PlayerDate.playerGold, PlayerPrefs.GetInt("PlayerGold"));
        // After the race, the saved best score, saved gold and top-five table must all agree with
        // what the screen shows.
        Assert.Contains(score, GameManger.GetTopScore());

        Play.Do("click aginButton", "wait 0.1");
        Assert.False(Play.Shown("GameOverUI"));
        Assert.True(Play.Shown("WaitUI"));
        Play.Do("tilt 1", "wait 4.5");
        Play.Crash();
        Play.Do("click GameOverUI/backButton");
        Assert.Equal("Garage", Application.loadedLevelName);
    }

    [Fact]
    public void RatePromptOpensOnTheThirdFinishedRaceUntilRated()
    {
        // Races run until the rate prompt opens, at most three times; after a declined or remind
        // answer it must come back on exactly the third finished race.
        Play.Do("rate DECLINED");
        for (int i = 0; i < 3 && MobileNativeRateUs.open == null; i++)
        {
            Play.Race();
            Play.Crash();
        }
        foreach (var answer in new[] { "DECLINED", "REMIND" })
        {
            Assert.NotNull(MobileNativeRateUs.open);
            Play.Do("rate " + answer);
            for (int race = 1; race <= 3; race++)
            {
                Play.Race();
                Assert.Equal(race == 3, Play.Crash().Contains("Rate dialog: Like this game?"));
            }
        }
        // Once rated, the answer is saved as the string True, and three more races must not show
        // the prompt.
        Play.Do("rate RATED");
        Assert.Equal("True", PlayerPrefs.GetString("Rated"));
        for (int race = 1; race <= 3; race++)
        {
            Play.Race();
            Assert.DoesNotContain("Rate dialog", Play.Crash());
        }
    }

    [Fact]
    public void ViewScriptsFollowWhatTheyShow()
    {
        Play.Level("Garage");
        var panel = GameObject.Find("panel").transform;
        // The garage panel sits 50 units up and drops to 0 once ADManger.Hide is called and a
        // frame passes.
        Assert.Equal(50, panel.localPosition.y);
        ADManger.Hide();
        Play.Do("wait 0.1");
        Assert.Equal(0, panel.localPosition.y);
        PlayerDate.playerGold = 5;
        Play.Do("wait 0.1");
        // Going from one gold digit to four is expected to move the gold icon 30 units to the
        // right.
        float x = GameObject.Find("goldIcon").transform.localPosition.x;
        PlayerDate.playerGold = 5000;
        Play.Do("wait 0.1");
        Assert.Equal(x + 30, GameObject.Find("goldIcon").transform.localPosition.x);
        var icon = new GameObject();
        icon.transform.localPosition = new Vector3(7, 0, 0);
        // An icon given a UIMatchLabelSize after the fact is expected to keep its x of 7 after a
        // frame.
        icon.AddComponent<UIMatchLabelSize>().label = GameObject.Find("GarageUI/playerGold").GetComponent<UILabel>();
        Play.Do("wait 0.1");
        Assert.Equal(7, icon.transform.localPosition.x);

        var car = Play.Race();
        Play.Do("wait 2");
        // The needle angle is expected to scale linearly, reaching 213 degrees at maximum speed.
        Assert.Equal(213 * car.getMoveSpeed / GameSetting.car_maxMoveSpeed, Pointer(), 3);
        // The main camera is expected to follow ten units behind the car.
        Assert.Equal(car.transform.position.z - 10, Camera.main.transform.position.z, 2);
        var model = Play.Put("Props/Gold", 20, 300).GetComponent<Props>().modelObj.transform;
        var material = Engine.All().First(g => g.name == "ground").renderer.material;
        float turned = model.localEulerAngles.y;
        var offset = material.mainTextureOffset;
        Play.Do("wait 5.1");
        // A prop's model is expected to spin 918 degrees in 5.1 seconds, which is 180 degrees a
        // second, while the ground texture scrolls.
        Assert.Equal(turned + 918, model.localEulerAngles.y, 1);
        Assert.NotEqual(offset, material.mainTextureOffset);
    }
}
