/*
 * Single-instance view for the main menu. Awake wires the sound switch to the menu controller,
 * subscribes to the ad-button loaded event and syncs the switch with the stored sound setting.
 * Start sets the free-coins state and asks for the ad button to load. Dialogs open through
 * ShowDialog, which raises the tint, and each dialog's OnHide handler lowers it again. The
 * free-coins flow shows an explanatory dialog until a static flag is set. It then plays a rewarded
 * video, which grants coins and starts the cooldown.
 */
using UnityEngine;
using Wazzapps;
using System;
using UnityEngine.UI;

namespace Menu
{
    /// <summary>
    /// Контроллер представления меню
    /// </summary>
    public class MenuViewController : MonoBehaviour
    {
        static MenuViewController _instance;

        [Header("Panels")]
        [SerializeField]
        private GameObject menuPanel;
        [SerializeField]
        private GameObject tint;

        [Header("UI Elements")]
        [SerializeField]
        private Dialog newDailyQuestWindow;

        [SerializeField]
        private Dialog notConnectionWindow;
        [SerializeField]
        private Dialog notAdWindow;

        [SerializeField]
        private GameObject turnOffAdButton;
        [SerializeField]
        private SwitchButton soundButton;

        [SerializeField]
        private Dialog freeCoinsWindow;

        [SerializeField]
        private Dialog stockDialog;

        [SerializeField]
        private WazzappsAdButton wazzapsAdButton;

        [SerializeField]
        private Animator wazzapsAdButtonAnim;

        private GameObject mActivePanel;

        private Action OnTest;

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

            // MenuController's Awake must have run already; otherwise GetInstance returns null
            // here.
            soundButton.OnSwitchState += MenuController.GetInstance().TurnOnOffSound;
            // The event is static, so it is unsubscribed in OnDestroy to release this view.
            WazzappsAds.ButtonLoaded += LoadAdButton;
            // The animation stays off until the ad button reports that it has loaded.
            wazzapsAdButtonAnim.enabled = false;

            CheckSound();
        }

        void OnDestroy()
        {
            WazzappsAds.ButtonLoaded -= LoadAdButton;
        }

		void Start ()
		{
			FreeCoinsController.GetInstance().State = GameState.MENU;
            WazzappsAds.LoadButton();
		}

        public static MenuViewController GetInstance()
        {
            return _instance;
        }

        public void OnPlayButttonClick()
        {
            MenuController.GetInstance().OnPlayGame();
        }

        /// <summary>
        /// Переход к следующей оффлайн игре
        /// </summary>
        public void OnCGO2ButtonClick()
        {
            Application.OpenURL("market://details?id=com.selrarel.cats.go.offline2");
        }

        public void OnMoreGamesButtonClick()
        {
            MenuController.GetInstance().OnMoreGames();
        }

        public void TurnOffAdButtonClick()
        {
            ShopController.GetInstance().MakePurchase(_define.noAdsId);
        }

        public void RestorePurchasesButtonClick()
        {
            ShopController.GetInstance().RestorePurchases();
		}

        public void OnVkGroupButtonClick()
        {
            SocialController.GetInstance().GoToVkGroup();
        }

        public void OnWatchVideoButtonClick()
        {
            // Does nothing while free coins are unavailable.
            if (FreeCoinsController.GetInstance().IsAvailable())
            {
                // Until the flag is set, the explanatory dialog opens and its OK button sets the
                // flag and starts the video. After that, the video starts directly.
                if (!StaticData.isAdvWindowShowed)
                {
                    (freeCoinsWindow as AlertDialog).OkAction += () =>
                    {
                        StaticData.isAdvWindowShowed = true;
                        // Success grants coins and starts the timer; failure shows the no-ad
                        // window.
                        Advertise.AdCernel.GetInstance().ShowVideo(AdType.REWARDED_VIDEO, SuccessFreeCoinsClick, null, FailFreeCoins);
                    };
                    (freeCoinsWindow as AlertDialog).OnHide += () =>
                    {
                        SetTintPanelVisibility(false);
                    };
                    ShowDialog(freeCoinsWindow);
                }
                else
                {
                    Advertise.AdCernel.GetInstance().ShowVideo(AdType.REWARDED_VIDEO, SuccessFreeCoinsClick, null, FailFreeCoins);
                }
            }
        }

        public void OnCloseAppButtonClick()
        {
            Application.Quit();
        }

		public void OnBackToMenuButtonClick()
		{
			ShowPanel(menuPanel);
		}

        public void OnWazzappsAdButtonClick()
        {
            WazzappsAds.RunButtonAction();
        }

        /// <summary>
        /// Показать панель в меню
        /// </summary>
        public void ShowPanel(GameObject panel)
        {
            // Only one menu panel is active at a time; the previous panel is hidden before the new
            // one is shown.
            if (mActivePanel != null)
            {
                mActivePanel.SetActive(false);
            }
            mActivePanel = panel;
            mActivePanel.SetActive(true);
        }

        public void SetTintPanelVisibility(bool visible)
        {
            tint.SetActive(visible);
        }

		/// <summary>
		/// Показывает окно об отсутсвии интернета
		/// </summary>
		/// <param name="errorCode"></param>
		internal void ShowNoConnectionDialog(string errorCode)
		{
            (notConnectionWindow as AlertDialog).SetText(errorCode + _define.androidCode);
            (notConnectionWindow as AlertDialog).SetButtonsText(_define.notAvailableButtonText + _define.androidCode, string.Empty);
            (notConnectionWindow as AlertDialog).OnHide += () =>
            {
                // Lowers the tint raised by ShowDialog once this dialog hides.
                SetTintPanelVisibility(false);
            };
            // The error text and button label above both have the platform code appended before
            // the dialog opens.
            ShowDialog(notConnectionWindow);
		}

		/// <summary>
		/// Показывает окно об отсутствии рекламы
		/// </summary>
		public void ShowNoAdWindow()
		{
            // Logs an analytics event each time the no-ad window is shown.
            Analytics.LogEvent(_define.showNoAdWindow);
			(notAdWindow as AlertDialog).OnHide += () =>
            {
                SetTintPanelVisibility(false);
            };
            ShowDialog(notAdWindow);
		}

        public void ShowNewDailyQuestWindow(DailyQuest dc)
        {
            // The quest window is filled with the given quest before it becomes visible.
            newDailyQuestWindow.GetComponent<TakeDailyQuestWindow>().Show(dc);
            (newDailyQuestWindow as AlertDialog).OnHide += () =>
            {
                SetTintPanelVisibility(false);
            };
            ShowDialog(newDailyQuestWindow);
        }

        private void ShowDialog(Dialog dialog)
        {
            // The tint goes up first; lowering it is left to each dialog's OnHide handler.
            SetTintPanelVisibility(true);
            dialog.Show();
        }

        private void LoadAdButton()
        {
            Debug.Log("init wazzaps ads button");

            // Called through the static loaded event; it starts the animation and initializes the
            // button.
            wazzapsAdButtonAnim.enabled = true;
            wazzapsAdButton.Init();
        }

        private void CheckSound()
        {
            // A stored value of 1 means on; any other value shows the switch as off.
            soundButton.SwitchState(StaticData.Sound == 1);
        }

        private void SuccessFreeCoinsClick()
        {
            ShopController.GetInstance().GetFreeCoins();
            // Coins are granted before the cooldown timer starts.
            FreeCoinsController.GetInstance().StartTimer();
        }

        private void FailFreeCoins()
        {
            ShowNoAdWindow();
        }

        private void Test()
        {
            if (OnTest != null)
            {
                OnTest();
            }
        }
    }
}
