// Stand-in for the Android Native plugin: Google Play Games (connection, leaderboards) and the native rate dialog, printed instead of shown.
using System;
using System.Collections.Generic;

public class SA_Singleton<T> where T : new()
{
    public static readonly T instance = new T();
}

public class GooglePlayConnection
{
    public void connect() { Console.WriteLine("GooglePlayConnection.connect()"); }
}

// Keeps the best score per leaderboard.
public class GooglePlayManager
{
    readonly Dictionary<string, int> best = new Dictionary<string, int>();

    public void submitScoreById(string leaderboardId, int score)
    {
        Console.WriteLine("Leaderboard " + leaderboardId + ": submitted " + score);
        if (!best.ContainsKey(leaderboardId) || score > best[leaderboardId]) best[leaderboardId] = score;
    }

    public void showLeaderBoardById(string leaderboardId)
    {
        // Prints the best score kept in this stub instead of opening the leaderboard screen.
        best.TryGetValue(leaderboardId, out int score);
        Console.WriteLine("Leaderboard " + leaderboardId + ": best " + score);
    }
}

public class CEvent
{
    public EventDispatcher dispatcher;
    public object data;
}

public class EventDispatcher
{
    readonly Dictionary<string, List<Action<CEvent>>> listeners = new Dictionary<string, List<Action<CEvent>>>();

    public void addEventListener(string name, Action<CEvent> listener)
    {
        if (!listeners.ContainsKey(name)) listeners[name] = new List<Action<CEvent>>();
        listeners[name].Add(listener);
    }

    public void removeEventListener(string name, Action<CEvent> listener)
    {
        if (listeners.ContainsKey(name)) listeners[name].Remove(listener);
    }

    public void dispatch(string name, object data)
    {
        if (!listeners.ContainsKey(name)) return;
        foreach (var listener in listeners[name].ToArray()) listener(new CEvent { dispatcher = this, data = data });
    }
}

public enum MNDialogResult { RATED, REMIND, DECLINED }

// Start() prints the dialog and keeps it as the open one, until the host answers it with "complete".
public class MobileNativeRateUs : EventDispatcher
{
    public static MobileNativeRateUs open;
    readonly string title, message, yes, later, no;
    string appleId, androidAppUrl;

    public MobileNativeRateUs(string title, string message, string yes, string later, string no)
    {
        this.title = title; this.message = message; this.yes = yes; this.later = later; this.no = no;
    }

    public void SetAppleId(string id) { appleId = id; }
    public void SetAndroidAppUrl(string url) { androidAppUrl = url; }

    public void Start()
    {
        open = this;
        Console.WriteLine("Rate dialog: " + title + " " + message + " [" + yes + " | " + later + " | " + no + "] " + androidAppUrl);
    }
}

public static class AndroidNative
{
    public static void enableImmersiveMode() { Console.WriteLine("AndroidNative.enableImmersiveMode()"); }
}
