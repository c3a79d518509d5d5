/*
 * Tests the PlayerMenu scene reached from the map: achievement progress and details, the cat
 * collection, the free-coins button and the PvP battle list. Each test builds saved prefs with
 * MapPlay.Saved, enters the map with them and clicks through, checking the screen dump.
 * InPlayerMenu asserts the scene switch before it returns, so a failed entry shows up there and
 * not as a confusing later assert.
 */
using Xunit;

public class PlayerMenuTests
{
    /// <summary>
    /// Each tuple is a pref key and its saved value, passed on to MapPlay.Saved.
    /// </summary>
    private static GameProcess InPlayerMenu(params (string key, object value)[] saved)
    {
        var game = MapPlay.Enter(MapPlay.Saved(saved));
        Assert.Contains("[scene PlayerMenu]", game.Send("click PlayerMenuButtonClick"));
        return game;
    }

    [Fact]
    public void ThePanelShowsEachAchievementsProgressAndAClickOpensItsDetails()
    {
        // achieve_3 must show 12 of 30, a 40% fill with "12/30" in its details, and achieve_1 must
        // show a full bar with "COMPLETED".
        using (var game = InPlayerMenu(("level", 5), ("achieve_1", "1;1;0"), ("achieve_3", "0;12;0")))
        {
            string panel = game.Send("screen");
            Assert.Contains("  playerAchievs1 [button]\n    achImage\n    achNameText: \"THE FIRST GOLD!\"\n    achProgress [fill 100%]", panel);
            Assert.Contains("  playerAchievs3 [button]\n    achImage\n    achNameText: \"A SCHARF CAN BE\"\n    achProgress [fill 40%]", panel);
            Assert.Contains("  playerAchievs11 [button]", panel);
            string details = game.Send("click playerAchievs3");
            Assert.Contains("+ achProgress [fill 40%]\n+ achDescrText: \"Spend 30 any balls\"\n+ progressText: \"12/30\"", details);
            game.Send("click achieveDetailWindowClose");
            Assert.Contains("+ progressText: \"COMPLETED\"", game.Send("click playerAchievs1"));
        }
    }

    [Fact]
    public void TheCollectionShowsCaughtCatsWithTheirCountsTheOthersUnknownAndHidesThoseAboveTheLevel()
    {
        // Cat 1 has 1500 caught and must show "1k", cat 3 shows its plain count of 2, and cat 61
        // shows its element with an empty name line.
        using (var game = InPlayerMenu(("player_cats", "1:1500;3:2;61:1")))
        {
            string shown = game.Send("screen");
            Assert.Contains("  catCollectionElement1 [button]\n    catName: \"SNOW CAT\"\n    catsCount: \"1k\"", shown);
            Assert.Contains("  catCollectionElement3 [button]\n    catName: \"YELLOW CAT\"\n    catsCount: \"2\"\n", shown);
            Assert.Contains("  catCollectionElement61 [button]\n    catName\n  catCollectionElement62", shown);
            Assert.Contains("  catCollectionElement5 [button off]\n    catName: \"HIDDEN CAT\"", shown);
            // The trailing space keeps this from matching catCollectionElement20 to 29.
            Assert.DoesNotContain("catCollectionElement2 ", shown);
            Assert.Contains("selected cat 3", game.Send("click catCollectionElement3"));
            // A button shown as off must refuse the click, and the game reports that as "is off".
            Assert.Contains("catCollectionElement5 is off", game.Send("click catCollectionElement5"));
        }
    }

    [Fact]
    public void OpeningTellsTheAnalyticsAndShowsTheFreeCoinsAvailable()
    {
        using (var game = MapPlay.Enter(MapPlay.Saved()))
        {
            string opened = game.Send("click PlayerMenuButtonClick");
            Assert.Contains("[analytics] game_action player_menu=True", opened);
            Assert.Contains("+ OnWatchVideoButtonClick [button]\n+ freeCoinsText: \"GET FREE COINS!\"", opened);
        }
    }

    [Fact]
    public void AClickOnTheFreeCoinsButtonPaysAfterTheVideoAndRestartsTheWait()
    {
        using (var game = InPlayerMenu())
        {
            string paid = game.Send("click OnWatchVideoButtonClick");
            Assert.Contains("[ads] rewardedVideo shown", paid);
            // Right after a reward the countdown shows the full 5:00 and the button is off.
            Assert.Contains("OnWatchVideoButtonClick [button off]\n    freeCoinsText: \"AVAILABLE THROUGH  5:00\"", game.Send("screen"));
            game.Send("quit");
            // The pref is read after quit, because quit is what writes it to disk.
            Assert.Equal("55", MapPlay.Pref(game, "money"));
        }
    }

    [Fact]
    public void TheFreeCoinsButtonCountsDownAndComesOn()
    {
        // With 25 seconds saved, one second later the text must show 0:1x or 0:2x, and 25 seconds
        // after that the button must be back on.
        using (var game = InPlayerMenu(("free_money_tick", 25)))
        {
            game.Send("wait 1");
            Assert.Matches("OnWatchVideoButtonClick \\[button off\\]\n +freeCoinsText: \"AVAILABLE THROUGH  0:[12][0-9]\"", game.Send("screen"));
            game.Send("wait 25");
            Assert.Contains("OnWatchVideoButtonClick [button]\n    freeCoinsText: \"GET FREE COINS!\"", game.Send("screen"));
        }
    }

    [Fact]
    public void PvPOpensTheBattleWithTheCaughtCatsStrengthAndAClickSelectsOne()
    {
        // The PvP counts are not the caught numbers: cat 1, with 1500 caught, must show 32, and
        // cat 3, with 2 caught, must show 24.
        using (var game = MapPlay.Enter(MapPlay.Saved(("level", 10), ("player_cats", "1:1500;3:2;36:1"))))
        {
            string battle = game.Send("click OnPvPButtonClick");
            Assert.Contains("+ catCollectionElement36 [button]\n+ catName: \"SCARCAT\"\n+ catsCount: \"43\"", battle);
            Assert.Contains("+ catCollectionElement1 [button]\n+ catName: \"SNOW CAT\"\n+ catsCount: \"32\"", battle);
            Assert.Contains("+ catCollectionElement3 [button]\n+ catName: \"YELLOW CAT\"\n+ catsCount: \"24\"", battle);
            Assert.Contains("selected cat 3", game.Send("click catCollectionElement3"));
        }
    }
}
