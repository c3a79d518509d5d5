using System.Linq;

/// <summary>
/// Окно достижения: его картинка, название, описание и награда
/// </summary>
public class TakeAchieveWindow : RewardWindow
{
    public void Show(int achieveId)
    {
        AchieveReward reward = StaticData.AchieveStore.First(x => x.id == achieveId).reward;
        Show(StaticData.AchievementImages[achieveId], Localizator.GetAchiveName(achieveId), Localizator.GetAchiveText(achieveId),
            reward.typeOfBall, reward.ballsCount);
    }
}
