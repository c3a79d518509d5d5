using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Текст в своем цвете, когда включен, и серый, когда выключен
/// </summary>
public class ColoredSwitchText : MonoBehaviour
{
    private Text mText;
    private Color mColor;

    void Awake()
    {
        mText = GetComponent<Text>();
        mColor = mText.color;
    }

    public void SetActive(bool active)
    {
        mText.color = active ? mColor : Color.gray;
    }
}
