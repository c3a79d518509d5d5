/*
 * Player-menu counterpart of the menu free-coins view. It has the same single-instance access,
 * button on/off handling and countdown text. It uses the player-menu localization keys instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeCoinsPlayerUI : MonoBehaviour
{
    static FreeCoinsPlayerUI _instance;

    [SerializeField]
    private FreeMoneyButton freeMoneyButton;
    [SerializeField]
    private Text freeCoinsText;

    void Awake()
    {
        // Only the first instance registers; later ones destroy their GameObject. GetInstance
        // returns null until some Awake has run.
        if (_instance == null)
        {
            _instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public static FreeCoinsPlayerUI GetInstance()
    {
        return _instance;
    }

    public void Activate()
    {
        freeMoneyButton.TurnOn();
        freeCoinsText.text = Localizator.GetTextValue(_define.playerMenuWatchAdButtonActive);
    }

    public void Desactivate()
    {
        freeMoneyButton.TurnOff();
    }

    public void UpdateInfo(int currMin, int currSec)
    {
        Desactivate();
        // With currMin 0 and currSec 59, this gives the inactive label followed by " 0:59".
        freeCoinsText.text =
            Localizator.GetTextValue(_define.playerMenuWatchAdButtonInactive) + " "
            + currMin.ToString() + ":" + (currSec < 10 ? "0" + currSec.ToString() : currSec.ToString());
    }
}
