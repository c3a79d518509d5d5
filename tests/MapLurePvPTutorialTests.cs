/*
 * Tests of the map's lures, PvP attempts, name and sex window, tutorial, start from a cat
 * notification, and timers kept across restarts. Each test enters the map with MapPlay.Enter, from
 * a folder made by MapPlay.Saved or from a new empty one. It then checks the printed +/- changes,
 * the shown texts and, after "quit", the saved prefs. Timer tests write start times relative to
 * MapPlay.Now, and Left turns a shown countdown into seconds.
 */
using Xunit;

public class MapLurePvPTutorialTests
{
    /// <summary>Seconds a countdown "m:ss" shows.</summary>
    private static int Left(GameProcess game, string timer)
    {
        string shown = MapPlay.Shown(game, timer);
        // Everything after the first quote, with the closing quote trimmed, is split at the colon:
        // lureTimer: "2:00" gives 2 and 00, so 2 × 60 + 0 = 120.
        var time = shown.Substring(shown.IndexOf('"') + 1).TrimEnd('"').Split(':');
        return int.Parse(time[0]) * 60 + int.Parse(time[1]);
    }

    [Fact]
    public void ALureSpentDrawsCatsForTwoMinutesAndWithoutLuresTheDialogLeadsToTheShop()
    {
        using (var game = MapPlay.Enter(MapPlay.Saved()))
        {
            string created = game.Send("click OnCreateLureButtonClick");
            // The lure lands at 240 400 with a two-minute timer, and the button's count drops from
            // the saved 2 to 1.
            Assert.Contains("+ lure @ 240 400", created);
            Assert.Contains("+ lureTimer: \"2:00\"", created);
            Assert.Equal("OnCreateLureButtonClick [button]: \"1\"", MapPlay.Shown(game, "OnCreateLureButtonClick"));
            // These defaults show 4 cats on entry; 5 show right after the lure, 6 after 31
            // seconds.
            Assert.Equal(5, MapPlay.All(game, "cat").Count);
            game.Send("wait 31");
            Assert.Equal(6, MapPlay.All(game, "cat").Count);
            // 31 + 90 = 121 seconds passes the timer's 120, so the timer and the lure go, leaving
            // 8 cats.
            Assert.Contains("- lureTimer", game.Send("wait 90"));
            Assert.Empty(MapPlay.All(game, "lure"));
            Assert.Equal(8, MapPlay.All(game, "cat").Count);
            game.Send("quit");
            Assert.Equal("1", MapPlay.Pref(game, "lure_count"));
        }
        using (var game = MapPlay.Enter(MapPlay.Saved(("lure_count", 0))))
        {
            // With no lures the button opens a dialog instead of placing one, and the dialog's OK
            // opens the PlayerMenu scene.
            Assert.Contains("+ addLureDialogText: \"YOU DON'T HAVE ENOUGH LURES.\\nDO YOU WANNA GO TO THE SHOP AND BY IT?\"",
                game.Send("click OnCreateLureButtonClick"));
            Assert.Contains("[scene PlayerMenu]", game.Send("click addLureDialogOk"));
        }
    }

    [Fact]
    public void PvPOpensTheBattleWhileAttemptsRemainElseAVideoAddsTwo()
    {
        using (var game = MapPlay.Enter(MapPlay.Saved()))
        {
            // The default 10 attempts let the button open BattleScene and log the analytics event.
            string battle = game.Send("click OnPvPButtonClick");
            Assert.Contains("[analytics] pvp_mode_activated", battle);
            Assert.Contains("[scene BattleScene]", battle);
        }
        using (var game = MapPlay.Enter(MapPlay.Saved(("pvp_count", 0))))
        {
            // With no attempts a 30:00 countdown shows on entry; the button opens a dialog whose
            // OK plays a rewarded video and gives 2 attempts.
            Assert.Contains("+ pvpTimer: \"30:00\"", game.Output);
            Assert.Contains("+ pvpAddCountWindowText: \"YOU DON'T HAVE ARENA'S EVENTS", game.Send("click OnPvPButtonClick"));
            Assert.Contains("[ads] rewardedVideo shown", game.Send("click pvpAddCountWindowOk"));
            Assert.Equal("OnPvPButtonClick [button]: \"2\"", MapPlay.Shown(game, "OnPvPButtonClick"));
        }
    }

    [Fact]
    public void APlayerWithoutNameOrSexChoosesThemOnceAndANameTakenInTheCloudIsRefused()
    {
        // Both processes get this new cloud file, so a name saved by the first is seen by the
        // second.
        string cloud = GameProcess.NewFolder() + "-cloud.json";
        using (var bob = new GameProcess(MapPlay.Saved(("player_name", "Bob")), null, cloud))
            bob.Run("wait 10", "quit");
        // The name "Player" and no sex key (null drops the key in Saved) make the game ask for
        // both.
        using (var game = MapPlay.Enter(MapPlay.Saved(("player_name", "Player"), ("sex", null)), cloud))
        {
            Assert.Contains("+ playerSexWindowText: \"CHOOSE CHARACTER\"", game.Output);
            game.Run("type playerNameField Bob", "click SelectFemale");
            // Bob is already in the cloud, so the name is refused with a label that goes after 2
            // seconds.
            Assert.Contains("+ alreadyUsedNameLabel: \"ALREADY USED :(\"", game.Send("click playerSexWindowOk"));
            Assert.Contains("- alreadyUsedNameLabel", game.Send("wait 2"));
            // The female choice made before the refusal is still shown.
            Assert.Equal("SelectFemale [button off]", MapPlay.Shown(game, "SelectFemale"));
            Assert.Contains("- playerSexWindowText", game.Run("type playerNameField Ann", "click playerSexWindowOk", "wait 1"));
            game.Send("quit");
            Assert.Equal("Ann", MapPlay.Pref(game, "player_name"));
            // Ann is kept, and female is saved as sex 2.
            Assert.Equal("2", MapPlay.Pref(game, "sex"));
            // Entering again with the same data and cloud shows no window, so the choice is asked
            // only once.
            using (var again = MapPlay.Enter(game.DataPath, cloud))
                Assert.DoesNotContain("playerSexWindow", again.Output);
        }
    }

    [Fact]
    public void AFirstRunPlaysTheTutorialStepsAndAfterTheLastOneTheNormalMap()
    {
        // A new empty folder has no saved prefs, so the game starts as a first run, with the
        // tutorial and without the lure button.
        using (var game = MapPlay.Enter(GameProcess.NewFolder()))
        {
            Assert.Contains("+ tutorialInfoWindowText: \"MOVE FINGER TO MOVE PLAYER\"", game.Output);
            Assert.DoesNotContain("OnCreateLureButtonClick", game.Output);
            game.Send("click tutorialInfoWindowOk");
            // Holding at 240 800 for a second moves the player, which brings the tutorial to its
            // lure step.
            Assert.Contains("+ tutorialInfoWindowText: \"USE FOOD TO LURE CATS\"", game.Run("down 240 800", "wait 1", "up 240 800"));
            string lured = game.Send("click tutorialInfoWindowOk");
            // The lure step places a lure and a single cat; the saved lure count is then 1.
            Assert.Contains("+ lure @ ", lured);
            Assert.Single(MapPlay.All(game, "cat"));
            game.Send("quit");
            Assert.Equal("1", MapPlay.Pref(game, "lure_count"));
        }
        // tutorial 0 at step 3 enters on the tutorial's end window, with no cat until its OK.
        using (var game = MapPlay.Enter(MapPlay.Saved(("tutorial", 0), ("tutorial_step", 3))))
        {
            Assert.Contains("+ tutorialEndedWindowText: \"LET'S FIND ALL CATS! COLLECT THEM ALL!\"", game.Output);
            Assert.Empty(MapPlay.All(game, "cat"));
            string ended = game.Send("click tutorialEndedWindowOk");
            // The OK brings back the lure button and the 4 cats of a normal map, and tutorial is
            // saved as 1.
            Assert.Contains("+ OnCreateLureButtonClick [button]", ended);
            Assert.Equal(4, MapPlay.All(game, "cat").Count);
            game.Send("quit");
            Assert.Equal("1", MapPlay.Pref(game, "tutorial"));
        }
    }

    [Fact]
    public void OpenedFromACatNotificationTheMapGivesACatNearThePlayer()
    {
        var notified = MapPlay.Saved(("cat_notification_id", "1;2;3;-1"), ("cat_notification_time", "1;1;1"));
        // The saved notification id and time lists plus the "--notification 2" argument make the
        // map show a cat at 415 575.
        using (var game = MapPlay.Enter(notified, null, "--notification", "2"))
            Assert.Contains("415 575", MapPlay.All(game, "cat"));
    }

    [Fact]
    public void TimersCountGameTimeWhileTheMapRunsAndCatchUpTheServersClockAcrossARestart()
    {
        long now = MapPlay.Now();
        // The lure began 60 seconds ago for 100 seconds, so about 40 should remain; the range
        // allows for the time spent entering.
        using (var game = MapPlay.Enter(MapPlay.Saved(("lure_timer_info", (now - 60) + ";100"))))
        {
            Assert.InRange(Left(game, "lureTimer"), 30, 40);
            Assert.Contains("lure @ 240 400", MapPlay.Shown(game, "lure"));
            int left = Left(game, "lureTimer");
            game.Send("wait 10");
            // Ten seconds of waiting take 10 or 11 seconds off.
            Assert.InRange(Left(game, "lureTimer"), left - 11, left - 10);
            // The pause, the resume and 20 seconds in the Menu take at most 3 more seconds off,
            // not 20.
            game.Run("pause", "resume", "click BackButtonClick", "wait 20", "click OnPlayButttonClick", "wait 1");
            Assert.InRange(Left(game, "lureTimer"), left - 13, left - 10);
        }
    }

    [Fact]
    public void PvPAttemptsComeBackWhenTheTimerEndsAlsoWhileTheGameWasClosed()
    {
        long now = MapPlay.Now();
        // The PvP timer began 1790 seconds ago and lasts 1800, so 10 seconds remain; waiting 12
        // ends it and the attempts return to 3.
        using (var game = MapPlay.Enter(MapPlay.Saved(("pvp_count", 0), ("pvp_timer_info", (now - 1790) + ";1800"))))
        {
            Assert.Equal("OnPvPButtonClick [button]: \"0\"", MapPlay.Shown(game, "OnPvPButtonClick"));
            Assert.Contains("- pvpTimer", game.Send("wait 12"));
            Assert.Equal("OnPvPButtonClick [button]: \"3\"", MapPlay.Shown(game, "OnPvPButtonClick"));
        }
        // A timer begun 2000 seconds ago ended while the game was closed, so the 3 attempts
        // already show on entry.
        using (var game = MapPlay.Enter(MapPlay.Saved(("pvp_count", 0), ("pvp_timer_info", (now - 2000) + ";1800"))))
            Assert.Equal("OnPvPButtonClick [button]: \"3\"", MapPlay.Shown(game, "OnPvPButtonClick"));
    }

    [Fact]
    public void ATutorialRestartedGoesOnFromItsStep()
    {
        using (var game = MapPlay.Enter(GameProcess.NewFolder()))
        {
            // This run quits after the first step's move, before the lure step's OK.
            game.Run("click tutorialInfoWindowOk", "down 240 800", "wait 1", "up 240 800", "quit");
            using (var again = MapPlay.Enter(game.DataPath))
            {
                // The second run resumes at the lure step; its OK and quit finish the tutorial.
                Assert.Contains("+ tutorialInfoWindowText: \"USE FOOD TO LURE CATS\"", again.Output);
                again.Run("click tutorialInfoWindowOk", "quit");
            }
            using (var again = MapPlay.Enter(game.DataPath))
            {
                // The third run shows no tutorial window but keeps the lure at 240 400 and the
                // single cat.
                Assert.DoesNotContain("tutorialInfoWindow", again.Output);
                Assert.Contains("lure @ 240 400", MapPlay.Shown(again, "lure"));
                Assert.Single(MapPlay.All(again, "cat"));
            }
        }
    }
}
