using System.Collections.Generic;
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
}
