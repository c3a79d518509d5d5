using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Окно с картинкой, названием, текстом и наградой клубками: основа окон достижения и задания дня
/// </summary>
public abstract class RewardWindow : MonoBehaviour
{
    [SerializeField]
    private Image image;
    [SerializeField]
    private Text nameText;
    [SerializeField]
    private Text infoText;
    [SerializeField]
    private Image rewardImage;
    [SerializeField]
    private Text rewardCountText;

    protected void Show(Sprite sprite, string name, string info, BallType rewardType, int rewardCount)
    {
        image.sprite = sprite;
        nameText.text = name;
        infoText.text = info;
        rewardImage.sprite = StaticData.BallImages[rewardType];
        rewardCountText.text = rewardCount.ToString();
    }
}
