/*
 * Turns ads off after a purchase. It clears StaticData.availableAd and saves it, so AdCernel stops
 * showing banners and interstitials, and then it hides any banner already on screen.
 */
using UnityEngine.Advertisements;

namespace Advertise
{
    /// <summary>
    /// Отключение рекламы после покупки
    /// </summary>
    public class AdManager
    {
        private static AdManager _instance;

        public static AdManager GetInstance()
        {
            if (_instance == null)
                _instance = new AdManager();
            return _instance;
        }

        public void TurnOffAdv()
        {
            StaticData.availableAd = false;
            StaticData.SaveData();
            Advertisement.Banner.Hide();
        }
    }
}
