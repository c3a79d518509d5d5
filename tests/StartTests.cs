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
            Assert.DoesNotContain("notification", shown);
        }
        using (var game = new GameProcess(data, null, null, "--clear-settings"))
            Assert.Contains("start_session=Session_2", game.Send("wait 10"));
    }

    [Fact]
    public void ProgressIsSavedOnPauseAndQuitButNotWhenTheAppIsKilled()
    {
        using (var game = new GameProcess())
        {
            game.Send("wait 10");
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
    }
}
