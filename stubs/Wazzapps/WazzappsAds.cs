// Stand-in for the Wazzapps cross-promotion SDK: the promoted game's button loads at once and its
// action opens the promoted game's store page.
using System;
using UnityEngine;

namespace Wazzapps
{
    public static class WazzappsAds
    {
        private const string promotedGameUrl = "market://details?id=com.wazzapps.promo";

        public static Action ButtonLoaded;

        public static void LoadButton()
        {
            Console.WriteLine("[wazzapps] button loaded");
            if (ButtonLoaded != null)
                ButtonLoaded();
        }

        public static void RunButtonAction()
        {
            Application.OpenURL(promotedGameUrl);
        }
    }

    public class WazzappsAdButton : MonoBehaviour
    {
        public void Init()
        {
            gameObject.SetActive(true);
        }
    }
}
