/*
 * Checks game rules directly rather than through clicks: how a final score enters the saved
 * top-five table, and how a bare car's speed answers to the pedals while N2O stays between zero
 * and its maximum.
 */
using UnityEngine;
using Xunit;

public class RuleTests
{
    [Fact]
    public void TopFiveTableTakesANewScoreInItsPlaceKeepsTiesAndIgnoresLowScores()
    {
        Play.Race();
        // Each call reseeds the table with 50, 40, 30, 20 and 10, then ends a race with the given
        // score.
        int[] Finish(int score)
        {
            for (int i = 0; i < 5; i++) PlayerPrefs.SetInt("TopScoreNO." + i, 50 - 10 * i);
            GameDate.gameScore = score;
            GameManger.GameOver();
            return GameManger.GetTopScore();
        }
        // 35 goes in after 40 and pushes out 10; 60 goes first; a tied 30 sits beside the old 30;
        // 5 leaves the table unchanged.
        Assert.Equal(new[] { 50, 40, 35, 30, 20 }, Finish(35));
        Assert.Equal(new[] { 60, 50, 40, 30, 20 }, Finish(60));
        Assert.Equal(new[] { 50, 40, 30, 30, 20 }, Finish(30));
        Assert.Equal(new[] { 50, 40, 30, 20, 10 }, Finish(5));
    }

    [Fact]
    public void PlayerSpeedFollowsThePedalsAndN2OStaysInItsRange()
    {
        Play.Level("Start");
        var car = new GameObject().AddComponent<Car>();
        car.moveSpeed = 40;
        car.accel = 10;
        car.maxN2O = 100;
        GameManger.getCurCar = car;
        GameDate.Init();
        GameDate.gameStatus = GameStatus.Gaming;
        car.Init();
        // A delta of one means each Update counts as one whole second.
        Time.deltaTime = 1;
        float Drive(int seconds)
        {
            for (int i = 0; i < seconds; i++) car.gameObject.SendMessage("Update", null);
            return car.getMoveSpeed;
        }

        // Idling settles at 20, the throttle adds 10 a second up to 40, and the brakes take 20 a
        // second down to 0.
        Assert.Equal(20, Drive(5));
        car.Throttle(true);
        Assert.Equal(30, Drive(1));
        Assert.Equal(40, Drive(5));
        car.Brakes(true);
        Assert.Equal(20, Drive(1));
        Assert.Equal(0, Drive(2));
        Assert.Equal(340, GameDate.gameDistance);
        Assert.Equal(340, GameDate.gameScore);

        // N2O stays at 100 when adding past the maximum and at 0 when taking too much.
        car.N2O += 50;
        Assert.Equal(100, car.N2O);
        car.N2O -= 150;
        Assert.Equal(0, car.N2O);
    }
}
