/*
 * Draws the energy level as an Image fill amount clamped to 0..1. SetDefault shows it full, and
 * GetProgress reads back the clamped value.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Полоса энергии: заполнение картинки от 0 до 1
/// </summary>
public class EnergyBar : MonoBehaviour
{
    [SerializeField]
    private Image fillImage;

    public void SetDefault()
    {
        SetProgress(1f);
    }

    public void SetProgress(float value)
    {
        fillImage.fillAmount = Mathf.Clamp01(value);
    }

    public float GetProgress()
    {
        return fillImage.fillAmount;
    }
}
