using System;
using UnityEngine;
using UnityEngine.UI;

namespace Map
{
    /// <summary>
    /// Обратный отсчет на интерфейсе карты. Состояние - TimerInfo в StaticData.gameInfo: сколько секунд осталось
    /// и когда (unix time) это было верно. Пока игра идет, секунды отсчитывает BaseTimerManager по игровому
    /// времени; после паузы, ухода с карты или перезапуска таймер догоняет реальное время по часам сервера
    /// </summary>
    public class BaseTimer : MonoBehaviour
    {
        [SerializeField]
        private Text timerText;

        public Action OnTick;
        public Action OnEnded;

        private TimerInfo mInfo;

        public void Run(TimerInfo info, long seconds)
        {
            info.currTimerTick = seconds;
            info.lastTimeChecked = ConnectionManager.GetTime();
            Run(info);
        }

        /// <summary>Продолжает таймер с учетом прошедшего реального времени; без остатка времени ничего не делает</summary>
        public void Resume(TimerInfo info)
        {
            if (info.currTimerTick <= 0)
                return;
            long now = ConnectionManager.GetTime();
            if (now > info.lastTimeChecked)
            {
                info.currTimerTick -= now - info.lastTimeChecked;
                info.lastTimeChecked = now;
            }
            if (info.currTimerTick > 0)
                Run(info);
            else
                End(info);
        }

        /// <summary>Секунда игрового времени</summary>
        public void Tick()
        {
            mInfo.currTimerTick--;
            mInfo.lastTimeChecked++;
            UpdateText();
            if (mInfo.currTimerTick <= 0)
                End(mInfo);
            else if (OnTick != null)
                OnTick();
        }

        private void Run(TimerInfo info)
        {
            mInfo = info;
            gameObject.SetActive(true);
            UpdateText();
            BaseTimerManager.GetInstance().Add(this);
        }

        private void End(TimerInfo info)
        {
            info.currTimerTick = 0;
            BaseTimerManager.GetInstance().Remove(this);
            gameObject.SetActive(false);
            if (OnEnded != null)
                OnEnded();
        }

        private void UpdateText()
        {
            timerText.text = string.Format("{0}:{1:00}", mInfo.currTimerTick / 60, mInfo.currTimerTick % 60);
        }
    }
}
