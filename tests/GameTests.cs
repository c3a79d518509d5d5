/*
 * Tests of the catch game that drive a separate GameProcess through text commands and read back
 * its printed listing. In that listing "+" and "-" lines mark objects that appeared or vanished,
 * and "name @ x y" gives positions. InGame builds a data folder through MapPlay.Saved, enters the
 * map and taps a cat, so each GameTests test starts inside the catch game. Saved progress is read
 * back with MapPlay.Pref from the folder's PlayerPrefs.json. The last class runs the game inside
 * the test's own process, against static state.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The catch game opened by tapping a cat on the map, played through the host. The game camera looks straight
/// ahead: a swipe from the ball toward the cat's screen position throws the ball at the cat.
/// </summary>
public class GameTests
{
    /// <summary>The map entered with saved progress (MapPlay.Saved) changed so, and a cat on it tapped.</summary>
    private static GameProcess InGame(params (string key, object value)[] changes)
    {
        // With no changes the game starts from MapPlay.Saved's defaults: 30 wool balls, level 1
        // and 13 XP, the numbers the asserts below count from.
        var game = MapPlay.Enter(MapPlay.Saved(changes));
        // Tap picks the cat whose nearest other item is farthest away, so the tap is less likely
        // to land on a coin or ball beside it.
        MapPlay.Tap(game, "cat");
        return game;
    }

    /// <summary>A swipe from the ball toward a point dx pixels beside the cat.</summary>
    private static string Throw(GameProcess game, string ball, float dx = 0)
    {
        var from = game.PositionOf(ball);
        var cat = game.PositionOf("gameCat");
        // The release keeps the cat's y and moves only x by dx; the closing "wait 1" lets the ball
        // land, so the result is in the returned output.
        return game.Run("down " + from.x + " " + from.y, "up " + (cat.x + dx) + " " + cat.y, "wait 1");
    }

    /// <summary>Far enough beside the cat to miss it with a wool ball, toward the middle of the screen.</summary>
    private static float Beside(GameProcess game)
    {
        // A cat right of x 240 gets a release 200 pixels to its left, any other cat 200 to its
        // right.
        return game.PositionOf("gameCat").x > 240 ? -200 : 200;
    }

    private static string Screen(GameProcess game, string command)
    {
        // The command's own output comes first, then a full listing, so one string holds both the
        // +/- changes and the state after them.
        return game.Send(command) + game.Send("screen");
    }

    [Fact]
    public void ASwipeAtTheCatSpendsABallAndCatchesItAShortOneThrowsNothing()
    {
        using (var game = InGame())
        {
            string shown = game.Send("screen");
            Assert.Contains("ballsCountText: \"30\"", shown);
            Assert.Contains("timeBar [fill", shown);
            var ball = game.PositionOf("woolBall");
            // Both halves of this swipe keep the ball's x and differ by only 40 pixels in y, too
            // short to throw: the count stays 30 and the ball stays in place.
            shown = Screen(game, "down " + ball.x + " " + ball.y) + Screen(game, "up " + ball.x + " " + (ball.y + 40));
            Assert.Contains("ballsCountText: \"30\"", shown);
            Assert.Contains("woolBall @ " + ball.x + " " + ball.y, shown);

            shown = Throw(game, "woolBall");
            Assert.Contains("- gameCat", shown);
            Assert.Contains("+ winLoseText: \"CAT CATCHED\"", shown);
            game.Send("quit");
            // One catch with the default 30 wool balls leaves 29 in the saved progress.
            Assert.Equal("29", MapPlay.Pref(game, "wool_balls"));
        }
    }

    [Fact]
    public void TheSwitchButtonsChooseTheKindThatIsThrownAndSpent()
    {
        // Each kind gets a different count, so the shown count tells which kind is chosen: 5 wool,
        // 4 silver, 3 gold.
        using (var game = InGame(("wool_balls", 5), ("silver_balls", 4), ("gold_balls", 3)))
        {
            string shown = Screen(game, "click SelectNext");
            Assert.Contains("- woolBall", shown);
            Assert.Contains("+ silverBall @", shown);
            Assert.Contains("ballsCountText: \"4\"", shown);
            // The first click chooses gold; SelectPrev then showing silver's 4 means the second
            // click left gold chosen.
            shown = game.Send("click SelectNext") + Screen(game, "click SelectNext");
            Assert.Contains("+ goldBall @", shown);
            Assert.Contains("ballsCountText: \"3\"", shown);
            Assert.Contains("ballsCountText: \"4\"", Screen(game, "click SelectPrev"));

            // a silver ball thrown back past the player is spent and comes back
            var ball = game.PositionOf("silverBall");
            // The release 100 pixels from the ball in y, with x kept, is the backward throw
            // described above; the ball leaves its place at once.
            shown = game.Send("down " + ball.x + " " + ball.y) + Screen(game, "up " + ball.x + " " + (ball.y - 100));
            Assert.DoesNotContain("silverBall @ " + ball.x + " " + ball.y, shown);
            shown = Screen(game, "wait 1");
            Assert.Contains("silverBall @ " + ball.x + " " + ball.y, shown);
            // One second later the silver ball is back in place and its count has gone from 4 to
            // 3, although no cat was caught.
            Assert.Contains("ballsCountText: \"3\"", shown);
            game.Send("quit");
            // Only silver changed in the saved counts; wool 5 and gold 3 were never thrown.
            Assert.Equal(new[] { "5", "3", "3" }, new[] { "wool_balls", "silver_balls", "gold_balls" }.Select(key => MapPlay.Pref(game, key)));
        }
    }

    [Fact]
    public void ACatchGivesTheCatsXpAndTheCatAndIsSavedAnEscapeLosesItBothLeadBackToTheMap()
    {
        using (var game = InGame())
        {
            string shown = Throw(game, "woolBall");
            Assert.Contains("+ winLoseText: \"CAT CATCHED\"", shown);
            Assert.Matches("catNameText: \"[A-Z]", shown);
            // The XP won is read from the result text, e.g. "+12 POINTS" gives 12.
            int won = int.Parse(Regex.Match(shown, "xpText: \"\\+(\\d+) POINTS\"").Groups[1].Value);
            // Saved XP starts at 13 of the 65 level 1 needs: a win of 60 makes 73, which levels up
            // and keeps 73 - 65 = 8, while a win of 20 keeps 33.
            Assert.Equal((13 + won < 65 ? 13 + won : 13 + won - 65).ToString(), MapPlay.Pref(game, "xp"));
            Assert.Equal("1", MapPlay.Pref(game, "total_cats"));
            Assert.Matches("^\\d+:1$", MapPlay.Pref(game, "player_cats"));

            shown = game.Send("click OnBackToMapButtonClick");
            Assert.Contains("- winLoseText", shown);
            Assert.Contains("+ playerMoneyText", shown);
            // These defaults show 4 cats on entering the map; the caught one is gone, leaving 3.
            Assert.Equal(3, MapPlay.All(game, "cat").Count);
        }
        using (var game = InGame())
        {
            // Nine seconds in, the cat is still there and the time bar is between 1% and 99%.
            string shown = Screen(game, "wait 9");
            Assert.Contains("gameCat @", shown);
            Assert.Matches("timeBar \\[fill [1-9]\\d?%\\]", shown);
            // Thirty-five more seconds, 44 in all, run the time out, and the cat escapes with no
            // ball thrown.
            shown = game.Send("wait 35");
            Assert.Contains("- gameCat", shown);
            Assert.Contains("+ winLoseText: \"CAT LOST\"", shown);
            Assert.Contains("xpText: \"SORRY, TRY AGAIN\"", shown);
            Assert.Contains("+ playerMoneyText", game.Send("click OnBackToMapButtonClick"));
        }
    }

    [Fact]
    public void WithNoBallsTheGamePausesOnTheAddBallButtonWhoseTimerLetsTheCatGo()
    {
        // Wool is the only kind with a default count, so setting it to 0 leaves no ball of any
        // kind.
        using (var game = InGame(("wool_balls", 0)))
        {
            string shown = game.Send("screen");
            Assert.Contains("OnAddBallButtonClick [button]: \"BUY 5 BALLS\"", shown);
            Assert.Contains("addBallTimerText: \"0:15\"", shown);
            Assert.DoesNotContain("woolBall", shown);
            // The host's store answers this purchase as not paid, so the pause goes on.
            Assert.Contains("[store] purchase gold_ball_10: not paid", game.Send("click OnAddBallButtonClick"));
            shown = Screen(game, "wait 10");
            Assert.Contains("addBallTimerText: \"0:05\"", shown);
            Assert.Contains("gameCat @", shown);
            // The timer's 0:15 runs out after 10 + 5 seconds; the button then goes and the cat is
            // lost.
            shown = game.Send("wait 5");
            Assert.Contains("- OnAddBallButtonClick", shown);
            Assert.Contains("+ winLoseText: \"CAT LOST\"", shown);
        }
    }

    [Fact]
    public void AWoolBallBesideTheCatMissesAndScaresItAwayAGoldenOneCatchesIt()
    {
        using (var game = InGame())
            Assert.Contains("+ winLoseText: \"CAT LOST\"", Throw(game, "woolBall", Beside(game)));
        using (var game = InGame(("wool_balls", 0), ("gold_balls", 1)))
        {
            // Two SelectNext clicks go from wool through silver to gold, the one ball this folder
            // holds.
            game.Run("click SelectNext", "click SelectNext");
            Assert.Contains("+ winLoseText: \"CAT CATCHED\"", Throw(game, "goldBall", Beside(game)));
        }
    }

    [Fact]
    public void TheLevelGoesUpAtItsXpWithCoinsAndTheNextLevelsXp()
    {
        // level 1 always needs 65 XP; the next level needs 30% more up to level 5, then 10% more
        foreach (var (level, xp, nextXp, newNextXp) in new[] { (1, 64, 0, 84), (5, 99, 100, 110) })
        {
            // At level 1 the next_level_xp of 0 plays no part: 64 plus any win reaches 65, and the
            // new need is 65 × 1.3 = 84.5, saved as 84. At level 5, 99 plus a win reaches 100, and
            // 100 × 1.1 = 110.
            using (var game = InGame(("level", level), ("xp", xp), ("next_level_xp", nextXp)))
            {
                Throw(game, "woolBall");
                Assert.Equal((level + 1).ToString(), MapPlay.Pref(game, "level"));
                // The saved 5 coins plus 10 times the new level: reaching level 2 gives 5 + 20 =
                // 25, reaching level 6 gives 5 + 60 = 65.
                Assert.Equal((5 + (level + 1) * 10).ToString(), MapPlay.Pref(game, "money"));
                Assert.Equal(newNextXp.ToString(), MapPlay.Pref(game, "next_level_xp"));
            }
        }
        // With 13 XP against 1000 needed, one catch cannot reach the next level.
        using (var game = InGame(("level", 5), ("next_level_xp", 1000)))
        {
            Throw(game, "woolBall");
            Assert.Equal("5", MapPlay.Pref(game, "level"));
        }
    }
}

/// <summary>The catch game run inside the test, for what no map offers: a paid purchase, a unique cat (never available).</summary>
[Collection("in-process game")]
public class GameInProcessTests
{
    [Fact]
    public void PaidBallsResumeTheGameAndACaughtUniqueCatBecomesUnavailable()
    {
        using (var game = new InProcessGame(MapPlay.Saved()))
        {
            // at reads a name's position from a fresh listing as "x y" integers, e.g. a line "
            // cat @ 120 -40" gives "120 -40"; Result throws if the name is not shown.
            Func<string, string> at = name => Regex.Match(game.Run("screen"), "\\n *" + name + " @ (-?\\d+) (-?\\d+)").Result("$1 $2");
            // As in MapPlay.Enter, ten seconds pass before any click; the static changes below
            // come after them.
            game.Run("wait 10");
            // a player past the tutorial (another in-process test may have started a new one) on a map of cat 61 only
            StaticData.tutorial = false;
            Player.Instance.GetInfo().name = "Tom";
            Player.Instance.GetInfo().sex = PlayerSex.MALE;
            foreach (var kind in new[] { BallType.WOOL, BallType.SILVER, BallType.GOLD })
                Player.Instance.GetInfo().playerBalls[kind] = Base64Xor.Encode(kind == BallType.SILVER ? "1" : "0");
            for (int i = 0; i < StaticData.CatParams.Count; i++)
            {
                var cat = StaticData.CatParams[i];
                // Only cat 61 stays available, so the map can offer no other cat.
                cat.available = cat.id == 61;
                StaticData.CatParams[i] = cat;
            }
            try
            {
                game.Run("click OnPlayButttonClick");
                game.Run("wait 1");
                string tap = at("cat");
                game.Run("down " + tap);
                game.Run("up " + tap);
                Assert.Equal(61, StaticData.gameInfo.currentCatId);
                // the last ball, a silver one, thrown back past the player: no balls, the game pauses
                game.Run("click SelectNext");
                string[] silver = at("silverBall").Split(' ');
                game.Run("down " + silver[0] + " " + silver[1]);
                game.Run("up " + silver[0] + " " + (int.Parse(silver[1]) - 100));
                // A second after the throw the only ball is spent, and the add-ball button shows
                // as the game pauses.
                Assert.Contains("+ OnAddBallButtonClick", game.Run("wait 1"));
                // a paid purchase at the add-ball button gives balls and the game goes on from the first ball
                Assert.Contains("- OnAddBallButtonClick", game.Run("click OnAddBallButtonClick", () => Billing.Store.answerPaid = true));
                Assert.Equal("5", Base64Xor.Decode(Player.Instance.GetInfo().playerBalls[BallType.GOLD]));
                // The current ball's OnReady has exactly one handler after resuming, so the pause
                // and resume do not hook a second one.
                Assert.Single(ThrowController.GetInstance().GetCurrentBall().OnReady.GetInvocationList());
                // The choice restarts at the first kind: one click shows silver, the next reaches
                // the 5 new gold balls.
                Assert.Contains("+ silverBall", game.Run("click SelectNext"));
                game.Run("click SelectNext");
                game.Run("down " + at("goldBall"));
                Assert.Contains("+ winLoseText: \"CAT CATCHED\"", game.Run("up " + at("gameCat")));
                // A caught unique cat is no longer available and the player holds one of it.
                Assert.False(StaticData.CatParams.First(x => x.id == 61).available);
                Assert.Equal(1, Player.Instance.GetInfo().playerCatsList[61]);
            }
            finally
            {
                // Paid answers are turned off again and StaticData.CheckOutCatInfo is called on
                // the changed cat data, since the next test of the collection starts from this
                // state.
                Billing.Store.answerPaid = false;
                StaticData.CheckOutCatInfo();
            }
        }
    }
}
