/*
 * Fills one achievement tile from StaticData by its serialized id and opens the shared detail
 * window on tap. Awake wires the Button on the same object to Click, so that object needs a Button
 * component. Show must be called to refresh the image, localized name, bar color and progress.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Достижение в панели игрока: картинка, название и прогресс; нажатие открывает подробности
/// </summary>
public class AchievementElement : MonoBehaviour
{
    [SerializeField]
    private int achieveId;
    [SerializeField]
    private Image achImage;
    [SerializeField]
    private Text achNameText;
    [SerializeField]
    private ImageSlider achProgress;
    [SerializeField]
    private AchieveDetailWindow detailWindow;

    void Awake()
    {
        GetComponent<Button>().onClick.AddListener(Click);
    }

    public void Show()
    {
        achImage.sprite = StaticData.AchievementImages[achieveId];
        achNameText.text = Localizator.GetAchiveName(achieveId);
        achProgress.SetFillColor(StaticData.AchieveColors[achieveId]);
        // First throws if AchieveStore has no entry with this id, and the bar clamps the progress
        // into 0..1.
        achProgress.SetValue(StaticData.AchieveStore.First(x => x.id == achieveId).GetProgress());
    }

    void Click()
    {
        detailWindow.gameObject.SetActive(true);
        // The window is activated first and then given this id to fill.
        detailWindow.Show(achieveId);
    }
}
