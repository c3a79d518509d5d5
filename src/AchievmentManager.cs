using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Достижения (StaticData.AchieveStore): счет действий, награда клубками и окно о выполнении.
/// Прогресс каждого хранится в PlayerPrefs под своим ключом
/// </summary>
public class AchievmentManager
{
    private const string achieveKey = "achieve_";

    private static AchievmentManager _instance;

    public static AchievmentManager GetInstance()
    {
        if (_instance == null)
            _instance = new AchievmentManager();
        return _instance;
    }

    public void Init()
    {
        foreach (var achieve in StaticData.AchieveStore)
        {
            if (PlayerPrefs.HasKey(achieveKey + achieve.id))
                achieve.Read(PlayerPrefs.GetString(achieveKey + achieve.id));
        }
    }

    public IEnumerable<Achieve> GetIncompletedAchievs()
    {
        return StaticData.AchieveStore.Where(x => !x.isCompleted);
    }

    public void ReceiveMsg(PlayerAction action)
    {
        foreach (var achieve in GetIncompletedAchievs().Where(x => x.IsMadeOf(action)))
        {
            if (achieve.delay == AchieveTimeDelay.TIME)
            {
                long now = ConnectionManager.GetTime();
                // one whose time is out before it was reached counts this action anew (time 0: it starts over at the check)
                if (achieve.time > 0 && !achieve.IsReached() && achieve.IsTimeOut(now))
                    achieve.StartOver();
                if (achieve.startTime == 0)
                    achieve.startTime = now;
            }
            achieve.Count(action);
            Save(achieve);
        }
    }

    /// <summary>
    /// At the end of a game (delay): completes and rewards one achievement that reached its target (its window
    /// shows one at a time; another one reached is completed at the next check), timed ones whose time is out start over
    /// </summary>
    public void CheckAchievmentsDelay(AchieveTimeDelay delay)
    {
        Achieve completed = GetIncompletedAchievs().FirstOrDefault(x => x.IsReached());
        if (completed != null)
        {
            completed.isCompleted = true;
            Player.Instance.GetInfo().AddBalls(completed.reward.typeOfBall, completed.reward.ballsCount);
            Save(completed);
            StaticData.SaveData();
            GeneralUIController.GetInstance().ShowAchieveCompleteWindow(completed);
        }

        long now = ConnectionManager.GetTime();
        foreach (var achieve in GetIncompletedAchievs().Where(x => !x.IsReached() && x.IsTimeOut(now)).ToList())
        {
            achieve.StartOver();
            Save(achieve);
        }
    }

    private void Save(Achieve achieve)
    {
        PlayerPrefs.SetString(achieveKey + achieve.id, achieve.Write());
    }
}
