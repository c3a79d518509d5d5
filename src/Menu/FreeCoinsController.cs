/*
 * Counts StaticData.gameInfo.freeMoneyTick down by one for each second of frame time while it is
 * above zero. It pushes the minutes and seconds, or availability, to the free coin widgets. One
 * instance survives scene loads, and StartTimer restarts the wait after coins are taken.
 */
using UnityEngine;

namespace Menu
{
    /// <summary>
    /// Отсчет времени до следующих бесплатных монет (StaticData.gameInfo.freeMoneyTick, секунды)
    /// </summary>
    public class FreeCoinsController : MonoBehaviour
    {
        private static FreeCoinsController _instance;

        [SerializeField]
        private int waitTime = 300;

        private GameState _state;
        private float mSecond;

        public GameState State
        {
            get { return _state; }
            // Setting the state refreshes the UI at once, so a newly opened screen shows the
            // current count.
            set
            {
                _state = value;
                UpdateUI();
            }
        }

        void Awake()
        {
            if (_instance == null)
            {
                _instance = this;
                DontDestroyOnLoad(gameObject);
            }
            else
            {
                Destroy(gameObject);
            }
        }

        public static FreeCoinsController GetInstance()
        {
            return _instance;
        }

        void Update()
        {
            if (IsAvailable())
                return;
            // Frame time is collected and whole seconds are taken off, keeping the remainder. For
            // example, two frames of 0.6 s give one tick at 1.2 s and carry 0.2 s.
            mSecond += Time.deltaTime;
            if (mSecond >= 1f)
            {
                mSecond -= 1f;
                StaticData.gameInfo.freeMoneyTick--;
                UpdateUI();
            }
        }

        public bool IsAvailable()
        {
            return StaticData.gameInfo.freeMoneyTick <= 0;
        }

        public void StartTimer()
        {
            StaticData.gameInfo.freeMoneyTick = waitTime;
            mSecond = 0;
            UpdateUI();
        }

        private void UpdateUI()
        {
            int min = StaticData.gameInfo.freeMoneyTick / 60;
            int sec = StaticData.gameInfo.freeMoneyTick % 60;
            // The menu widget is updated only in the MENU state; the player widget is updated
            // whenever it exists.
            if (_state == GameState.MENU && FreeCoinsMenuUI.GetInstance() != null)
            {
                if (IsAvailable())
                    FreeCoinsMenuUI.GetInstance().Activate();
                else
                    FreeCoinsMenuUI.GetInstance().UpdateInfo(min, sec);
            }
            if (FreeCoinsPlayerUI.GetInstance() != null)
            {
                if (IsAvailable())
                    FreeCoinsPlayerUI.GetInstance().Activate();
                else
                    FreeCoinsPlayerUI.GetInstance().UpdateInfo(min, sec);
            }
        }
    }
}
