using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Кнопка бесплатных монет: активна, когда можно посмотреть видео
/// </summary>
public class FreeMoneyButton : MonoBehaviour
{
    public void TurnOn()
    {
        SetState(true, "free_btn_light");
    }

    public void TurnOff()
    {
        SetState(false, "free_btn_dark");
    }

    private void SetState(bool active, string image)
    {
        GetComponent<Button>().interactable = active;
        GetComponent<Image>().sprite = StaticData.UIImages[image];
    }
}
