/*
 * Tests daily quests on the map: progress from found balls, the reward window on the way back to
 * the map, when a new quest is offered, and the end of a quest left undone. Level3 saves level 3
 * with an optional quest string and last-quest time; a time of 0 saves quest_time as null. Times
 * are seconds from MapPlay.Now, so a day is 24 * 3600.
 */
using Xunit;

public class QuestTests
{
    private static string Level3(string quest = null, long lastQuest = 0)
    {
        return MapPlay.Saved(("level", 3), ("daily_quest", quest), ("quest_time", lastQuest == 0 ? null : lastQuest.ToString()));
    }

    [Fact]
    public void FoundBallsCountForTheBallQuestAndTheFinishedQuestPaysAndShowsItsWindowOnTheMap()
    {
        using (var game = MapPlay.Enter(Level3("2;8;" + MapPlay.Now(), MapPlay.Now())))
        {
            Assert.DoesNotContain("QuestWindow", game.Output);
            // A money tap must not count toward the ball quest, so the quest string must still
            // start with "2;8;".
            MapPlay.Tap(game, "money");
            Assert.StartsWith("2;8;", MapPlay.Pref(game, "daily_quest"));
            MapPlay.Tap(game, "ball");
            MapPlay.Tap(game, "ball");
            game.Send("click BackButtonClick");
            // The quest window only appears when the map is entered again from the Menu.
            string shown = game.Run("click OnPlayButttonClick", "wait 1");
            Assert.Contains("+ nameText: \"COLLECT BALLS\"", shown);
            Assert.Contains("+ completeQuestDialogOk [button]: \"GET REWARD\"", shown);
            Assert.Contains("- completeQuestDialogOk", game.Send("click completeQuestDialogOk"));
            game.Send("quit");
            // The finished quest pays 3 silver balls and clears daily_quest from the saved prefs.
            Assert.Equal("3", MapPlay.Pref(game, "silver_balls"));
            Assert.Null(MapPlay.Pref(game, "daily_quest"));
        }
    }

    [Fact]
    public void AQuestOpensFromLevelThreeADayAfterTheLastAndOneNotDoneInItsDayEnds()
    {
        using (var game = MapPlay.Enter(MapPlay.Saved(("level", 2), ("xp", 64), ("gold_balls", 1))))
        {
            Assert.DoesNotContain("getNewQuestWindow", game.Output);
            // the catch brings level 3
            Assert.Contains("+ getNewQuestWindowText: \"NEW DAILY QUEST\"", AchieveTests.CatchWithGold(game));
        }
        // Twenty-three hours after the last quest is too soon, so no new quest window may open.
        using (var game = MapPlay.Enter(Level3(null, MapPlay.Now() - 23 * 3600)))
            Assert.DoesNotContain("getNewQuestWindow", game.Output);
        // A day plus one minute ago is past the quest's day, so the unfinished quest ends without
        // a reward and a new one is offered.
        long dayAgo = MapPlay.Now() - 24 * 3600 - 60;
        using (var game = MapPlay.Enter(Level3("3;9;" + dayAgo, dayAgo)))
        {
            Assert.DoesNotContain("QuestWindow", game.Output);
            MapPlay.Tap(game, "money");
            game.Send("click BackButtonClick");
            Assert.Null(MapPlay.Pref(game, "daily_quest"));
            string shown = game.Run("click OnPlayButttonClick", "wait 1");
            Assert.Contains("+ getNewQuestWindowText: \"NEW DAILY QUEST\"", shown);
            Assert.Contains("+ infoText", shown);
            Assert.DoesNotContain("completeQuestDialog", shown);
            game.Send("quit");
            // The new quest's third field must equal the saved quest_time.
            Assert.Equal(MapPlay.Pref(game, "quest_time"), MapPlay.Pref(game, "daily_quest").Split(';')[2]);
        }
    }
}
