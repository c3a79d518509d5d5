/// <summary>
/// Окно нового задания дня: картинка, название, сколько нужно и награда
/// </summary>
public class TakeDailyQuestWindow : RewardWindow
{
    public void Show(DailyQuest quest)
    {
        Show(StaticData.DailyQuestImage[quest.info.id], Localizator.GetQuestText(quest.info.id), quest.info.necessCount.ToString(),
            quest.info.reward.rewardType, quest.info.reward.rewardCount);
    }
}
