/*
 * Fills an achievement detail panel for one id. The name, image, bar colour and description come
 * from localization and static tables indexed by id. Progress comes from the achievement manager's
 * list of incomplete achievements. An id that is not in that list counts as completed, so its bar
 * is shown full.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class AchieveDetailWindow : MonoBehaviour
{
    [SerializeField]
    private Text achNameText;
    [SerializeField]
    private Image achImage;
    [SerializeField]
    private ImageSlider achProgress;
    [SerializeField]
    private Text achDescrText;
    [SerializeField]
    private Text progressText;

    public void Show(int id)
    {
        achNameText.text = Localizator.GetAchiveName(id);
        achImage.sprite = StaticData.AchievementImages[id];
        achProgress.SetFillColor(StaticData.AchieveColors[id]);

        if (CheckIsCompleted(id))
        {
            achProgress.SetValue(1f);
            progressText.text = Localizator.GetTextValue(_define.achieveProgressCompletedText);
        }
        else
        {
            // This branch runs only when the id is in the incomplete list, so First always finds a
            // match.
            Achieve currAchieve = AchievmentManager.GetInstance().GetIncompletedAchievs().Where(x => x.id == id).First();
            achProgress.SetValue(currAchieve.GetProgress());
            // Shows the raw counts, so 3 done out of 10 needed gives "3/10".
            progressText.text = currAchieve.currCount.ToString() + "/" + currAchieve.necessCount.ToString();
        }

        achDescrText.text = Localizator.GetAchiveText(id);
    }

    private bool CheckIsCompleted(int id)
    {
        // Completion is inferred from absence: zero matches among the incomplete achievements
        // means the achievement is done.
        return AchievmentManager.GetInstance().GetIncompletedAchievs().Where(x => x.id == id).Count() == 0;
    }
}
