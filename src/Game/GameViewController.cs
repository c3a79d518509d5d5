/*
 * Catch-game HUD kept as a scene singleton, where a second instance destroys itself. It shows the
 * current ball count and a buy-golden-balls button with a countdown run in Update, which fires
 * OnAddBallTimerEnded when it runs out. It also shows a win/lose panel with the cat's image, name
 * and XP. Purchase and back-to-map clicks are passed on to ShopController and GameController.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    /// <summary>
    /// Интерфейс игры поимки: клубки выбранного вида, сведения об игре, кнопка покупки клубков с таймером,
    /// панель победы или поражения с кнопкой возврата на карту
    /// </summary>
    public class GameViewController : MonoBehaviour
    {
        private static GameViewController _instance;

        public Action OnAddBallTimerEnded;

        [SerializeField] private GameObject uiPanel;
        [SerializeField] private GameObject gameInfo;
        [SerializeField] private Text ballsCountText;
        [SerializeField] private GameObject addBallButton;
        [SerializeField] private Text addBallTimerText;
        // seconds the add-ball button waits before the cat goes
        [SerializeField] private float addBallTime;
        [SerializeField] private GameObject winLosePanel;
        [SerializeField] private Text winLoseText;
        [SerializeField] private Image winLoseImage;
        [SerializeField] private Image catImage;
        [SerializeField] private Text catNameText;
        [SerializeField] private Text xpText;

        private float addBallTimeLeft;

        private void Awake()
        {
            if (_instance == null)
            {
                _instance = this;
            }
            else
            {
                Destroy(gameObject);
            }
        }

        public static GameViewController GetInstance()
        {
            return _instance;
        }

        void Update()
        {
            // The countdown runs only while the button is shown, so hiding the button pauses it.
            // It stops at zero, so the event fires once per countdown.
            if (addBallButton.activeSelf && addBallTimeLeft > 0)
            {
                addBallTimeLeft -= Time.deltaTime;
                ShowAddBallTime();
                if (addBallTimeLeft <= 0)
                {
                    addBallButton.SetActive(false);
                    if (OnAddBallTimerEnded != null)
                    {
                        OnAddBallTimerEnded();
                    }
                }
            }
        }

        private void ShowAddBallTime()
        {
            // Seconds are rounded up so 0.3 left still reads 0:01, and seconds under 10 get a
            // leading zero. Example: 75.2 gives 76, shown as 1:16.
            int sec = (int)Math.Ceiling(addBallTimeLeft);
            addBallTimerText.text = (sec / 60).ToString() + ":" + (sec % 60 < 10 ? "0" : "") + (sec % 60).ToString();
        }

        public void UpdatePlayerBalls()
        {
            // Ball counts are kept as Base64Xor text, so the entry for the current ball type is
            // decoded for display.
            ballsCountText.text = Base64Xor.Decode(Player.Instance.GetInfo().playerBalls[StaticData.gameInfo.currentBall]);
        }

        public void SetActiveAddBallButton(bool active)
        {
            // The countdown restarts at addBallTime on every call, including when the button is
            // being hidden.
            addBallTimeLeft = addBallTime;
            ShowAddBallTime();
            addBallButton.SetActive(active);
        }

        public void OnAddBallButtonClick()
        {
            ShopController.GetInstance().MakePurchase(_define.tenGoldenBallId);
            // The game resumes only if the purchase left balls. Otherwise the button stays up and
            // its countdown continues.
            if (!GameController.GetInstance().IsBallEmpty())
            {
                GameController.GetInstance().Resume();
            }
        }

        public void ShowGameInfo()
        {
            gameInfo.SetActive(true);
        }

        public void HideGameInfo()
        {
            gameInfo.SetActive(false);
        }

        public void ShowWinLosePanel(bool isWin)
        {
            int catId = StaticData.gameInfo.currentCatId;
            // The play controls are hidden while the panel is up, and ShowUIPanel restores them.
            uiPanel.SetActive(false);
            winLoseText.text = Localizator.GetTextValue(isWin ? "catch_cat" : "lost_cat");
            winLoseImage.sprite = StaticData.UIImages[isWin ? _define.wonGameImage : _define.lostGameImage];
            catImage.sprite = StaticData.CatImages[catId];
            catNameText.text = Localizator.GetCatName(catId);
            // A win shows the cat's xp from CatParams, where First throws for a missing id. A loss
            // shows only a localized text.
            xpText.text = isWin
                ? "+" + StaticData.CatParams.First(x => x.id == catId).xp + " " + Localizator.GetTextValue("win_game_xp")
                : Localizator.GetTextValue("lose_game_xp");
            winLosePanel.SetActive(true);
        }

        public void OnBackToMapButtonClick()
        {
            GameController.GetInstance().BackToMap();
        }

        public void ShowUIPanel()
        {
            winLosePanel.SetActive(false);
            uiPanel.SetActive(true);
        }
    }
}
