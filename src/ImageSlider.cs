/*
 * Progress bar over an Image fill, with values clamped to 0..1. RecalculateValue turns a count
 * into a fraction of the stored default.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Полоса прогресса: заполнение картинки от 0 до 1
/// </summary>
public class ImageSlider : MonoBehaviour
{
    [SerializeField]
    private Image fillImage;

    private int mDefaultValue = 1;

    public void SetFillColor(string color)
    {
        Color fill;
        // A color string that cannot be parsed leaves the current fill color.
        if (ColorUtility.TryParseHtmlString(color, out fill))
            fillImage.color = fill;
    }

    public void SetValue(float value)
    {
        fillImage.fillAmount = Mathf.Clamp01(value);
    }

    public void SetDefaultValue(int value)
    {
        mDefaultValue = value;
    }

    public void RecalculateValue(int value)
    {
        // Example: default 20 and value 5 give 0.25. A default of zero or less shows an empty bar.
        SetValue(mDefaultValue > 0 ? (float)value / mDefaultValue : 0f);
    }
}
