/*
 * Keeps at most one daily quest in a lazily created singleton, and LoadQuests must restore it
 * before the other calls. TryOpenDailyQuests picks a random quest from QuestStore once
 * lastDailyQuestTime is a day old. ReceiveMsg adds matching actions while the quest's day lasts,
 * and CheckDailyQuests pays the quest or drops it. Each change is persisted by Save as
 * "id;count;startTime".
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// Задания дня: с 3-го уровня раз в сутки выдается одно из StaticData.QuestStore; оно копит свое действие
/// и платит клубками, а не выполненное за сутки пропадает. Хранится в PlayerPrefs под своим ключом
/// </summary>
public class DailyQuestManager
{
    private const string questKey = "daily_quest";
    // daily_quest_stub: available since level 3
    private const int openLevel = 3;

    private static DailyQuestManager _instance;

    private DailyQuest mQuest;

    public static DailyQuestManager GetInstance()
    {
        if (_instance == null)
            _instance = new DailyQuestManager();
        return _instance;
    }

    public bool isOpened
    {
        get { return mQuest != null; }
    }

    public void LoadQuests()
    {
        // Reset first, so a missing key leaves no quest from before.
        mQuest = null;
        if (PlayerPrefs.HasKey(questKey))
        {
            long[] state = DataParser.ReadInt64Mass(PlayerPrefs.GetString(questKey));
            // The state order matches Save: id, count, start time. First throws if the stored id
            // is no longer in QuestStore.
            mQuest = new DailyQuest(StaticData.QuestStore.First(x => x.id == state[0]), (int)state[1], state[2]);
        }
    }

    public void ReceiveMsg(PlayerAction action)
    {
        ReceiveMsgWithParam(action, 1);
    }

    // counts for the open quest's action during its day
    public void ReceiveMsgWithParam(PlayerAction action, int count)
    {
        // Actions after the quest's 24 hours are ignored, although the quest stays open until
        // CheckDailyQuests drops it.
        if (isOpened && mQuest.info.act == action && !mQuest.IsTimeOut(ConnectionManager.GetTime()))
        {
            mQuest.currCount += count;
            Save();
        }
    }

    public void TryOpenDailyQuests()
    {
        // An open quest blocks a new one, even an expired one that has not been checked yet.
        if (isOpened || Player.Instance.GetInfo().level < openLevel)
            return;
        long now = ConnectionManager.GetTime();
        // Example: last quest at 1000 and now at 80000 gives 79000, which is below 86400, so
        // nothing opens.
        if (now - StaticData.lastDailyQuestTime < DailyQuest.lifeTime)
            return;

        StaticData.lastDailyQuestTime = now;
        // Random.Range with int bounds excludes the maximum, so the index runs from 0 to Count-1.
        mQuest = new DailyQuest(StaticData.QuestStore[UnityEngine.Random.Range(0, StaticData.QuestStore.Count)], 0, now);
        Save();
        StaticData.SaveData();

        // The new-quest window goes to the game UI if it exists, otherwise to the menu.
        if (GeneralUIController.GetInstance() != null)
            GeneralUIController.GetInstance().ShowNewQuestWindow(mQuest);
        else if (Menu.MenuViewController.GetInstance() != null)
            Menu.MenuViewController.GetInstance().ShowNewDailyQuestWindow(mQuest);
    }

    // pays a finished quest, ends one whose day is over
    public void CheckDailyQuests()
    {
        if (!isOpened)
            return;
        var quest = mQuest;
        // Completion is checked before the timeout, so a finished quest is paid even after its day
        // is over.
        if (quest.IsCompleted())
        {
            Player.Instance.GetInfo().AddBalls(quest.info.reward.rewardType, quest.info.reward.rewardCount);
            // mQuest is cleared before Save, so Save deletes the key. The local quest still feeds
            // the window.
            mQuest = null;
            Save();
            StaticData.SaveData();
            GeneralUIController.GetInstance().ShowQuestCompleteWindow(quest);
        }
        else if (quest.IsTimeOut(ConnectionManager.GetTime()))
        {
            mQuest = null;
            Save();
        }
    }

    private void Save()
    {
        // With no open quest the key is removed, so LoadQuests then finds nothing.
        if (isOpened)
            PlayerPrefs.SetString(questKey, DataParser.WriteInt64Mass(new long[] { mQuest.info.id, mQuest.currCount, mQuest.startTime }));
        else
            PlayerPrefs.DeleteKey(questKey);
    }
}
