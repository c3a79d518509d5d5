using System.Collections.Generic;

public class Achieve
{
    public int id;
    public int currCount;
    public int necessCount;
    public float GetProgress() { throw new System.NotImplementedException(); }
}

public class SimpleAchive : Achieve
{
    public SimpleAchive(int id, AchieveTimeDelay delay, int time, PlayerAction action, int necessCount, AchieveReward reward, bool isCompleted)
    {
        this.id = id;
    }
}

public class ComplexAchive : Achieve
{
    public ComplexAchive(int id, AchieveTimeDelay delay, int time, Dictionary<PlayerAction, int> currCounts, Dictionary<PlayerAction, int> necessCounts, int step, AchieveReward reward, bool isCompleted)
    {
        this.id = id;
    }
}
