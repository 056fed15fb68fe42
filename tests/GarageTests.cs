/*
 * Drives the start menu, garage and scene-select screens with simulated clicks and waits, then
 * reads the labels, sliders and shown objects a player would see. The checks cover browsing the
 * car cycle and its stat bars, refusing a locked or unaffordable car, buying one with saved gold,
 * and the path through the Loading level into the chosen Game environment.
 */
using UnityEngine;
using Xunit;

public class GarageTests
{
    /// <summary>
    /// Reaching Car01 depends on repeated next clicks landing on it, so each test starts from the
    /// same car whatever the garage showed first.
    /// </summary>
    static void ShowCar01()
    {
        Play.Level("Start");
        Play.Do("click startGameButton", "wait 0.1");
        while (Play.Label("GarageUI/carName") != "Car01") Play.Do("click nextButton");
    }

    [Fact]
    public void GarageBrowsesBuysAndGuardsLockedCars()
    {
        ShowCar01();
        Assert.False(Play.Shown("GarageUI/carPrice"));
        Assert.False(Play.Shown("GarageUI/lockObj"));
        Play.Do("click nextButton");
        Assert.Equal("Car02", Play.Label("GarageUI/carName"));
        Assert.Equal("500", Play.Label("GarageUI/carPrice"));
        Assert.True(Play.Shown("GarageUI/lockObj"));
        // Each stat bar is expected to be the car's value over a fixed maximum, so 50 of 120 gives
        // about 0.417, compared to three decimal places.
        Assert.Equal(50 / 120f, Play.Slider("GarageUI/speedBar"), 3);
        Assert.Equal(15 / 40f, Play.Slider("GarageUI/accelBar"), 3);
        Assert.Equal(25 / 50f, Play.Slider("GarageUI/shiftSpeedBar"), 3);
        Assert.Equal(150 / 300f, Play.Slider("GarageUI/n2oBar"), 3);
        // Two more next clicks after Car02 come back to Car01, so the cycle holds three cars, and
        // previous from Car01 wraps round to Car03.
        Play.Do("click nextButton", "click nextButton");
        Assert.Equal("Car01", Play.Label("GarageUI/carName"));
        Play.Do("click previousButton");
        Assert.Equal("Car03", Play.Label("GarageUI/carName"));

        // With 600 gold, Car03 is still too dear and the gold label stays x600; playing that
        // locked car shows a tip instead of opening SceneSelectUI.
        PlayerDate.playerGold = 600;
        Play.Do("click buyButton");
        Assert.Equal("Not enough gold!", Play.Label("TipUI/text"));
        Assert.Equal("x600", Play.Label("GarageUI/playerGold"));
        Play.Do("click TipUI/closeButton", "click playButton");
        Assert.Equal("This car is locked!", Play.Label("TipUI/text"));
        Assert.False(Play.Shown("SceneSelectUI"));

        // Going back to Car02 and buying it costs 500, so 600 falls to 100, and the test expects
        // that same 100 saved under PlayerGold.
        Play.Do("click previousButton", "click buyButton");
        Assert.Equal("Purchase successful!", Play.Label("TipUI/text"));
        Assert.Equal("x100", Play.Label("GarageUI/playerGold"));
        Assert.False(Play.Shown("GarageUI/lockObj"));
        Assert.Equal(100, PlayerPrefs.GetInt("PlayerGold"));
        // After a little over three seconds, the tip is expected to have closed without a click.
        Play.Do("wait 3.1");
        Assert.False(Play.Shown("TipUI"));
        // Reloading the garage is expected to open on the car just bought, now shown without a
        // price.
        Play.Level("Garage");
        Assert.Equal("Car02", Play.Label("GarageUI/carName"));
        Assert.False(Play.Shown("GarageUI/carPrice"));

        Assert.Contains("level Start", Play.Do("click backButton", "show"));
    }

    [Fact]
    public void SceneSelectLeadsThroughLoadingToTheChosenEnvironment()
    {
        ShowCar01();
        Play.Do("click playButton");
        Assert.True(Play.Shown("SceneSelectUI"));
        Play.Do("click SceneSelectUI/closeButton");
        Assert.False(Play.Shown("SceneSelectUI"));

        // "show" prints the current level, so its output confirms the stop at Loading before the
        // wait reaches Game.
        Assert.Contains("level Loading", Play.Do("click playButton", "click scene02", "show"));
        Assert.Contains("level Game", Play.Do("wait 0.6", "show"));
        Assert.True(Play.Shown("EnvironmentSetting/night"));
        Assert.False(Play.Shown("EnvironmentSetting/day"));

        ShowCar01();
        Play.Do("click playButton", "click scene01", "wait 0.6");
        Assert.Equal("Game", Application.loadedLevelName);
        Assert.True(Play.Shown("EnvironmentSetting/day"));
        Assert.False(Play.Shown("EnvironmentSetting/night"));
    }
}
