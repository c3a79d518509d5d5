/*
 * Wraps Unity Ads in a lazily created singleton with three fixed placement ids. Banners and
 * interstitials appear only while StaticData.availableAd is set, so AdManager.TurnOffAdv stops
 * them. Rewarded video ignores that flag; it checks readiness instead and maps the show result to
 * one of three optional callbacks.
 */
using System;
using UnityEngine.Advertisements;

namespace Advertise
{
    /// <summary>
    /// Показ рекламы: баннеры, межстраничная реклама и видео за награду
    /// </summary>
    public class AdCernel
    {
        private const string bannerPlacement = "banner";
        private const string interstitialPlacement = "video";
        private const string rewardedVideoPlacement = "rewardedVideo";

        private static AdCernel _instance;

        public static AdCernel GetInstance()
        {
            if (_instance == null)
                _instance = new AdCernel();
            return _instance;
        }

        public void ShowBanner(AdType type)
        {
            if (!StaticData.availableAd)
                return;
            // Only BANNER_BOTTOM and INTERSTITIAL are handled, so REWARDED_VIDEO does nothing
            // here.
            if (type == AdType.BANNER_BOTTOM)
                Advertisement.Banner.Show(bannerPlacement);
            else if (type == AdType.INTERSTITIAL)
                Advertisement.Show(interstitialPlacement, null);
        }

        public void ShowVideo(AdType type, Action onSuccess, Action onSkip = null, Action onFail = null)
        {
            // When the placement is not ready, onFail runs at once and no ad is shown.
            if (!Advertisement.IsReady(rewardedVideoPlacement))
            {
                if (onFail != null)
                    onFail();
                return;
            }
            Advertisement.Show(rewardedVideoPlacement, new ShowOptions
            {
                resultCallback = result =>
                {
                    // Finished picks onSuccess and Skipped picks onSkip; any other result, such as
                    // Failed, picks onFail. A null choice is skipped.
                    Action action = result == ShowResult.Finished ? onSuccess : result == ShowResult.Skipped ? onSkip : onFail;
                    if (action != null)
                        action();
                }
            });
        }
    }
}
