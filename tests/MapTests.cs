/*
 * Tests of the map scene, plus the MapPlay helpers every test file uses to drive a GameProcess.
 * Saved writes a PlayerPrefs.json of default progress and changes into a new folder, and Enter
 * starts the game on it and clicks from the Menu to the map. All, Shown and Tap read or act on the
 * listing the "screen" command prints, where "name @ x y" lines give positions. Pref reads one
 * saved value back from the data folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Xunit;

/// <summary>The map played from the host, most tests from saved progress: a player past the tutorial.</summary>
public static class MapPlay
{
    /// <summary>A data folder whose progress is a named player past the tutorial, with these changes (null removes a key).</summary>
    public static string Saved(params (string key, object value)[] changes)
    {
        // Defaults for a named player past the tutorial; other tests count from values here such
        // as 30 wool balls, 13 XP and 65 needed.
        var ints = new Dictionary<string, object>
        {
            { "first_run", 0 }, { "tutorial", 1 }, { "level", 1 }, { "sex", 1 }, { "money", 5 }, { "wool_balls", 30 },
            { "lure_count", 2 }, { "energy_potion_count", 3 }, { "pvp_count", 10 }, { "xp", 13 }, { "next_level_xp", 65 }
        };
        var strings = new Dictionary<string, object> { { "player_name", "Tom" } };
        // Each change is first removed from both dictionaries, so a key never sits in both. A
        // string value then goes to strings, any other non-null value to ints, and null leaves the
        // key out; a time passed as ToString() text therefore lands in strings.
        foreach (var (key, value) in changes)
        {
            ints.Remove(key);
            strings.Remove(key);
            if (value != null)
                (value is string ? strings : ints)[key] = value;
        }
        string data = GameProcess.NewFolder();
        Directory.CreateDirectory(data);
        // The file always holds the sections ints, floats (empty here) and strings.
        File.WriteAllText(Path.Combine(data, "PlayerPrefs.json"), JsonSerializer.Serialize(new { ints, floats = new { }, strings }));
        return data;
    }

    public static long Now()
    {
        // Unix seconds now, for saved timestamps set relative to the moment a test runs.
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /// <summary>Starts the game, plays from the Menu and waits for the map.</summary>
    public static GameProcess Enter(string data, string parseStore = null, params string[] args)
    {
        var game = new GameProcess(data, null, parseStore, args: args);
        // Ten seconds let the game reach the Menu; one second after the play click lets the map
        // appear.
        game.Run("wait 10", "click OnPlayButttonClick", "wait 1");
        return game;
    }

    /// <summary>The screen positions of the shown objects NAME.</summary>
    public static List<string> All(GameProcess game, string name)
    {
        // Only lines starting with the name and " @ " count, so "cat" does not match catNameText;
        // each result is the remaining "x y" text.
        return game.Send("screen").Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith(name + " @ "))
            .Select(l => l.Substring(name.Length + 3)).ToList();
    }

    /// <summary>What the shown object NAME says, with its button or fill marks.</summary>
    public static string Shown(GameProcess game, string name)
    {
        // The name must be followed by a space or a colon, so "lure" does not match lureTimer;
        // with no match the result is null.
        return game.Send("screen").Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith(name + " ") || l.StartsWith(name + ":"));
    }

    /// <summary>Taps the item NAME farthest from the others, so that the tap hits it alone.</summary>
    public static string Tap(GameProcess game, string name)
    {
        // Each listed line containing " @ " becomes a name (text up to the first space) and the
        // numbers after the last " @ ".
        var shown = game.Send("screen").Split('\n').Select(l => l.Trim()).Where(l => l.Contains(" @ "))
            .Select(l => (name: l.Substring(0, l.IndexOf(' ')), at: l.Substring(l.LastIndexOf(" @ ") + 3).Split(' ').Select(float.Parse).ToArray()))
            .ToList();
        // Each item called name is scored by its smallest Manhattan distance to any other entry,
        // 1000 when there is none, and the highest score wins. A coin 30 pixels from a ball thus
        // loses to one whose nearest neighbor is 80 away. != compares arrays by reference, which
        // leaves out only the item's own entry; First throws if no item has the name.
        var item = shown.Where(a => a.name == name).OrderByDescending(a => shown.Where(b => b.at != a.at)
            .Select(b => Math.Abs(a.at[0] - b.at[0]) + Math.Abs(a.at[1] - b.at[1])).DefaultIfEmpty(1000).Min()).First();
        string at = item.at[0] + " " + item.at[1];
        return game.Run("down " + at, "up " + at);
    }

    public static string Pref(GameProcess game, string key)
    {
        // The file is read as it stands at the call; ints are searched before strings, and the
        // value comes back as text, or null for a missing key.
        var json = JsonDocument.Parse(File.ReadAllText(Path.Combine(game.DataPath, "PlayerPrefs.json"))).RootElement;
        return new[] { "ints", "strings" }.Select(kind => json.GetProperty(kind)).Where(kind => kind.TryGetProperty(key, out _))
            .Select(kind => kind.GetProperty(key).ToString()).FirstOrDefault();
    }
}

public class MapTests
{
    [Fact]
    public void EnteringShowsTheLoadingDialogUntilTheWorldIsReadyThenThePlayerUIAndTheItemsOfTheTile()
    {
        using (var game = MapPlay.Enter(MapPlay.Saved()))
        {
            Assert.Contains("[analytics] game_action map=True", game.Output);
            Assert.Contains("+ loadingDialogTitle: \"FIND CATS\"", game.Output);
            Assert.Contains("- loadingDialogTitle", game.Output);
            Assert.Equal("playerLevelText: \"1\"", MapPlay.Shown(game, "playerLevelText"));
            // 13 of the 65 XP level 1 needs is shown as 20% on the level bar.
            Assert.Equal("playerLevelView [fill 20%]", MapPlay.Shown(game, "playerLevelView"));
            Assert.Equal("playerMoneyText: \"5\"", MapPlay.Shown(game, "playerMoneyText"));
            Assert.Equal("OnCreateLureButtonClick [button]: \"2\"", MapPlay.Shown(game, "OnCreateLureButtonClick"));
            Assert.Equal("OnPvPButtonClick [button]: \"10\"", MapPlay.Shown(game, "OnPvPButtonClick"));
            Assert.Equal("energyBar [fill 100%]", MapPlay.Shown(game, "energyBar"));
            Assert.Equal(4, MapPlay.All(game, "cat").Count);
        }
    }

    [Fact]
    public void HoldingWalksSpendingEnergyAndWithoutEnergyTheDialogOffersAPotionAVideoOrTheShop()
    {
        using (var game = MapPlay.Enter(MapPlay.Saved()))
        {
            var before = MapPlay.All(game, "ball");
            game.Run("down 240 800", "wait 6");
            // Holding for 6 seconds lowers energy from 100% to 94%, and afterwards no ball keeps
            // its earlier screen position.
            Assert.Equal("energyBar [fill 94%]", MapPlay.Shown(game, "energyBar"));
            Assert.Empty(MapPlay.All(game, "ball").Intersect(before));
            game.Send("up 240 800");
            Assert.Equal("energyBar [fill 95%]", MapPlay.Shown(game, "energyBar"));
        }
        // One point of energy, checked at the current time: the walk brings up the dialog with the
        // 3 saved potions.
        string tired = MapPlay.Saved(("energy_count", 1), ("energy_checked_time", MapPlay.Now().ToString()));
        using (var game = MapPlay.Enter(tired))
        {
            Assert.Contains("+ energyCountText: \"x3\"", game.Run("down 240 800", "wait 2", "up 240 800"));
            Assert.Equal("energyBar [fill 1%]", MapPlay.Shown(game, "energyBar"));
            Assert.Contains("[ads] rewardedVideo shown", game.Send("click WatchVideoButtonClick"));
            // The video takes the bar from 1% to 51%, and a potion then fills it, leaving 2
            // potions saved.
            Assert.Equal("energyBar [fill 51%]", MapPlay.Shown(game, "energyBar"));
            game.Send("click UsePotionButtonClick");
            Assert.Equal("energyBar [fill 100%]", MapPlay.Shown(game, "energyBar"));
            game.Send("quit");
            Assert.Equal("2", MapPlay.Pref(game, "energy_potion_count"));
        }
        using (var game = MapPlay.Enter(MapPlay.Saved(("energy_count", 1), ("energy_checked_time", MapPlay.Now().ToString()), ("energy_potion_count", 0))))
        {
            // With no potions the potion button reads BUY BOTTLES and opens PlayerMenu.
            Assert.Contains("UsePotionButtonClick [button]: \"BUY BOTTLES\"", game.Run("down 240 800", "wait 2", "up 240 800"));
            Assert.Contains("[scene PlayerMenu]", game.Send("click UsePotionButtonClick"));
        }
    }

    [Fact]
    public void TappingABallOrCoinsCollectsThemAndTappingACatLeavesTheMapForTheCatchGame()
    {
        using (var game = MapPlay.Enter(MapPlay.Saved()))
        {
            Assert.Contains("- ball", MapPlay.Tap(game, "ball"));
            // Of the 8 balls shown, the tap takes one, leaving 7.
            Assert.Equal(7, MapPlay.All(game, "ball").Count);
            Assert.Contains("+ notifyText: \"+1\"", MapPlay.Tap(game, "money"));
            Assert.Contains("- notifyText", game.Send("wait 1"));
            // The coin raises money from 5 to 6, leaving 19 of 20 coins.
            Assert.Equal("playerMoneyText: \"6\"", MapPlay.Shown(game, "playerMoneyText"));
            Assert.Equal(19, MapPlay.All(game, "money").Count);
            string tapped = MapPlay.Tap(game, "cat");
            Assert.Contains("- playerMoneyText", tapped);
            // The cat tap leaves the map, so no coin or ball is listed any more.
            Assert.Empty(MapPlay.All(game, "money"));
            Assert.Empty(MapPlay.All(game, "ball"));
            game.Send("quit");
            // The ball and coin taken were saved: 30 + 1 wool balls and 5 + 1 coins.
            Assert.Equal("31", MapPlay.Pref(game, "wool_balls"));
            Assert.Equal("6", MapPlay.Pref(game, "money"));
        }
    }

    [Fact]
    public void LeavingForTheMenuKeepsThePlayersPlaceAndThePlayerMenuAndShopOpenTheirScene()
    {
        using (var game = MapPlay.Enter(MapPlay.Saved()))
        {
            game.Run("down 240 800", "wait 6", "up 240 800");
            var there = MapPlay.All(game, "money");
            string menu = game.Send("click BackButtonClick");
            Assert.Contains("[scene Menu]", menu);
            // The ads button is set up exactly once on reaching the Menu.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(menu, "init wazzaps ads button"));
            Assert.DoesNotContain("loadingDialog", game.Run("click OnPlayButttonClick", "wait 1"));
            // The map comes back without the loading dialog, and the coins show where they were
            // before leaving.
            Assert.Equal(there, MapPlay.All(game, "money"));
            Assert.Contains("[scene PlayerMenu]", game.Send("click PlayerMenuButtonClick"));
        }
    }

    [Fact]
    public void EachTileKeepsItsItemsMinusTheTakenOnes()
    {
        using (var game = MapPlay.Enter(MapPlay.Saved()))
        {
            MapPlay.Tap(game, "ball");
            // Balls and cats after one ball is taken, kept to compare after walking away and back.
            var here = MapPlay.All(game, "ball").Concat(MapPlay.All(game, "cat")).ToList();
            game.Run("down 240 800", "wait 6", "up 240 800");
            // Holding at 240 800 for six seconds reaches ground where 8 balls show.
            Assert.Equal(8, MapPlay.All(game, "ball").Count);
            game.Run("down 240 0", "wait 6", "up 240 0", "wait 1");
            // Holding at 240 0 as long walks back, and the items match the earlier list, so the
            // taken ball stays gone.
            Assert.Equal(here, MapPlay.All(game, "ball").Concat(MapPlay.All(game, "cat")));
        }
    }

    [Fact]
    public void EnergyComesBackOnePerHalfMinuteOfTheServersClockUpToFull()
    {
        // A check 300 seconds ago gives 300 / 30 = 10 points back, so 50 becomes 60.
        string at = (MapPlay.Now() - 300).ToString();
        using (var game = MapPlay.Enter(MapPlay.Saved(("energy_count", 50), ("energy_checked_time", at))))
            Assert.Equal("energyBar [fill 60%]", MapPlay.Shown(game, "energyBar"));
        using (var game = MapPlay.Enter(MapPlay.Saved(("energy_count", 95), ("energy_checked_time", at))))
            Assert.Equal("energyBar [fill 100%]", MapPlay.Shown(game, "energyBar"));
        // spent to zero, it comes back from zero; a new player's full energy is kept to the next start
        using (var game = MapPlay.Enter(MapPlay.Saved(("energy_count", 0), ("energy_checked_time", at))))
            Assert.Equal("energyBar [fill 10%]", MapPlay.Shown(game, "energyBar"));
        // A folder with no energy_count key: one run quits, and the next still shows full energy.
        string data = MapPlay.Saved();
        using (var game = MapPlay.Enter(data))
            game.Send("quit");
        using (var game = MapPlay.Enter(data))
            Assert.Equal("energyBar [fill 100%]", MapPlay.Shown(game, "energyBar"));
    }

    [Fact]
    public void HigherLevelsFindFewerItemsAndMoreCoinsAtATap()
    {
        using (var game = MapPlay.Enter(MapPlay.Saved(("level", 20), ("money", 0))))
        {
            // Level 20 with these defaults shows 1 cat, 1 ball and 8 coins.
            Assert.Equal(new[] { 1, 1, 8 }, new[] { "cat", "ball", "money" }.Select(name => MapPlay.All(game, name).Count));
            int sum = 0;
            // the six coins farthest from the other items: a tap on the last ones could hit a cat beside them
            for (int i = 0; i < 6; i++)
            {
                string note = MapPlay.Tap(game, "money").Split('\n').First(l => l.StartsWith("+ notifyText"));
                game.Send("wait 1");
                // A note such as + notifyText: "+3" is cut after the second "+", searched from
                // index 2 past the leading marker, and its closing quote trimmed, giving 3.
                int coins = int.Parse(note.Substring(note.IndexOf('+', 2) + 1).TrimEnd('"'));
                Assert.InRange(coins, 1, 4);
                sum += coins;
            }
            game.Send("quit");
            // Money started at 0, so the saved money equals the sum of the six notes.
            Assert.Equal(sum.ToString(), MapPlay.Pref(game, "money"));
        }
    }
}
