/*
 * Marks the player menu as the current state and lets a rewarded video give free coins once the
 * wait is over.
 */
using UnityEngine;
using Menu;

/// <summary>
/// Меню игрока: состояние для бесплатных монет и аналитики, кнопка бесплатных монет
/// </summary>
public class PlayerMenuController : MonoBehaviour
{
    void Start()
    {
        FreeCoinsController.GetInstance().State = GameState.PLAYER_MENU;
        GameAnalyticsManager.GetInstance().State = GameState.PLAYER_MENU;
    }

    public void OnWatchVideoButtonClick()
    {
        if (FreeCoinsController.GetInstance().IsAvailable())
        {
            Advertise.AdCernel.GetInstance().ShowVideo(AdType.REWARDED_VIDEO, SuccessFreeCoinsClick);
        }
    }

    private void SuccessFreeCoinsClick()
    {
        // Coins are given before the timer restarts the wait for the next ones.
        ShopController.GetInstance().GetFreeCoins();
        FreeCoinsController.GetInstance().StartTimer();
    }
}
