using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as a user does, through Program.Do, and reads what the user would see.
public static class Play
{
    /// <summary>
    /// Runs once, before the first Play call of any test; every test then shares this game state,
    /// so tests must not run in parallel.
    /// </summary>
    static Play()
    {
        Program.Start();
    }

    // Runs the commands and returns what they printed.
    public static string Do(params string[] lines)
    {
        // Output is captured only while the commands run and restored in finally, so a throwing
        // command leaves later output going to the console.
        var printed = new StringWriter();
        var console = Console.Out;
        Console.SetOut(printed);
        try
        {
            foreach (var line in lines) Program.Do(line);
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }

    public static void Level(string name)
    {
        Application.LoadLevel(name);
        // A load takes effect at the end of a frame, so one short wait lets the new level come up.
        Do("wait 0.1");
    }

    // A race on the car the garage chose, past the countdown, on the shoulder where no traffic drives.
    public static Car Race()
    {
        Level("Garage");
        Level("Game");
        Do("tilt 1", "wait 4.5");
        Assert.Equal(GameStatus.Gaming, GameDate.gameStatus);
        return GameManger.getCurCar;
    }

    // Puts a prop or a traffic car just ahead of the player's car.
    public static GameObject Put(GameObject obj, float x, float dz)
    {
        var car = GameManger.getCurCar.transform.position;
        obj.transform.position = new Vector3(x, 0, car.z + dz);
        return obj;
    }

    public static GameObject Put(string prop, float x, float dz)
    {
        return Put(ObjectPool.AddObject(ObjectType.Props, (GameObject)Resources.Load(prop), Vector3.zero), x, dz);
    }

    public static string Crash()
    {
        // The first traffic car is moved one unit ahead in the player's lane, and a 0.1 s wait
        // lets the collision happen.
        Put(LoadScene.inter.getSceneCar[0].gameObject, GameManger.getCurCar.transform.position.x, 1);
        return Do("wait 0.1");
    }

    public static string Label(string path)
    {
        var go = GameObject.Find(path);
        // null when the object is missing or not active.
        return go == null ? null : go.GetComponent<UILabel>().text;
    }

    public static float Slider(string path)
    {
        return GameObject.Find(path).GetComponent<UISlider>().value;
    }

    public static bool Shown(string path)
    {
        return GameObject.Find(path) != null;
    }
}
