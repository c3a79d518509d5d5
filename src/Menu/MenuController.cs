/*
 * Menu-scene logic kept as a single instance. It shows a bottom banner on Awake and sets the
 * analytics state to menu on Start. It handles play, more-games, sound and connection-settings
 * requests coming from the menu view. Playing needs an internet connection. Without one, it shows
 * the no-connection dialog through the menu view and logs an analytics event.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Menu;

namespace Menu
{
    /// <summary>
    /// Клиентская часть меню
    /// </summary>
    public class MenuController : MonoBehaviour
    {
        static MenuController _instance;
        private bool isInternetConnected;
        private bool isGPSConnected;

        void Awake()
        {
            if (_instance == null)
            {
                _instance = this;
            }
            else
            {
                Destroy(gameObject);
            }

            // Runs for every instance, including one that is about to be destroyed.
            Advertise.AdCernel.GetInstance().ShowBanner(AdType.BANNER_BOTTOM);
        }

		void Start ()
		{
            GameAnalyticsManager.GetInstance().State = GameState.MENU;
		}

        public static MenuController GetInstance()
        {
            return _instance;
        }

        internal void OnPlayGame()
        {
            if (CheckConnectionState())
            {
                // Both branches increment the counter, so every play that passes the connection
                // check counts toward the interstitial.
                if (Player.Instance.GetInfo().level < 3)
                {
                    StaticData.mapBannerCounter++;
                }
                else
                {
                    StaticData.mapBannerCounter++;
                }

                // An interstitial is shown on every third play, at counter values 3, 6, 9 and so
                // on.
                if (StaticData.mapBannerCounter % 3 == 0)
                {
					Advertise.AdCernel.GetInstance().ShowBanner(AdType.INTERSTITIAL);
                }
                // The state is set to loading before the Map scene load starts.
                FreeCoinsController.GetInstance().State = GameState.LOADING;
                SceneManager.LoadScene("Map");
            }
        }

        internal void OnMoreGames()
        {
            SocialController.GetInstance().GoToAppAccount();
        }

        private void OnBackClick()
        {
            Application.Quit();
        }

        internal void TurnOnOffSound(bool enable)
        {
            // Sound is stored as 1 for on and 0 for off; the menu view reads it back with the same
            // convention.
            StaticData.Sound = enable ? 1 : 0;
        }

        /// <summary>
        /// Also caches the connection result, which OpenConnectionSettings reads later.
        /// </summary>
        private bool CheckConnectionState()
        {
            isInternetConnected = ConnectionManager.CheckInternetConnection();
            if (isInternetConnected)
            {
                return true;
            }
            else
            {
                // The dialog is shown only when a menu view exists; false is returned either way.
                if (MenuViewController.GetInstance() != null)
                {
                    MenuViewController.GetInstance().ShowNoConnectionDialog(_define.notAvailableInternet);
                    Analytics.LogEvent(_define.noinetrnetWindowShowed);
                }
                return false;
            }
        }

        public void OpenConnectionSettings()
        {
            // Uses the flag from the last CheckConnectionState call. Before any check the flag is
            // false, so enabling the internet is attempted.
            if (!isInternetConnected)
            {
                ConnectionManager.TryEnableInternet();
                Analytics.LogEvent(_define.tryInternetEnable);
            }
        }
    }
}
