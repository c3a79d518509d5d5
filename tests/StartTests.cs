/*
 * Tests start-up and saving with separate processes that share one data folder: the splash order,
 * the first-run notification, the session counter and the system language. The number in
 * start_session shows whether the run before was saved. It goes up after a quit or a pause, stays
 * the same after a kill, and starts over with --clear-settings. SaveTests reads the prefs file
 * into flat key/value pairs and compares what two runs wrote.
 */
using System.Text.RegularExpressions;
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstRunShowsTheSplashScreensThenTheMenuAndASecondStartFindsTheProgress()
    {
        string data;
        using (var game = new GameProcess())
        {
            data = game.DataPath;
            string shown = game.Send("wait 10");
            // Singleline lets .* run across lines, so the regex checks that both splash screens
            // come before the Menu and its Play button.
            Assert.Matches(new Regex("splash1Text1.*splash2Text1.*\\[scene Menu\\].*OnPlayButttonClick \\[button\\]: \"PLAY\"", RegexOptions.Singleline), shown);
            Assert.Contains("notification 1 in 43200 s: Next to you is walking a cat!", shown);
            Assert.Contains("start_session=Session_2", shown);
            Assert.Contains("menuFreeCoinsText: \"FOR AD WATCHING\"", game.Send("screen"));
            game.Send("quit");
        }
        using (var game = new GameProcess(data))
        {
            string shown = game.Send("wait 10");
            Assert.Contains("start_session=Session_3", shown);
            // The notification is scheduled only on the first run, so the second start must not
            // schedule it again.
            Assert.DoesNotContain("notification", shown);
        }
        using (var game = new GameProcess(data, args: "--clear-settings"))
            Assert.Contains("start_session=Session_2", game.Send("wait 10"));
    }

    [Fact]
    public void ARussianSystemStartsInRussian()
    {
        using (var game = new GameProcess(language: "ru_RU.UTF-8"))
            Assert.Contains("OnPlayButttonClick [button]: \"ИГРАТЬ\"", game.Send("wait 10"));
    }

    [Fact]
    public void ProgressIsSavedOnPauseAndQuitButNotWhenTheAppIsKilled()
    {
        using (var game = new GameProcess())
        {
            game.Send("wait 10");
            // A kill without quit saves nothing, so the next start shows Session_1 again; pause
            // then kill does save, so the third start shows Session_2.
            game.Kill();
            using (var second = new GameProcess(game.DataPath))
            {
                Assert.Contains("start_session=Session_1", second.Send("wait 10"));
                second.Send("pause");
                second.Kill();
            }
            using (var third = new GameProcess(game.DataPath))
                Assert.Contains("start_session=Session_2", third.Send("wait 10"));
        }
        // a cloud save that failed at the start (no cloud file can be written) leaves quitting to save
        string data = MapPlay.Saved();
        using (var game = new GameProcess(data, parseStore: System.IO.Path.Combine(data, "PlayerPrefs.json", "cloud.json")))
        {
            game.Run("wait 10", "quit");
            // If last_time_played is set, the quit wrote the prefs even though the cloud save had
            // failed.
            Assert.NotNull(MapPlay.Pref(game, "last_time_played"));
        }
    }
}

public class SaveTests
{
    /// <summary>
    /// The file groups prefs in one object per kind; the groups are merged into one dictionary by
    /// name, so if a name appears in two groups the later value is kept.
    /// </summary>
    private static System.Collections.Generic.Dictionary<string, string> Prefs(string dataPath)
    {
        var json = System.Text.Json.JsonDocument.Parse(System.IO.File.ReadAllText(System.IO.Path.Combine(dataPath, "PlayerPrefs.json")));
        var prefs = new System.Collections.Generic.Dictionary<string, string>();
        foreach (var kind in json.RootElement.EnumerateObject())
            foreach (var pref in kind.Value.EnumerateObject())
                prefs[pref.Name] = pref.Value.ToString();
        return prefs;
    }

    [Fact]
    public void WhatIsSavedReadsBackEqual()
    {
        using (var game = new GameProcess())
        {
            game.Run("wait 10", "quit");
            var first = Prefs(game.DataPath);
            Assert.Equal("30", first["wool_balls"]);
            Assert.Equal("10", first["energy_potion_count"]);
            Assert.Equal("10", first["pvp_count"]);
            using (var second = new GameProcess(game.DataPath))
                second.Run("wait 10", "quit");
            var again = Prefs(game.DataPath);
            // These three values change from run to run, so they are dropped from both sides;
            // every other saved value must read back unchanged.
            foreach (var key in new[] { "total_session_count", "last_time_played", "stock_dialog_counter" })
            {
                first.Remove(key);
                again.Remove(key);
            }
            Assert.Equal(first, again);
        }
    }
}
