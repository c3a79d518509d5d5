/*
 * Single-instance view controller for the map scene's on-screen interface. It forwards button
 * presses to the map, lure, PvP and ad controllers. Lure and PvP actions do nothing until the
 * world is initialized, and they open add-more dialogs when their counters are empty.
 * UpdatePlayerInfo refreshes level, money, the XP bar and both counters from player and static
 * game data. Init must run before lure and PvP actions so those controllers receive their timer
 * and button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Advertise;
using System.Collections.Generic;
using System.Threading.Tasks;
using Parse;

namespace Map
{
    public class MapViewController : MonoBehaviour
    {
        static MapViewController _instance;

        [Header("Dialogs")]
        [SerializeField]
        private Dialog loadingDialog;
        [SerializeField]
        private Dialog noGPSDialog;
        [SerializeField]
        private Dialog noInternetDialog;
        [SerializeField]
        private Dialog achieveView;
        [SerializeField]
        private Dialog addPvPDialog;

        [Header("Panels")]
        [SerializeField]
        private GameObject dialogPanel;

        [Header("Timers")]
        [SerializeField]
        private PvPTimer pvpTimer;
        [SerializeField]
        private BaseTimer lureTimer;

        [Header("Player UI")]
        [SerializeField]
        private Text playerLevelText;
        [SerializeField]
        private ImageSlider playerLevelView;
        [SerializeField]
        private Text playerMoneyText;
        [SerializeField]
        private FadeText notifyText;
        [SerializeField]
        private GameObject playerMenuButton;
        [SerializeField]
        private TakeAchieveWindow achieveWindow;

        [SerializeField]
        private CounterButton createLureButton;
        [SerializeField]
        private CounterButton pvpActivateButton;

        // Halloween
        [SerializeField]
        private InteractivePopup halloweenPopup;
        [SerializeField]
        private ButtonHighlightGroup sexChooseButtonGroup;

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
        }

        private void Start()
        {
            // The player's money and counters are refreshed each time the notification text
            // finishes fading.
            notifyText.OnFaded += UpdatePlayerInfo;
        }

        public void Init()
        {
            // Hands the serialized timers and the PvP button to the controllers that drive them.
            Decoy.GetInstance().Init(lureTimer);
            PvPController.GetInstance().Init(pvpTimer, pvpActivateButton);
        }
        
        public static MapViewController GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Вызывает возврат на сцену главного меню
        /// </summary>
        public void BackButtonClick()
        {
            MapController.GetInstance().BackToMenu();
        }

        /// <summary>
        /// Тап по кнопки моего кота
        /// </summary>
        public void PlayerMenuButtonClick()
        {
            MapController.GetInstance().OpenPlayerMenu();
        }

        /// <summary>
        /// Обработка нажатия "создать котика"
        /// </summary>
        public void OnCreateLureButtonClick()
        {
            // Lure creation is ignored until the world is initialized, and also while the tutorial
            // flag is set.
            if (World.GetInstance().isInited && !StaticData.tutorial)
            {
                // With lures in stock, one is created (passing false and a zero position);
                // otherwise the dialog for getting more lures opens.
                if (Decoy.GetInstance().NonEmpty())
                {
                    Decoy.GetInstance().CreateLure(false, Vector3.zero);
                }
                else
                {
                    GeneralUIController.GetInstance().ShowAddLureDialog();
                }
            }
        }

        public void OnChoosePlayerSexButtonClick(Dialog dialog)
        {
            // Checks the player's current name against the cloud. The callback receives a Task,
            // which the coroutine polls so the follow-up runs inside Unity's frame loop.
            CloudBattleDataKeeper.CheckAvailableName(Player.Instance.GetInfo().name, (result) =>
            {
                StartCoroutine(CheckIsPlayerAlreadyExists(result));
            });
        }

        private System.Collections.IEnumerator CheckIsPlayerAlreadyExists(Task<int> result)
        {
            // Waits frame by frame until the task finishes, so reading Result below does not
            // block.
            yield return new WaitUntil(() => result.IsCompleted);
            // A nonzero result means the name is already taken.
            var exists = result.Result != 0;
            if (!exists)
            {
                // The selected button index is shifted by one to map onto the sex enum, so index 0
                // becomes value 1.
                Player.Instance.GetInfo().sex = (PlayerSex)(sexChooseButtonGroup.GetSelected() + 1);
                UpdatePlayerInfo();
                GeneralUIController.GetInstance().ShowChoosePlayerSexWindow(false, false);
            }
            else
            {
                // When the name is taken, it is cleared and the choose window is shown again with
                // both flags true.
                Player.Instance.GetInfo().name = string.Empty;
                GeneralUIController.GetInstance().ShowChoosePlayerSexWindow(true, true);
            }
        }
 
        /// <summary>
        /// Обработка нажатия PVP
        /// </summary>
        public void OnPvPButtonClick()
        {
            // PvP starts only once the world is ready. With battles left it opens the battle
            // scene; otherwise it opens the window for adding battles.
            if (World.GetInstance().isInited)
            {
                if (PvPController.GetInstance().NonEmpty())
                {
                    MapController.GetInstance().OpenBattleScene();
                }
                else
                {
                    GeneralUIController.GetInstance().ShowAddPvPCountWindow();
                }
            }
        }

        public void HideLoadingWindow()
        {
            // The loading dialog may be unassigned; the shared dialog panel is deactivated either
            // way.
            if (loadingDialog != null)
            {
                loadingDialog.Hide();
            }
            dialogPanel.SetActive(false);
        }

        public void UpdatePlayerInfo()
        {
            playerLevelText.text = Player.Instance.GetInfo().level.ToString();
            // Money and lure count are stored encoded and decoded to strings only for display.
            playerMoneyText.text = Base64Xor.Decode(Player.Instance.GetInfo().money);
            // Sets the bar's maximum to the XP needed for the next level before applying the
            // current XP.
            playerLevelView.SetDefaultValue(StaticData.gameInfo.nextLevelXp);
            playerLevelView.RecalculateValue(StaticData.gameInfo.currentXp);
            pvpActivateButton.UpdateCounter(StaticData.gameInfo.pvpBattlesCount.ToString());
            createLureButton.UpdateCounter(Base64Xor.Decode(Player.Instance.GetInfo().lureCount));
        }

        //показывает игровой интрефейс
        public void ShowPlayerUI(bool isActive)
        {
            playerMenuButton.SetActive(isActive);
            createLureButton.gameObject.SetActive(isActive);
            pvpActivateButton.gameObject.SetActive(isActive);
        }

        public void ShowLureButton(bool active)
        {
            createLureButton.gameObject.SetActive(active);
        }

        public void SetPvPButtonEnabled()
        {
        }

        public void AddPvPButtonClick()
        {
            // Plays a rewarded video and passes the PvP controller's method as the callback for
            // the ad layer.
            AdCernel.GetInstance().ShowVideo(AdType.REWARDED_VIDEO, PvPController.GetInstance().AddPvPForVideoWatching);
        }

        public void Resume()
        {
            // Resumes the lure controller, then the PvP controller.
            Decoy.GetInstance().Resume();
            PvPController.GetInstance().Resume();
        }

        public void ShowLoadingDialog()
        {
            dialogPanel.SetActive(true);
            loadingDialog.Show();
        }

        public void ShowLoadingDialog(string msg)
        {
            dialogPanel.SetActive(true);
            // The title is set before Show, so the dialog appears with the message already in
            // place.
            loadingDialog.SetTitle(msg);
            loadingDialog.Show();
        }

        public void ShowMoneyNotification(string msg, Vector3 pos)
        {
            // The text animates from the given position toward the money label.
            notifyText.ShowText(msg, pos, playerMoneyText.transform.position);
        }

        public void ShowNewAchieveDialog(int id)
        {
            // The achievement window is filled for the id before the dialog becomes visible.
            dialogPanel.SetActive(true);
            achieveWindow.Show(id);
            achieveView.Show();
        }
    }
}
