/*
 * Menu-scene view for the free-coins ad button, kept as a single instance reached through
 * GetInstance. Activate turns the button on and shows its ready label. UpdateInfo turns the button
 * off and shows a countdown as minutes and zero-padded seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeCoinsMenuUI : MonoBehaviour
{
    static FreeCoinsMenuUI _instance;

    [SerializeField]
    private FreeMoneyButton menuFreeMoneyButton;
    [SerializeField]
    private Text menuFreeCoinsText;

    void Awake()
    {
        // A second instance destroys its own GameObject and leaves the first one registered.
        if (_instance == null)
        {
            _instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public static FreeCoinsMenuUI GetInstance()
    {
        return _instance;
    }

    public void Activate()
    {
        menuFreeMoneyButton.TurnOn();
        menuFreeCoinsText.text = Localizator.GetTextValue(_define.menuWatchAdButtonActive);
    }

    public void Desactivate()
    {
        menuFreeMoneyButton.TurnOff();
    }

    public void UpdateInfo(int currMin, int currSec)
    {
        Desactivate();
        // Seconds below 10 get a leading zero, so 4 min 7 s gives "4:07". Minutes are not padded.
        menuFreeCoinsText.text =
            Localizator.GetTextValue(_define.menuWatchAdButtonInactive) + " "
            + currMin.ToString() + ":" + (currSec < 10 ? "0" + currSec.ToString() : currSec.ToString());
    }
}
