namespace Map
{
    /// <summary>
    /// Попытки PvP (StaticData.gameInfo.pvpBattlesCount). Когда попытки кончились, идет таймер PvP;
    /// по его окончании возвращаются бесплатные попытки (pvpFreeBattlesCount). Видео дает еще две
    /// </summary>
    public class PvPController
    {
        private const long pvpTime = 1800;
        private const int videoBattlesCount = 2;

        private static PvPController _instance;

        private PvPTimer mTimer;
        private CounterButton mButton;

        public static PvPController GetInstance()
        {
            if (_instance == null)
                _instance = new PvPController();
            return _instance;
        }

        public void Init(PvPTimer timer, CounterButton button)
        {
            mTimer = timer;
            mButton = button;
            mTimer.OnEnded = () => AddBattles(StaticData.gameInfo.pvpFreeBattlesCount);
        }

        public bool NonEmpty()
        {
            return StaticData.gameInfo.pvpBattlesCount > 0;
        }

        public void AddPvPForVideoWatching()
        {
            AddBattles(videoBattlesCount);
        }

        /// <summary>Продолжает таймер PvP; без попыток и без идущего таймера запускает его</summary>
        public void Resume()
        {
            mTimer.Resume(StaticData.gameInfo.pvpTimerInfo);
            if (!NonEmpty() && StaticData.gameInfo.pvpTimerInfo.currTimerTick <= 0)
                mTimer.Run(StaticData.gameInfo.pvpTimerInfo, pvpTime);
        }

        private void AddBattles(int count)
        {
            StaticData.gameInfo.pvpBattlesCount += count;
            mButton.UpdateCounter(StaticData.gameInfo.pvpBattlesCount.ToString());
            StaticData.SaveData();
        }
    }
}
