using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Достижение: счет действий игрока до цели. BASE копится всю игру, TIME начинается заново,
/// когда его время (time, секунды от первого действия) вышло; с time 0 оно длится одну игру
/// </summary>
public abstract class Achieve
{
    public int id;
    public int currCount;
    public int necessCount;
    public AchieveTimeDelay delay;
    public int time;
    public AchieveReward reward;
    public bool isCompleted;
    // unix time of the first action counted since the start (0: none yet)
    public long startTime;

    protected Achieve(int id, AchieveTimeDelay delay, int time, int necessCount, AchieveReward reward, bool isCompleted)
    {
        this.id = id;
        this.delay = delay;
        this.time = time;
        this.necessCount = necessCount;
        this.reward = reward;
        this.isCompleted = isCompleted;
    }

    public float GetProgress()
    {
        return isCompleted ? 1f : Mathf.Clamp01((float)currCount / necessCount);
    }

    public abstract bool IsMadeOf(PlayerAction action);

    /// <summary>Counts one of its actions</summary>
    public abstract void Count(PlayerAction action);

    public bool IsReached()
    {
        return currCount >= necessCount;
    }

    public bool IsTimeOut(long now)
    {
        return delay == AchieveTimeDelay.TIME && startTime != 0 && now - startTime >= time;
    }

    public virtual void StartOver()
    {
        currCount = 0;
        startTime = 0;
    }

    /// <summary>Progress as saved in PlayerPrefs</summary>
    public string Write()
    {
        return DataParser.WriteInt64Mass(State().ToArray());
    }

    public void Read(string text)
    {
        SetState(DataParser.ReadInt64Mass(text));
    }

    protected virtual IEnumerable<long> State()
    {
        return new long[] { isCompleted ? 1 : 0, currCount, startTime };
    }

    protected virtual void SetState(long[] state)
    {
        isCompleted = state[0] == 1;
        currCount = (int)state[1];
        startTime = state[2];
    }
}

/// <summary>
/// Одно действие, сосчитанное до цели
/// </summary>
public class SimpleAchive : Achieve
{
    private readonly PlayerAction mAction;

    public SimpleAchive(int id, AchieveTimeDelay delay, int time, PlayerAction action, int necessCount, AchieveReward reward, bool isCompleted)
        : base(id, delay, time, necessCount, reward, isCompleted)
    {
        mAction = action;
    }

    public override bool IsMadeOf(PlayerAction action)
    {
        return action == mAction;
    }

    public override void Count(PlayerAction action)
    {
        currCount++;
    }
}

/// <summary>
/// Несколько действий сразу: шаг засчитывается, когда их счет ровно совпал с целями
/// (кот пойман именно с такой попытки); необходимо necessCount шагов
/// </summary>
public class ComplexAchive : Achieve
{
    private readonly Dictionary<PlayerAction, int> mCurrCounts;
    private readonly Dictionary<PlayerAction, int> mNecessCounts;

    public ComplexAchive(int id, AchieveTimeDelay delay, int time, Dictionary<PlayerAction, int> currCounts, Dictionary<PlayerAction, int> necessCounts, int necessCount, AchieveReward reward, bool isCompleted)
        : base(id, delay, time, necessCount, reward, isCompleted)
    {
        mCurrCounts = currCounts;
        mNecessCounts = necessCounts;
    }

    public override bool IsMadeOf(PlayerAction action)
    {
        return mCurrCounts.ContainsKey(action);
    }

    public override void Count(PlayerAction action)
    {
        mCurrCounts[action]++;
        if (mNecessCounts.All(x => mCurrCounts[x.Key] == x.Value))
            currCount++;
    }

    // the steps done stay, the actions are counted anew
    public override void StartOver()
    {
        foreach (var action in mCurrCounts.Keys.ToList())
            mCurrCounts[action] = 0;
        startTime = 0;
    }

    protected override IEnumerable<long> State()
    {
        return base.State().Concat(mCurrCounts.Values.Select(x => (long)x));
    }

    protected override void SetState(long[] state)
    {
        base.SetState(state);
        var actions = mCurrCounts.Keys.ToList();
        for (int i = 0; i < actions.Count; i++)
            mCurrCounts[actions[i]] = (int)state[3 + i];
    }
}
