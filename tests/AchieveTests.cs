using System.Collections.Generic;
using System.Linq;
using Xunit;

public class AchieveTests
{
    private static ComplexAchive FirstAttemptCatch()
    {
        return new ComplexAchive(9, AchieveTimeDelay.TIME, 0,
            new Dictionary<PlayerAction, int> { { PlayerAction.CATCH_CAT, 0 }, { PlayerAction.CATCH_ATTEMPT, 0 } },
            new Dictionary<PlayerAction, int> { { PlayerAction.CATCH_CAT, 1 }, { PlayerAction.CATCH_ATTEMPT, 1 } },
            1, new AchieveReward { typeOfBall = BallType.WOOL, ballsCount = 10 }, false);
    }

    [Fact]
    public void ASimpleOneCountsItsActionAComplexOneAnExactMatchAndATimedOneStartsOverWhenItsTimeIsOut()
    {
        var simple = new SimpleAchive(11, AchieveTimeDelay.TIME, 43200, PlayerAction.CATCH_CAT, 2, new AchieveReward(), false);
        Assert.False(simple.IsMadeOf(PlayerAction.SPEND_BALL));
        simple.Count(PlayerAction.CATCH_CAT);
        simple.startTime = 1000;
        Assert.Equal(0.5f, simple.GetProgress());
        Assert.False(simple.IsTimeOut(1000 + 43199));
        Assert.True(simple.IsTimeOut(1000 + 43200));
        simple.Count(PlayerAction.CATCH_CAT);
        Assert.True(simple.IsReached());
        simple.StartOver();
        Assert.Equal(0, simple.currCount);
        var lifelong = new SimpleAchive(3, AchieveTimeDelay.BASE, 0, PlayerAction.SPEND_BALL, 30, new AchieveReward(), false) { startTime = 1 };
        Assert.False(lifelong.IsTimeOut(long.MaxValue));

        // a cat caught with the second attempt is no step; the next game counts anew
        var complex = FirstAttemptCatch();
        complex.Count(PlayerAction.CATCH_ATTEMPT);
        complex.Count(PlayerAction.CATCH_ATTEMPT);
        complex.Count(PlayerAction.CATCH_CAT);
        Assert.False(complex.IsReached());
        complex.StartOver();
        complex.Count(PlayerAction.CATCH_ATTEMPT);
        Assert.False(complex.IsMadeOf(PlayerAction.SPEND_BALL));
        complex.Count(PlayerAction.CATCH_CAT);
        Assert.True(complex.IsReached());

        // the saved progress, the actions' counts with it, reads back
        var saved = FirstAttemptCatch();
        saved.Read(complex.Write());
        Assert.Equal(complex.Write(), saved.Write());
        Assert.Equal("0;1;0;1;1", saved.Write());
    }

    /// <summary>A catch game won with the golden ball, which does not miss.</summary>
    internal static string CatchWithGold(GameProcess game)
    {
        MapPlay.Tap(game, "cat");
        game.Run("wait 1", "click SelectNext", "click SelectNext");
        var (x, y) = game.PositionOf("goldBall");
        var (catX, catY) = game.PositionOf("gameCat");
        return game.Run("down " + x + " " + y, "up " + catX + " " + catY, "wait 3");
    }

    [Fact]
    public void SpendingAndCatchingCountAndACompletedAchievementPaysShowsItsWindowOnceAndIsSavedDone()
    {
        long now = MapPlay.Now();
        using (var game = MapPlay.Enter(MapPlay.Saved(("level", 5), ("gold_balls", 2), ("quest_time", now.ToString()), ("daily_quest", "1;0;" + now))))
        {
            string first = CatchWithGold(game);
            Assert.Contains("+ nameText: \"THE FIRST GOLD!\"", first);
            Assert.Contains("+ rewardCountText: \"50\"", first);
            game.Run("click completeAchieveDialogOk", "click OnBackToMapButtonClick", "wait 1", "down 240 800", "wait 6", "up 240 800", "wait 1");
            string second = CatchWithGold(game);
            Assert.Contains("+ nameText: \"KITTY!\"", second);
            Assert.DoesNotContain("FIRST GOLD", second);
            game.Send("quit");
            Assert.Equal("85", MapPlay.Pref(game, "wool_balls"));
            Assert.StartsWith("1;1;", MapPlay.Pref(game, "achieve_1"));
            Assert.StartsWith("0;2;", MapPlay.Pref(game, "achieve_3"));
            Assert.StartsWith("1;2;", MapPlay.Pref(game, "daily_quest"));
        }
    }

    [Fact]
    public void ATimedAchievementStartsOverWhenItsTimeIsOutElseCompletesAndACatchCountsForTheCatQuest()
    {
        long now = MapPlay.Now();
        var saved = Enumerable.Range(1, 10).Select(id => ("achieve_" + id, (object)(id < 9 ? "1;1;0" : "1;1;0;1;1")))
            .Concat(new (string, object)[] { ("level", 5), ("gold_balls", 1), ("quest_time", now.ToString()), ("daily_quest", "4;9;" + now) });
        using (var game = MapPlay.Enter(MapPlay.Saved(saved.Append(("achieve_11", "0;49;" + (now - 43200 - 60))).ToArray())))
        {
            Assert.DoesNotContain("completeAchieveDialog", CatchWithGold(game));
            string map = game.Run("click OnBackToMapButtonClick", "wait 1");
            Assert.Contains("+ nameText: \"CATCH CATS\"", map);
            Assert.Contains("+ completeQuestDialogOk", map);
            game.Send("quit");
            Assert.StartsWith("0;1;", MapPlay.Pref(game, "achieve_11"));
            Assert.Equal("3", MapPlay.Pref(game, "silver_balls"));
        }
        using (var game = MapPlay.Enter(MapPlay.Saved(saved.Append(("achieve_11", "0;49;" + (now - 3600))).ToArray())))
        {
            Assert.Contains("+ nameText: \"INCREDIBLE\"", CatchWithGold(game));
            game.Send("quit");
            Assert.Equal("5", MapPlay.Pref(game, "gold_balls"));
        }
        // reached in time but left for the next check, it is not lost to a catch after its time is out
        using (var game = MapPlay.Enter(MapPlay.Saved(saved.Append(("achieve_11", "0;50;" + (now - 43200 - 60))).ToArray())))
            Assert.Contains("+ nameText: \"INCREDIBLE\"", CatchWithGold(game));
    }
}
