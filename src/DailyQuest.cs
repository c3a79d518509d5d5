/// <summary>
/// Взятое задание дня (DailyQuestInfo): его прогресс и время начала; длится сутки
/// </summary>
public class DailyQuest
{
    public const long lifeTime = 24 * 60 * 60;

    public readonly DailyQuestInfo info;
    public int currCount;
    // unix time the quest was taken
    public readonly long startTime;

    public DailyQuest(DailyQuestInfo info, int currCount, long startTime)
    {
        this.info = info;
        this.currCount = currCount;
        this.startTime = startTime;
    }

    public bool IsCompleted()
    {
        return currCount >= info.necessCount;
    }

    public bool IsTimeOut(long now)
    {
        return now - startTime >= lifeTime;
    }
}
